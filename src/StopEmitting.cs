/*
 * Five seconds after waking, detaches from its parent and stops emitting, then destroys
 * mainDeadEnemy five seconds later.
 */
using UnityEngine;
using System;

[Serializable]
public class StopEmitting : MonoBehaviour
{
	public GameObject mainDeadEnemy;
	public void Awake()
	{
		Invoke("boomIt", 5.0f);
	}

	public void boomIt()
	{
		transform.parent = null;
		particleEmitter.emit = false;
		
		Destroy(mainDeadEnemy, 5);
	}
}
