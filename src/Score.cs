/*
 * Keeps a persistent score, adds kill points scaled by DamageController's multiplier, and shows
 * the counter only during level 2.
 */
using System;

using UnityEngine;


[Serializable]
public class Score : MonoBehaviour
{
	public int score = 0;
		
	public void TankAddToScore(int modifier)
	{
		// A tank is worth 250 per multiplier step, so a multiplier of 3 adds 750.
		score += 250 * modifier;
		guiText.text = score.ToString();
		// Each change is also forwarded as text to UtilitiesPlugin.
		UtilitiesPlugin.updateScoreCounter(score.ToString());
	}
		
	public void TruckAddToScore(int modifier)
	{
		score += 100 * modifier;
		guiText.text = score.ToString();
		UtilitiesPlugin.updateScoreCounter(score.ToString());
	}
	
	public void Update()
	{
		// Levels 0, 1, 3 and 4 hide the counter, and level 2 shows it. Any other level leaves it
		// as it was.
		if (Application.loadedLevel == 2)
		{
			if (guiElement.enabled == false)
			{
				guiElement.enabled = true;
			}
		}
				
		if (Application.loadedLevel == 3)
		{
			if (guiElement.enabled == true)
			{
				guiElement.enabled = false;
			}
		}
				
		if (Application.loadedLevel == 0)
		{
			if (guiElement.enabled == true)
			{
				guiElement.enabled = false;
			}
		}
				
		if (Application.loadedLevel == 1)
		{
			if (guiElement.enabled == true)
			{
				guiElement.enabled = false;
			}
		}
				
		if (Application.loadedLevel == 4)
		{
			if (guiElement.enabled == true)
			{
				guiElement.enabled = false;
			}
		}
	}
	
	public void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public string ScoreText()
	{
		return score.ToString();
	}
}
