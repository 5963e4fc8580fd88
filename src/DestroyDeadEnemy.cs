/*
 * Stops the wreck's sound when it leaves view and removes the wreck five seconds after DestroyIt
 * is scheduled.
 */
using System;

using UnityEngine;


[Serializable]
public class DestroyDeadEnemy : MonoBehaviour
{
	private bool itRan = false;
	
	public void OnBecameInvisible()
	{
		audio.Stop();
	}
		
	public void LateUpdate()
	{
		if (itRan == false)
		{
			// Invoke delays DestroyIt by five seconds; Destroy then removes the whole GameObject.
			Invoke("DestroyIt", 5);
		}
		else
		{
			itRan = true;
		}
	}
	
	public void DestroyIt()
	{
		Destroy(gameObject);
	}
}
