using UnityEngine;
using System;

[Serializable]
public class NewGameMenuMouse : MonoBehaviour
{
	public Color highlightColor = Color.red;
	public Color originalColor;
	
	public void OnMouseOver(){
		//Check for when mouse is over
		guiText.material.color = highlightColor;
		
		//Check for the click event
        if (Input.GetMouseButtonDown(0))
        {
        	
        	//Get the current level controller object and use it to store the last level.
			GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");
			
			
			LevelController levelController = (LevelController) gameController.GetComponent(typeof(LevelController));
			
			// The menu music is paused before the game scene 2 is loaded.
			levelController.lastLevel(1);
			levelController.audio.Pause();
			
			Application.LoadLevel(2);
        }
	}
	
	public void OnMouseExit(){
		//Check for when mouse leaves
		guiText.material.color = originalColor;
	}
	
	public void Awake(){
		// Sets the starting color, since the material may keep the highlight color.
		guiText.material.color = originalColor;
	}
}
