/*
 * At low graphics quality, stops this particle emitter at startup and removes the object after 1.5
 * seconds.
 */
using System;

using UnityEngine;


[Serializable]
public class DestroyIfLowQuality : MonoBehaviour
{
	public void Awake()
	{
		GameObject lc = GameObject.FindGameObjectWithTag("LevelController");
		LevelController levelController = (LevelController)lc.GetComponent(typeof(LevelController));
		if (levelController.Quality() < 1)
		{
			particleEmitter.emit = false;
			// The delay lets particles already emitted finish before the object goes.
			Destroy(gameObject, 1.5f);
		}
	}
}
