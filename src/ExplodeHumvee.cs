/*
 * Launches a wrecked vehicle up with a random spin, then replaces it with an explosion after a
 * countdown.
 */
using System;

using UnityEngine;

[Serializable]
public class ExplodeHumvee : MonoBehaviour
{
	public float explosionTimer = 3;
	public GameObject boxExplosion;
		
	public void Awake()
	{
		rigidbody.AddForce(0, 100, 0);
		// The integer Range gives pitch torque from -50 to 49 and roll torque from -15 to 14.
		rigidbody.AddRelativeTorque(UnityEngine.Random.Range(-50, 50), 0, UnityEngine.Random.Range(-15, 15));
	}
		
	public void Update()
	{
		explosionTimer -= Time.deltaTime;
		// Counts down from 3 seconds by default; the prefab can set another value.
		if (explosionTimer <= 0)
		{
			Instantiate(boxExplosion, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
