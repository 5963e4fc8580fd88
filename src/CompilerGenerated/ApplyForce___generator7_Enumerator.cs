/*
 * Pushes one rigidbody away from an explosion once per physics step. The first call starts a 0.5 s
 * countdown, and each later call subtracts Time.deltaTime. While time stays above zero and the
 * body still exists, it applies force at the explosion's position.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

namespace CompilerGenerated
{
	/// <summary>
	/// Pushes a body away from the explosion every physics step while its own time stays above
	/// zero.
	/// </summary>
	[Serializable]
	internal class ApplyForce___generator7_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal Vector3 explosionPosition;
		
		internal Vector3 bodyPosition;
		
		internal Vector3 offset;
		
		internal Vector3 direction;
		
		internal float rangePercentage;
		
		internal float power;
		
		internal float time;
		
		internal Vector3 force;
		
		internal Rigidbody body;
		
		internal Explosion explosion;
		
		public ApplyForce___generator7_Enumerator(Rigidbody body, Explosion explosion)
		{
			this.body = body;
			this.explosion = explosion;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				// Each body's coroutine counts down its own 0.5 s.
				time = 0.5f;
				break;
			case 1:
				time = time - Time.deltaTime;
				break;
			default:
				return false;
			}
			if (time > 0 && body)
			{
				explosionPosition = explosion.transform.position;
				bodyPosition = body.transform.position;
				offset = bodyPosition - explosionPosition;
				direction = offset.normalized;
				// Adding 2 to y before renormalising tilts the push upward; a body level with the
				// explosion along +x gets (1,2,0)/√5, about (0.45, 0.89, 0).
				direction.y = direction.y + 2;
				direction = direction.normalized;
				// Linear falloff, e.g. radius 10 at distance 4 gives 0.6; outside the radius it
				// goes negative and Clamp01 makes the force zero.
				rangePercentage = (explosion.explosionRadius - offset.magnitude) / explosion.explosionRadius;
				rangePercentage = Mathf.Clamp01(rangePercentage);
				// Multiplying by the remaining time makes the push fade to nothing as the
				// countdown ends.
				power = rangePercentage * explosion.explosionPower * time;
				force = direction * power;
				body.AddForceAtPosition(force, explosionPosition);
				return Yield(1, new WaitForFixedUpdate());
			}
			Yield(2, null);
			return false;
		}
	}
}
