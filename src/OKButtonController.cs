/*
 * Clicking saves the options through the linked OptionsController and then loads scene index 1;
 * saving comes first because the load replaces this scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class OKButtonController : MonoBehaviour
{
	public GameObject OptionsCont;
	
	public OKButtonController()
	{
	}
	
	public void OnMouseDown()
	{
		OptionsController optionsController = (OptionsController)OptionsCont.GetComponent(typeof(OptionsController));
		optionsController.savePrefs();
		Application.LoadLevel(1);
	}
	
	public void Main()
	{
	}
}
