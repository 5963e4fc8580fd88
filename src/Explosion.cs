/*
 * Runs an explosion's effects when it wakes. It schedules its own shutdown, finds every collider
 * within explosionRadius, has Truck-tagged bodies kill themselves (scoring first if still alive
 * and visible), and pushes each rigidbody it finds.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Explosion : MonoBehaviour
{
	public float explosionRadius = 30.0f;
	public float explosionPower = 100.0f;
 	public DamageController damageController;
 	public float time;
	
	public void Awake()
	{
		// stopEmit waits 0.5 seconds, stops emission, then destroys the object time seconds later,
		// so it lives about 0.5 + time seconds.
		StartCoroutine("stopEmit", time);
		Collider[] cols = Physics.OverlapSphere(transform.position, explosionRadius);
		
		foreach (Collider col in cols) {
			if(col.rigidbody)
			{
				if(col.rigidbody.gameObject.tag == "Truck")
				{
					EnemyHit eHit = (EnemyHit) col.rigidbody.gameObject.GetComponent(typeof(EnemyHit));
					// Only a truck that killSelf will kill scores, and only once.
					if(eHit.isDead == false && eHit.isVisible == true)
						damageController.KillTruck();
					
					eHit.killSelf();
				}
				
				// A body with several colliders inside the sphere gets one ApplyForce per
				// collider.
				StartCoroutine("ApplyForce", col.rigidbody);
			}	
		}
	}
	
	public IEnumerator ApplyForce(Rigidbody body) {
		// The compiled body pushes with explosionPower for half a second.
		return new CompilerGenerated.ApplyForce___generator7(body, this).GetEnumerator();
	}
	
	public void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.white;
		Gizmos.DrawWireSphere(transform.position, explosionRadius);;
	}
	
	public IEnumerator stopEmit(object time){
		yield return new WaitForSeconds(0.5f);
		particleEmitter.emit = false;
		GameObject.Destroy(gameObject, (float) time);
	}
}
