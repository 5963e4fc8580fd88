/*
 * Gives a tank wreck an upward push and a random spin when it is created.
 */
using System;

using UnityEngine;


[Serializable]
public class ExplodeTank : MonoBehaviour
{
	public void Awake()
	{
		rigidbody.AddForce(0, 100, 0);
		rigidbody.AddRelativeTorque(UnityEngine.Random.Range(-50, 50), 0, UnityEngine.Random.Range(-15, 15));
	}
}
