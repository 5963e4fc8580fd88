/*
 * Closes the name window from its cancel button and re-enables the main OK button.
 */
using System;

using UnityEngine;

[Serializable]
public class HSEnterNameCancel : MonoBehaviour
{
	public GameObject HSCont;
	private bool highScore = true;
	
	public void OnMouseDown()
	{
		HSController controller = (HSController)HSCont.GetComponent(typeof(HSController));
		GameObject myObject = GameObject.FindGameObjectWithTag("MainOKButton");
		HSOKButton hsOKButton = (HSOKButton)myObject.GetComponent(typeof(HSOKButton));
		hsOKButton.setButtonFunctionOn();
		controller.nameWindowCancel();
	}
		
	/// <summary>
	/// Called by HSController.setHSBool to delete this button.
	/// </summary>
	public void setButtonFunction()
	{
		Destroy(gameObject);
	}
}
