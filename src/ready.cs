/*
 * Once its x scale passes 29, waits 2 seconds, then spawns openFireText and destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class ready : MonoBehaviour
{
	public GameObject openFireText;
	float totalTime = 2.0f;
	float timeNow = 0.0f;
	public void Update()
	{
		// This check is strictly greater than 29, unlike the at-least check in FireText.
		if(transform.localScale.x > 29)
		{
			timeNow += Time.deltaTime;
			if(timeNow >= totalTime)
			{
				Instantiate (openFireText);
				Destroy(gameObject);
			}
		}
	}
}
