/*
 * Deletes this object in Awake when the stored graphics quality is below 1.
 */
using System;

using UnityEngine;


[Serializable]
public class DestroyDecalifLowQuality : MonoBehaviour
{
	public void Awake()
	{
		GameObject lc = GameObject.FindGameObjectWithTag("LevelController");
		// Reads the quality from the LevelController found by tag, which must exist or the cast
		// and call fail.
		LevelController levelController = (LevelController)lc.GetComponent(typeof(LevelController));
		if (levelController.Quality() < 1)
		{
			Destroy(gameObject);
		}
	}
}
