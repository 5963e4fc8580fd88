/*
 * Each frame, holding either Command key together with Q quits. However the application quits,
 * OnApplicationQuit resets the randSeed preference to 0.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Quit : MonoBehaviour
{
	public Quit()
	{
	}

	public void Update()
	{
		if (Input.GetKey("left cmd") || Input.GetKey("right cmd"))
		{
			if (Input.GetKey("q"))
			{
				Application.Quit();
			}
		}
	}
	
	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("randSeed", 0);
	}
	
	public void Main()
	{
	}
}
