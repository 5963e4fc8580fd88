/*
 * Handles the OK button of the name window. It re-enables the main OK button and then submits the
 * name or, once setButtonFunction has run, only closes the window.
 */
using System;

using UnityEngine;

[Serializable]
public class HSEnterNameOK : MonoBehaviour
{
	public GameObject HSCont;
	private bool highScore = true;
	
	public void OnMouseDown()
	{
		HSController controller = (HSController)HSCont.GetComponent(typeof(HSController));
		GameObject myObject = GameObject.FindGameObjectWithTag("MainOKButton");
		HSOKButton hsOKButton = (HSOKButton)myObject.GetComponent(typeof(HSOKButton));
		hsOKButton.setButtonFunctionOn();

		// True by default; setHSBool clears it, and after that OK acts like cancel.
		if (highScore == true)
		{
			controller.nameWindowOK();
		}
		else
		{
			controller.nameWindowCancel();
		}
	}
		
	public void setButtonFunction()
	{
		highScore = false;
	}
}
