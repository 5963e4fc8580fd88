using UnityEngine;
using System;

[Serializable]
public class HighMenuMouse : MonoBehaviour
{
	public Color highlightColor = Color.red;
	public Color scoreOriginalColor;
	public Color highOriginalColor;
	
	public GUIText scores;
	
	public void Awake(){
		GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");
        LevelController levelController = (LevelController) gameController.GetComponent(typeof(LevelController));
        
        // The music only starts when it is not already playing, so returning to this menu does not
        // restart it.
        if(levelController.audio.isPlaying == false)
        {
        	levelController.audio.Play();
        }
        
        // The label and the scores text are colored together and highlighted as one button.
        guiText.material.color = highOriginalColor;
        scores.guiText.material.color = scoreOriginalColor;
	}
	
	public void OnMouseOver(){
		//Check for when mouse is over

		guiText.material.color = highlightColor;
		scores.guiText.material.color = highlightColor;
		
		//Check for the click event
        if (Input.GetMouseButtonDown(0)) {
        	
        	//Get the current level controller object and use it to store the last level.
			GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");
			
			
			LevelController levelController = (LevelController) gameController.GetComponent(typeof(LevelController));
			
			// Records level 1 as the last level before scene 3 is loaded.
			levelController.lastLevel(1);
			
			Application.LoadLevel(3);
        }
	}
	
	public void OnMouseExit(){
		//Check for when mouse leaves
		guiText.material.color = highOriginalColor;
		scores.guiText.material.color = scoreOriginalColor;
	}
}
