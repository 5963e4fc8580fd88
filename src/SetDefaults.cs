/*
 * On the first launch, when "firstRun" is unset (0), marks the run and turns the internet option
 * on by default.
 */
using System;

using UnityEngine;

[Serializable]
public class SetDefaults : MonoBehaviour
{
	public void Awake()
	{
		if (PlayerPrefs.GetInt("firstRun") == 0)
		{
			PlayerPrefs.SetInt("firstRun", 1);
			PlayerPrefs.SetInt("connectToInternet", 1);
			print("First run, setting defaults");
		}
	}
}
