/*
 * Clicking toggles the internet checkbox through the linked OptionsController based on the stored
 * connectToInternet value. A stored 0 calls the checked setter, a 1 calls the unchecked setter,
 * and any other value does nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class autoInternetCheckbox : MonoBehaviour
{
	public GameObject OptionsCont;
	
	public autoInternetCheckbox()
	{
	}
	
	public void OnMouseDown()
	{
		OptionsController optionsController = (OptionsController)OptionsCont.GetComponent(typeof(OptionsController));
		int value = PlayerPrefs.GetInt("connectToInternet");
		if (value == 0)
		{
			optionsController.setConnectToInternetChecked();
		}
		if (value == 1)
		{
			optionsController.setConnectToInternetUnchecked();
		}
	}
	
	public void Main()
	{
	}
}
