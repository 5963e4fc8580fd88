/*
 * Seeds the random generator through UtilitiesPlugin when "randSeed" is 0, then sets the flag to
 * 1.
 */
using System;

using UnityEngine;


[Serializable]
public class SeedRand : MonoBehaviour
{
	public void Awake()
	{
		// AutoLoadAfterIntro resets the flag to 0, so seeding repeats after each pass through the
		// intro.
		if (PlayerPrefs.GetInt("randSeed") == 0)
		{
			UtilitiesPlugin.setRandSeed();
			PlayerPrefs.SetInt("randSeed", 1);
		}
	}
}
