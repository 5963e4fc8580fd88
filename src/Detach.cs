/*
 * Stops this particle emitter and moves the object to the scene root.
 */
using System;

using UnityEngine;

[Serializable]
public class Detach : MonoBehaviour
{
	public void StopAndDetach()
	{
		particleEmitter.emit = false;
		// Without a parent, the object is not destroyed along with its former parent.
		transform.parent = null;
	}
}
