using UnityEngine;
using System.Collections;

public partial class MoveEnemy : MonoBehaviour
{
	//link to the script that delects if this gameobject is touching the ground
	public WheelsTouch myWheelsTouch;

	void OnCollisionStay (Collision collisionInfo)
	{
		// The flag is set by WheelsTouch and cleared here, so force is only applied on a frame
		// where a wheel has been reported touching the level.
		if (myWheelsTouch.isTouching) {
				//check if the object is a tank, set the force according to what object it is
				if (isTank) {
						//set the force
						targetForce = targetForceTank;
				} else {
						//set the force
						targetForce = targetForceTruck;
				}
				//tell the other script that the contact has been counted for this frame
				myWheelsTouch.isTouching = false;

				//calculate the forces again on how many points there are touching the ground and at what velocity
				ArrayList contactsTotal = new ArrayList ();
				//add the points to the arraylist for later use
				contactsTotal.AddRange (collisionInfo.contacts);
				//do a calculation for the specific number of contact points
				int count = contactsTotal.Count;
				float forcePerPoint = targetForce / count;

				//calculte the percentage the object is rolling
				float calculation = ((forcePerPoint - (rigidbody.velocity.x * Mathf.Sign (rigidbody.velocity.x))) * Time.deltaTime);
			
				//calculte which area is the forward part of them oving object
				Vector3 forwardCross = new Vector3 ();
				// Tanks and trucks have their models turned differently, so a different local axis
				// is treated as forward.
				if (isTank) {
					forwardCross = transform.TransformDirection (Vector3.right);
				} else {
					forwardCross = transform.TransformDirection (Vector3.forward);
				}
				//foreach contact point in the collider
				foreach (ContactPoint contact in collisionInfo.contacts) {
						//add the needed force to the contact point on hwicih it lies, to give it a stable roll direciton
						rigidbody.AddForceAtPosition (calculation * Vector3.Cross (contact.normal, forwardCross), contact.point, ForceMode.VelocityChange);
				}
		}
	}

	/// <summary>
	/// Anything below y = -50 counts as having fallen off the map and is removed.
	/// </summary>
	void Update ()
	{
	    //check if the enemy has fallen off the map
	    if (transform.position.y <= -50f)
	    {
		//destroy the gameobject if it has fallen down
		Destroy(gameObject);
	     }
	 }		
}
