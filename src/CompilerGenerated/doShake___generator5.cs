/*
 * Holds the CameraShake to act on and gives each GetEnumerator call a new enumerator, so every
 * enumeration runs its own on-then-off sequence.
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
	[EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class doShake___generator5 : AbstractGenerator
	{
		internal CameraShake cameraShake;
		
		public doShake___generator5(CameraShake cameraShake)
		{
			this.cameraShake = cameraShake;
		}

		public override IEnumerator GetEnumerator()
		{
			return new doShake___generator5_Enumerator(cameraShake);
		}
	}
}
