/*
 * Each frame, turns the object toward the point under the mouse, or toward a point 100 units along
 * the mouse ray when nothing is hit.
 */
using UnityEngine;
using System;

[Serializable]
public class RotateGuy : MonoBehaviour
{
	private Vector3 target = new Vector3(0,0,0);
	private float x = 0;
	private float y = 0;
	private float z = 0;
	
	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit))
		{
			target = hit.point;
		}
		else
		{
			target = ray.origin + ray.direction * 100;
		}

		// Keeps the quaternion's x and z from before LookAt and takes only y from after it, then
		// rebuilds the rotation with w set to 1.
		x = transform.rotation.x;
		z = transform.rotation.z;
		
		transform.LookAt(target);
		
		y = transform.rotation.y;
		
		transform.rotation = new Quaternion(x,y,z,1);
	}
}
