using UnityEngine;
using System;

[Serializable]
public class ProjectileHit : MonoBehaviour
{
	public GameObject explosion;
	public GameObject decal;
	
	/// <summary>
	/// The decal stays at the rocket position when nothing is hit below it.
	/// </summary>
	public void OnCollisionEnter( object hitMe ){
		RaycastHit groundHit;
		float decalZOffset = 5f;
		GameObject decalObject = (GameObject) Instantiate(decal, transform.position, Quaternion.identity);
		
		//blood splatter on ground
		if (Physics.Raycast (transform.position, -Vector3.up, out groundHit)) {
			Vector3 temp = groundHit.point;
			// Raises the decal 5 units above the ground hit point.
			temp.y = groundHit.point.y + decalZOffset; //push it out a little so it's not fighting with the ground
			groundHit.point = temp;
			
			decalObject.transform.position = groundHit.point;
		}	
		
	
	
		Instantiate( explosion, transform.position, transform.rotation );
		// The Detach component's StopAndDetach() is sent to children before the rocket is destroyed.
		BroadcastMessage("StopAndDetach");
		Destroy(gameObject);
	}
}
