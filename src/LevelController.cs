/*
 * Persists across level loads and holds the cached graphics quality and the number of the last
 * level for other scripts.
 */
using System;

using UnityEngine;


[Serializable]
public class LevelController : MonoBehaviour
{
	public int lastLevelNum = 0;
	private int gfxQuality = 0;
	
	public void Awake()
	{
		gfxQuality = PlayerPrefs.GetInt("UnityGraphicsQuality");
		// Music starts only outside level 0, when not already playing, and not when the last level
		// was 2.
		if ((lastLevelNum != 2) && (!audio.isPlaying) && (Application.loadedLevel != 0))
		{
			audio.Play();
		}
		// The object survives scene changes, so the tag lookups in later levels find this same
		// instance.
		DontDestroyOnLoad(gameObject);
	}
		
	public int lastLevel()
	{
		return lastLevelNum;
	}
		
	public void lastLevel(object level)
	{
		// Convert.ToInt32 accepts boxed numbers or numeric strings, so both 3 and "3" give 3.
		lastLevelNum = Convert.ToInt32(level);
	}
		
	public int Quality()
	{
		return gfxQuality;
	}
}
