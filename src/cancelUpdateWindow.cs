/*
 * Clicking calls closeUpdateWindow on the linked UpdateController, which sets checkedUpdate and
 * destroys the window, so later Awake calls skip the check.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class cancelUpdateWindow : MonoBehaviour
{
	public GameObject UpdateCont;
	
	public cancelUpdateWindow()
	{
	}
	
	public void OnMouseDown()
	{
		UpdateController updateController = (UpdateController)UpdateCont.GetComponent(typeof(UpdateController));
		updateController.closeUpdateWindow();
	}
	
	public void Main()
	{
	}
}
