/*
 * Decides when a tank or truck dies from collisions and replaces it with a wreck. Rocket hits on
 * tanks also report the kill to DamageController for scoring. Visibility flags set by
 * becameVisible and becameInvisible gate both scoring and death.
 */
using System;

using UnityEngine;

[Serializable]
public class EnemyHit : MonoBehaviour
{
	public GameObject deadTruck;
	public GameObject deadTank;
	
	public DamageController damageController;
	
	public bool isTank = false;

	/// <summary>
	/// Speed magnitude capped at 40.
	/// </summary>
	public float relativeVelocity;
	
	internal bool isDead = false;
	internal bool isVisible = false;
	
	private GameObject newEnemy;
	
	public void UpdateFixed()
	{
		relativeVelocity = rigidbody.velocity.magnitude;
		if (relativeVelocity > 40)
		{
			relativeVelocity = 40;
		}
		else if (relativeVelocity < 40 * -1)
		{
			relativeVelocity = 40 * -1;
		}
	}
	
	public void OnCollisionEnter(object hitMe)
	{
		Collision hit = (Collision)hitMe;
		if (isTank == true)
		{
			if (hit.other.gameObject.tag == "Tank")
			{
				// Only a sideways relative speed above 5 kills: -6 or 6 does, exactly 5 does not.
				if (hit.relativeVelocity.x > 5 || hit.relativeVelocity.x < -5)
				{
					killSelf();
				}
			}
			else if (hit.other.gameObject.tag == "Rocket")
			{
				// Only rocket hits that killSelf carries out score; crashes destroy without points.
				if (isDead == false && isVisible == true)
				{
					damageController.KillTank();
				}
				killSelf();
			}
		}
		else
		{
			// Trucks never score. They die only from sideways hits above 5 with another vehicle or
			// a "TruckHit" object.
			if (hit.other.gameObject.tag == "Tank" || hit.other.gameObject.tag == "Truck" || hit.other.gameObject.tag == "TruckHit")
			{
				if (hit.relativeVelocity.x > 5 || hit.relativeVelocity.x < -5)
				{
					killSelf();
				}
			}
		}
	}

	public void killSelf()
	{
		// Dead or off-screen enemies are left alone, so an unseen vehicle survives any hit.
		if (isDead == false && isVisible == true)
		{
			if (isTank)
			{
				newEnemy = (GameObject)Instantiate(deadTank, transform.position, transform.rotation);
			}
			else
			{
				newEnemy = (GameObject)Instantiate(deadTruck, transform.position, transform.rotation);
			}
	
			// The wreck inherits the vehicle's velocity, so it keeps moving along the same path.
			newEnemy.rigidbody.velocity = gameObject.rigidbody.velocity;
			Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so this flag blocks a second collision
			// in the same frame from spawning another wreck.
			isDead = true;
		}
	}
		
	public void becameVisible()
	{
		isVisible = true;
	}
	
	public void becameInvisible()
	{
		isVisible = false;
	}
		
	public void Main()
	{
		if (isTank)
		{
			// Tanks get a lower center of mass (-10) than trucks (-5).
			rigidbody.centerOfMass = new Vector3(0, -10, 0);
		}
		else
		{
			rigidbody.centerOfMass = new Vector3(0, -5, 0);
		}
	}
}
