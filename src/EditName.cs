/*
 * Collects a name for a GUIText through the EditCoroutine loop. On submit, it writes the typed
 * text and broadcasts OnGUITextWasEdited to every GameObject in the scene. HSController receives
 * that message and posts the score.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

[Serializable]
public class EditName : MonoBehaviour
{
	/// <summary>
	/// Character cap, read through getMaxLength.
	/// </summary>
	private int maxLength = 12;
	private object inputText;
	
	/// <summary>
	/// Clears the display first, so editing starts from an empty string.
	/// </summary>
	public Coroutine Awake()
	{
		GUIText guiText = (GUIText)gameObject.GetComponent(typeof(GUIText));
		guiText.text = "";
		return StartCoroutine("EditCoroutine");
	}
		
	public void NotifyEdit()
	{
		GUIText guiText = (GUIText)gameObject.GetComponent(typeof(GUIText));
		foreach (GameObject go in FindSceneObjectsOfType(typeof(GameObject)))
		{
			// DontRequireReceiver lets objects without the handler ignore the message instead of
			// logging an error.
			go.SendMessage("OnGUITextWasEdited", guiText, SendMessageOptions.DontRequireReceiver);
		}
	}
		
	/// <summary>
	/// Runs the compiled edit loop: typed characters, Backspace, the length cap and Enter.
	/// </summary>
	public IEnumerator EditCoroutine()
	{
		return new CompilerGenerated.EditCoroutine___generator1(this).GetEnumerator();
	}
		
	public void SubmitName()
	{
		// inputText is held as object and cast to string here.
		guiText.text = (string)inputText;
		NotifyEdit();
	}

	public object getInputText()
	{
		return inputText;
	}

	public void setInputText(object value)
	{
		inputText = value;
	}

	public int getMaxLength()
	{
		return maxLength;
	}
}
