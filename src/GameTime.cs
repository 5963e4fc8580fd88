/*
 * Counts a 120 second round down and shows it in whole seconds, ending the round when time runs
 * out or escape is held.
 */
using UnityEngine;
using System;

[Serializable]
public class GameTime : MonoBehaviour
{
	public float gameTimer = 120f;
	
	public void Update()
	{
		gameTimer -= Time.deltaTime;
		// The cast truncates toward zero, so 0.7 shows 0, and so does any value between -1 and 0.
		guiText.text = ((int) gameTimer).ToString();
		
		if(gameTimer < 0)
		{
			GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");

			
			LevelController levelController = (LevelController) gameController.GetComponent(typeof(LevelController));
			
			// Passes 2 to lastLevel before loading scene 3.
			levelController.lastLevel(2);
			
			Application.LoadLevel(3);
		}
		
		if (Input.GetKey("escape")){
			GameObject scoreController = GameObject.FindGameObjectWithTag("Score");

			Score score = (Score) scoreController.GetComponent(typeof(Score));
			
			// Escape clears both the score value and its text before loading scene 1.
			score.score = 0;
			score.guiText.text = "0";
			
			Application.LoadLevel(1);
		}
	}
}
