/*
 * At startup, clears the "checkedUpdate" flag, caches the saved graphics quality and loads level 1
 * at once.
 */
using System;

using UnityEngine;


[Serializable]
public class GameController : MonoBehaviour
{
	private int gfxQuality = 0;
	
	public void Awake()
	{
		PlayerPrefs.SetInt("checkedUpdate", 0);
		// PlayerPrefs.GetInt returns 0 when the key is missing, which counts as low quality.
		gfxQuality = PlayerPrefs.GetInt("UnityGraphicsQuality");
		Application.LoadLevel(1);
	}
		
	public int Quality()
	{
		return gfxQuality;
	}
}
