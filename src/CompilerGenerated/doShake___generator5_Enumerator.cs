/*
 * Turns the CameraShake's shake on, waits 0.5 s through WaitForSeconds, then turns it off and
 * finishes. Until the second call runs, the shake stays on.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class doShake___generator5_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal CameraShake cameraShake;
		
		public doShake___generator5_Enumerator(CameraShake cameraShake)
		{
			this.cameraShake = cameraShake;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				cameraShake.setShake(true);
				return Yield(1, new WaitForSeconds(0.5f));
			case 1:
				cameraShake.setShake(false);
				Yield(2, null);
				return false;
			default:
				return false;
			}
		}
	}
}
