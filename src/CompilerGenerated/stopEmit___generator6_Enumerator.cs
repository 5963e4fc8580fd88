/*
 * Waits the given number of seconds, then sets the particle emitter's emit flag to false and
 * finishes. Emission is not otherwise touched, so particles already emitted live out their
 * lifetime.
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
	internal class stopEmit___generator6_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal object time;
		
		internal HolyCrapParticles particles;
		
		public stopEmit___generator6_Enumerator(object time, HolyCrapParticles particles)
		{
			this.time = time;
			this.particles = particles;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				// UnboxSingle converts any boxed number, so the int 0 passed at low quality works.
				return Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(time)));
			case 1:
				particles.particleEmitter.emit = false;
				Yield(2, null);
				return false;
			default:
				return false;
			}
		}
	}
}
