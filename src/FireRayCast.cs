/*
 * When the left button is pressed after the cooldown has run out, fires a projectile toward the
 * point under the mouse, and plays the reload sound once the cooldown after a shot expires.
 */
using UnityEngine;
using System;

[Serializable]
public class FireRayCast : MonoBehaviour
{
	public GameObject projectile;
	public int reload = 0;
	public float fireTimer = 0.5f;
	public GameObject rocketSpawn;
	
    public void Update() 
    {
    	int speed = 150;
    	int death = 25;
    	
    	fireTimer -= Time.deltaTime;
    	
    	
	    
    	if(fireTimer < 0){
	    	
			// reload marks that a shot was fired, so the sound plays on the first frame after the
			// 0.87 second cooldown ends, not when the shot is fired.
			if(reload == 1)
			{
				audio.Play();
				reload = 0;
			}
	    	
    		if (Input.GetMouseButtonDown(0))
        	{
	        	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        	
	        	Vector3 target;
				RaycastHit hit = new RaycastHit();
				if (Physics.Raycast(ray, out hit))
				{
					target = hit.point;
				}
				else
				{
					// If the ray hits nothing, it aims at a point 200 units along the ray.
					target = ray.origin + ray.direction * 200;
				}
				
				// The direction is measured from a fixed world point, not from rocketSpawn, so
				// moving the spawn does not change the heading.
				Vector3 relativePos = target - new Vector3(14.76722f, 63.71811f, 8.910931f);
				
	        	GameObject bullet = (GameObject) Instantiate(projectile, rocketSpawn.transform.position, Quaternion.FromToRotation(Vector3.forward, relativePos));
	        	
	        	bullet.transform.Rotate(0, 270, 0, Space.Self);
	        	bullet.rigidbody.velocity = relativePos.normalized * speed;
				
				// If nothing destroys the projectile first, it is removed after 25 seconds.
				Destroy(bullet, death);
				
				fireTimer = 0.87f;
				
				reload = 1;
			}
    	}
    }
}
