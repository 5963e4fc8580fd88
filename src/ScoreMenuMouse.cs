/*
 * Keeps two labels, this object's GUIText and the linked high GUIText, highlighting and restoring
 * together, each with its own original colour. A left click while hovering passes 1 to
 * LevelController.lastLevel and loads scene 3.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScoreMenuMouse : MonoBehaviour
{
	public Color highlightColor;
	
	public Color scoreOriginalColor;
	
	public Color highOriginalColor;
	
	public GUIText high;
	
	public ScoreMenuMouse()
	{
		highlightColor = Color.red;
	}

	public void OnMouseOver()
	{
		high.guiText.material.color = highlightColor;
		guiText.material.color = highlightColor;
		// GetMouseButtonDown is true only in the frame the button goes down, so holding it does
		// not trigger the load again.
		if (Input.GetMouseButtonDown(0))
		{
			GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");
			LevelController levelController = (LevelController)gameController.GetComponent(typeof(LevelController));
			levelController.lastLevel(1);
			Application.LoadLevel(3);
		}
	}
	
	public void OnMouseExit()
	{
		high.guiText.material.color = highOriginalColor;
		guiText.material.color = scoreOriginalColor;
	}
	
	public void Awake()
	{
		high.guiText.material.color = highOriginalColor;
		guiText.material.color = scoreOriginalColor;
	}
	
	public void Main()
	{
	}
}
