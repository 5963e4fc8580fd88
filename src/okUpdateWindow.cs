/*
 * Clicking opens the download page through the linked UpdateController and then quits.
 * checkedUpdate stays unset, so the check runs again next time.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class okUpdateWindow : MonoBehaviour
{
	public GameObject UpdateCont;
	
	public okUpdateWindow()
	{
	}
	
	public void OnMouseDown()
	{
		UpdateController updateController = (UpdateController)UpdateCont.GetComponent(typeof(UpdateController));
		updateController.openUpdateWebsite();
		Application.Quit();
	}
	
	public void Main()
	{
	}
}
