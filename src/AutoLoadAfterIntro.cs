using System;

using UnityEngine;

[Serializable]
public class AutoLoadAfterIntro : MonoBehaviour
{
	public void Update()
	{
		if (audio.isPlaying == false)
		{
			Application.LoadLevel(1);
		}
			
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel(1);
		}
	}
			
	public void Awake()
	{
		Screen.showCursor = false;
		// Zeroing "randSeed" makes SeedRand call UtilitiesPlugin.setRandSeed again on its next
		// Awake.
		PlayerPrefs.SetInt("randSeed", 0);
	}
}
