/*
 * Clicking calls cancelPrefs on the linked OptionsController and then loads scene index 1, like
 * the OK button but without saving.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class cancelButtonController : MonoBehaviour
{
	public GameObject OptionsCont;
	
	public cancelButtonController()
	{
	}
	
	public void OnMouseDown()
	{
		OptionsController optionsController = (OptionsController)OptionsCont.GetComponent(typeof(OptionsController));
		optionsController.cancelPrefs();
		Application.LoadLevel(1);
	}
	
	public void Main()
	{
	}
}
