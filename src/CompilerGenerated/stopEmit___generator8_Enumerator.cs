/*
 * Does the same delayed shutdown as the HolyCrapParticles version, but for an Explosion. It waits
 * time seconds, converted from its boxed value by UnboxSingle, then stops the explosion's emitter.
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
	internal class stopEmit___generator8_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal object time;
		
		internal Explosion explosion;
		
		public stopEmit___generator8_Enumerator(object time, Explosion explosion)
		{
			this.time = time;
			this.explosion = explosion;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				return Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(time)));
			case 1:
				explosion.particleEmitter.emit = false;
				Yield(2, null);
				return false;
			default:
				return false;
			}
		}
	}
}
