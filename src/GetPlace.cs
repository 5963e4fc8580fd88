/*
 * Prepares the high-score screen. It hides the name-entry objects and disables the main OK button,
 * and only with internet enabled starts the getPlace coroutine.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

[Serializable]
public class GetPlace : MonoBehaviour
{
	public GameObject enterName;
	public GameObject nameThingy;
	public GameObject HSCont;
	
	public void Awake()
	{
		nameThingy.active = false;
		enterName.active = false;
		GameObject myObject = GameObject.FindGameObjectWithTag("MainOKButton");
		HSOKButton hsOKButton = (HSOKButton)myObject.GetComponent(typeof(HSOKButton));
		// The main OK stays off until a name window button or a submitted name turns it back on.
		hsOKButton.setButtonFunctionOff();
		if (PlayerPrefs.GetInt("connectToInternet") == 1)
		{
			StartCoroutine("getPlace");
		}
	}

	public IEnumerator getPlace()
	{
		// The compiled body shows the place and opens the name entry.
		return new CompilerGenerated.getPlace___generator4(this).GetEnumerator();
	}
}
