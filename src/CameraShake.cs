/*
 * Shakes the object by jumping it to random positions while a flag is set, and otherwise pins it
 * to the origin. The S key or doCoShake starts the doShake coroutine.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;


[Serializable]
public class CameraShake : MonoBehaviour
{
	private bool shake = false;

	public void Update()
	{
		if (Input.GetKeyDown("s"))
		{
			StartCoroutine("doShake");
		}
		if (shake)
		{
			// The integer overload of Random.Range excludes its maximum, so each axis gets 0 to
			// 24.
			transform.position = new Vector3(UnityEngine.Random.Range(0, 25), UnityEngine.Random.Range(0, 25), UnityEngine.Random.Range(0, 25));
		}
		else
		{
			// Runs every frame the flag is clear, so the position is held at the origin rather
			// than restored to an earlier spot.
			transform.position = new Vector3(0, 0, 0);
		}
	}
			
	/// <summary>
	/// Public entry for other scripts; DamageController calls it when the multiplier reaches 6.
	/// </summary>
	public void doCoShake()
	{
		StartCoroutine("doShake");
	}
		
	public IEnumerator doShake()
	{
		// The compiled body: the shake lasts 0.5 seconds.
		return new CompilerGenerated.doShake___generator5(this).GetEnumerator();
	}

	public void setShake(bool value)
	{
		shake = value;
	}
}
