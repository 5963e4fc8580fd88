using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

namespace CompilerGenerated
{
	/// <summary>
	/// Keeps the body to push and the explosion that supplies radius and power.
	/// </summary>
	[Serializable]
	[EnumeratorItemType(typeof(WaitForFixedUpdate))]
	public sealed class ApplyForce___generator7 : AbstractGenerator
	{
		internal Rigidbody body;
		
		internal Explosion explosion;
		
		public ApplyForce___generator7(Rigidbody body, Explosion explosion)
		{
			this.body = body;
			this.explosion = explosion;
		}

		public override IEnumerator GetEnumerator()
		{
			return new ApplyForce___generator7_Enumerator(body, explosion);
		}
	}
}
