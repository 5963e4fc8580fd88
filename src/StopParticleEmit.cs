/*
 * Stops this particle emitter a set number of seconds after Main runs.
 */
using System;

using UnityEngine;


[Serializable]
public class StopParticleEmit : MonoBehaviour
{
	public int waitForStopEmitting = 1;
		
	public void StopEmitting()
	{
		particleEmitter.emit = false;
	}

	public void Main()
	{
		// The int delay is widened to float for Invoke, so the default gives one second.
		Invoke("StopEmitting", waitForStopEmitting);
	}
}
