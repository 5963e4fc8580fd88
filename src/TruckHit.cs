/*
 * When the truck hits a Tank, Truck or TruckHit tagged object at an x relative speed over 5, it is
 * replaced with a deadTruck copy moving at the same velocity. killSelf acts only once, and only
 * after becameVisible has been called.
 */
using UnityEngine;
using System;

[Serializable]
public class TruckHit : MonoBehaviour
{
	public GameObject deadTruck;
	public DamageController damageController;
	private bool isDead = false;
	private bool isVisible = false;
	
	public void OnCollisionEnter( object hitMe ){
		Collision collision = (Collision) hitMe;

		if(collision.other.gameObject.tag == "Tank" || collision.other.gameObject.tag == "Truck" || collision.other.gameObject.tag == "TruckHit") {
			if(collision.relativeVelocity.x > 5 || collision.relativeVelocity.x < -5)
			{
				killSelf();
			}
		}
	}
	
	public void killSelf()
	{
		// Until becameVisible is called, collisions leave the truck untouched.
		if(isDead == false && isVisible == true)
		{
			GameObject dyingTruck = (GameObject) Instantiate(deadTruck, transform.position, transform.rotation);
			dyingTruck.rigidbody.velocity = gameObject.rigidbody.velocity;
			
			Destroy(gameObject);
			isDead = true;
		}
	}
	
	public void becameVisible(){
		isVisible = true;
	}
	
	public void Main(){
		// Lowers the center of mass by 5 units, half the tank's offset.
		this.rigidbody.centerOfMass = new Vector3(0.0f, -5.0f, 0.0f);
	}
}
