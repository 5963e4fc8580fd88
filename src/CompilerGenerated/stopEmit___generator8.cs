/*
 * Holds the delay and the Explosion to act on, and gives each GetEnumerator call a new enumerator
 * that runs its own wait and shutdown.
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
	public sealed class stopEmit___generator8 : AbstractGenerator
	{
		internal object time;
		
		internal Explosion explosion;
		
		public stopEmit___generator8(object time, Explosion explosion)
		{
			this.time = time;
			this.explosion = explosion;
		}

		public override IEnumerator GetEnumerator()
		{
			return new stopEmit___generator8_Enumerator(time, explosion);
		}
	}
}
