/*
 * startEmit turns emission on only when the level controller reports quality 3 or more, then stops
 * it after time seconds. At lower quality it just schedules the stop at once.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class HolyCrapParticles : MonoBehaviour
{
	public float time;

	public void startEmit()
	{
		GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");
        LevelController levelController = (LevelController) gameController.GetComponent(typeof(LevelController));
        
        int quality = levelController.Quality();
        
		if(quality < 3)
		{
			// At quality below 3, emission is never switched on here; the stop is still started
			// with a delay of 0.
			StartCoroutine("stopEmit", 0);
		}
		else
		{
	        particleEmitter.emit = true;
			StartCoroutine("stopEmit", time);
		}
	}
	
	/// <summary>
	/// Emission stops after the time argument, in seconds.
	/// </summary>
	public IEnumerator stopEmit(object time){
		return new CompilerGenerated.stopEmit___generator6(time, this).GetEnumerator();
	}
}
