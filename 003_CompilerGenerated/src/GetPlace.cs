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
		// The name widgets and main OK button stay hidden while the place is looked up.
		nameThingy.active = false;
		enterName.active = false;
		GameObject myObject = GameObject.FindGameObjectWithTag("MainOKButton");
		HSOKButton hsOKButton = (HSOKButton)myObject.GetComponent(typeof(HSOKButton));
		hsOKButton.setButtonFunctionOff();
		// No request is made when the player has turned internet access off.
		if (PlayerPrefs.GetInt("connectToInternet") == 1)
		{
			StartCoroutine("getPlace");
		}
	}

	public IEnumerator getPlace()
	{
		WWW www = new WWW("http://scores.example:8080/myServer/getPlace.jsp/");
		yield return www;
		// The reply is read into a local only and is not used after this.
		string playerPlace = www.text;
	}
}
