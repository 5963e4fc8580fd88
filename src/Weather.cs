/*
 * On wake, deactivates this object when the saved weather setting is 0 or missing.
 */
using UnityEngine;
using System;

[Serializable]
public class Weather : MonoBehaviour
{
	public void Awake(){
	    int weather = PlayerPrefs.GetInt("weather");
	    
	    if(weather == 0)
	    {
	    	active = false;
	    }
	}
}
