/*
 * Colours this label's material with titleColor once in Awake, before it is first drawn.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateScreenTitle : MonoBehaviour
{
	public Color titleColor;
	
	public UpdateScreenTitle()
	{
	}

	public void Awake()
	{
		guiText.material.color = titleColor;
	}
	
	public void Main()
	{
	}
}
