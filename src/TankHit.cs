/*
 * Handles a tank's death. Hitting another Tank at an x relative speed over 5, or any Rocket hit,
 * calls killSelf, which replaces the tank with a deadTank copy moving at the same velocity. This
 * only happens after the tank has been on camera, and only once.
 */
using UnityEngine;
using System;

[Serializable]
public class TankHit : MonoBehaviour
{
	public GameObject deadTank;
	public DamageController damageController;
	public bool isDead = false;
	private bool isVisible = false;
	
	public void OnCollisionEnter( object hitMe ){
		Collision collision = (Collision) hitMe;
		if(collision.other.gameObject.tag == "Tank") {
			// Either direction counts, so speeds of 4.9 or -4.9 do nothing.
			if(collision.relativeVelocity.x > 5 || collision.relativeVelocity.x < -5)
			{
				killSelf();	
			}
		}
		else if(collision.other.gameObject.tag == "Rocket")
		{
			// Only a hit that killSelf carries out scores.
			if(isDead == false && isVisible == true)
				damageController.KillTank();
			killSelf();
		}
	}

	public void killSelf()
	{
		
		if(isDead == false && isVisible == true)
		{
			GameObject dyingTank = (GameObject) Instantiate(deadTank, transform.position, transform.rotation);
			dyingTank.rigidbody.velocity = gameObject.rigidbody.velocity;
			
			Destroy(gameObject);
			// isDead blocks a second swap within the same frame, because Destroy takes effect only
			// at the end of the frame.
			isDead = true;
		}
	}
	
	public void OnBecameVisible(){
		isVisible = true;
	}
	
	public void Main(){
		// When Main runs, lowers the center of mass by 10 units.
		this.rigidbody.centerOfMass = new Vector3(0.0f, -10.0f, 0.0f);
	}
}
