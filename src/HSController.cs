/*
 * Runs the high-score screen. It keeps the music playing, opens the name window after a game, and
 * loads or posts scores when online. The name submission goes nameWindowOK, then
 * EditName.SubmitName, then the OnGUITextWasEdited broadcast, which starts postScore and closes
 * the window.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;


[Serializable]
public class HSController : MonoBehaviour
{
	public GUIText nameTable;
	public GUIText scoresTable;
	public GameObject window;
	/// <summary>
	/// The spawned name window; Destroy calls cast it back to a Unity object.
	/// </summary>
	private object currentWindow = null;

	public void Awake()
	{
		GameObject myLC = GameObject.FindGameObjectWithTag("LevelController");
		LevelController myScript = (LevelController)myLC.GetComponent(typeof(LevelController));
		if (!myScript.audio.isPlaying)
		{
			myScript.audio.Play();
		}
		// The window opens only when LevelController records level 2 as the last level, and sits
		// slightly below centre at y -0.05.
		if (myScript.lastLevel() == 2)
		{
			currentWindow = Instantiate(window, new Vector3(0, 0.05f * -1, 0), Quaternion.identity);
		}
		
		if (PlayerPrefs.GetInt("connectToInternet") == 1)
		{
			StartCoroutine("getScores");
		}
		else
		{
			nameTable.text = "Cant connect to the\ninternet. Check the\nsettings in the\nOptions menu.";
		}
	}
		
	public void OnGUITextWasEdited(GUIText guiText)
	{
		// An empty name is ignored: nothing is posted and the window stays open.
		if (guiText.text != "")
		{
			StartCoroutine("postScore", guiText.text);
			Destroy((UnityEngine.Object)currentWindow);
			// Enter submits without the window's OK, so the main OK comes back here too.
			HSOKButton hsOKButton = (HSOKButton)GameObject.FindGameObjectWithTag("MainOKButton").GetComponent(typeof(HSOKButton));
			hsOKButton.setButtonFunctionOn();
		}
	}
			
	public IEnumerator postScore(object name)
	{
		// The compiled body posts through UtilitiesPlugin, then fetches the list again.
		return new CompilerGenerated.postScore___generator2(name, this).GetEnumerator();
	}
		
	public IEnumerator getScores()
	{
		return new CompilerGenerated.getScores___generator3(this).GetEnumerator();
	}

	public void nameWindowOK()
	{
		GameObject myObject = GameObject.FindGameObjectWithTag("EnterName");
		EditName editName = (EditName)myObject.GetComponent(typeof(EditName));
		editName.SubmitName();
	}
		
	public void nameWindowCancel()
	{
		Destroy((UnityEngine.Object)currentWindow);
	}
		
	/// <summary>
	/// Destroys the cancel button and switches OK to close the window without submitting.
	/// </summary>
	public void setHSBool()
	{
		GameObject cancel = GameObject.FindGameObjectWithTag("CancelButton");
		HSEnterNameCancel cancelButton = (HSEnterNameCancel)cancel.GetComponent(typeof(HSEnterNameCancel));
		cancelButton.setButtonFunction();
		GameObject OK = GameObject.FindGameObjectWithTag("OkButton");
		HSEnterNameOK okButton = (HSEnterNameOK)OK.GetComponent(typeof(HSEnterNameOK));
		okButton.setButtonFunction();
	}
	
	public void resetScore()
	{
		GameObject myObject = GameObject.FindGameObjectWithTag("Score");
		Score score = (Score)myObject.GetComponent(typeof(Score));
		// Score persists across loads, so both the value and its text must be zeroed before a new
		// game.
		score.score = 0;
		score.guiText.text = "0";
	}
}
