/*
 * Menu label that turns highlightColor under the pointer and returns to originalColor on exit and
 * in Awake. A left click while it is hovered quits the application.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class QuitMenuMouse : MonoBehaviour
{
	public Color highlightColor;
	
	public Color originalColor;
	
	public QuitMenuMouse()
	{
		highlightColor = Color.red;
	}

	public void OnMouseOver()
	{
		guiText.material.color = highlightColor;
		if (Input.GetMouseButtonDown(0))
		{
			Application.Quit();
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
