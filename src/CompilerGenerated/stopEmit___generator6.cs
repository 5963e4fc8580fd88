/*
 * Holds the delay and the HolyCrapParticles to act on, and gives each GetEnumerator call a new
 * enumerator that runs its own wait and shutdown.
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
	public sealed class stopEmit___generator6 : AbstractGenerator
	{
		internal object time;
		
		internal HolyCrapParticles particles;
		
		public stopEmit___generator6(object time, HolyCrapParticles particles)
		{
			this.time = time;
			this.particles = particles;
		}

		public override IEnumerator GetEnumerator()
		{
			return new stopEmit___generator6_Enumerator(time, particles);
		}
	}
}
