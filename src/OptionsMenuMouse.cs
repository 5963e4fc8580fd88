/*
 * Menu label that turns highlightColor, red by default, while the pointer is over it. It returns
 * to originalColor when the pointer leaves and also in Awake. A left click while hovering passes 1
 * to lastLevel on the object tagged LevelController, then loads scene 4.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class OptionsMenuMouse : MonoBehaviour
{
	public Color highlightColor;
	
	public Color originalColor;
	
	public OptionsMenuMouse()
	{
		highlightColor = Color.red;
	}

	public void OnMouseOver()
	{
		guiText.material.color = highlightColor;
		if (Input.GetMouseButtonDown(0))
		{
			GameObject gameController = GameObject.FindGameObjectWithTag("LevelController");
			LevelController levelController = (LevelController)gameController.GetComponent(typeof(LevelController));
			levelController.lastLevel(1);
			Application.LoadLevel(4);
		}
	}
	
	public void OnMouseExit()
	{
		guiText.material.color = originalColor;
	}
	
	public void Awake()
	{
		guiText.material.color = originalColor;
	}
	
	public void Main()
	{
	}
}
