/*
 * Main OK button on the high-score screen: clicking resets the score and returns to level 1.
 */
using System;

using UnityEngine;

[Serializable]
public class HSOKButton : MonoBehaviour
{
	public GameObject HSCont;
	
	public void OnMouseDown()
	{
		HSController controller = (HSController)HSCont.GetComponent(typeof(HSController));
		controller.resetScore();
		Application.LoadLevel(1);
	}
		
	public void setButtonFunctionOff()
	{
		// Toggles the GUI element and this component together, so the button is hidden and
		// disabled as one.
		guiElement.enabled = false;
		GetComponent<HSOKButton>().enabled = false;
	}
		
	public void setButtonFunctionOn()
	{
		guiElement.enabled = true;
		GetComponent<HSOKButton>().enabled = true;
	}
}
