/*
 * Destroys its object 2 seconds after its x scale reaches 29, counting time only on frames where
 * the scale is at least 29.
 */
using UnityEngine;
using System;

[Serializable]
public class FireText : MonoBehaviour
{
	float totalTime = 2.0f;
	float timeNow = 0.0f;
	public void Update()
	{
		if(transform.localScale.x >= 29)
		{
			timeNow += Time.deltaTime;
			if(timeNow >= totalTime)
			{
				Destroy(gameObject);
			}
		}
	}
}
