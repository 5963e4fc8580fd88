/*
 * When the connectToInternet preference is 1 and checkedUpdate is still 0, Awake downloads a
 * version number. It opens the update window if that number exceeds the version field. Only
 * closeUpdateWindow sets checkedUpdate, so the check repeats on every Awake until the window is
 * dismissed that way.
 */
using System;
using System.Diagnostics;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateController : MonoBehaviour
{
	public int version;
	
	public GameObject window;
	
	public object currentWindow;
	
	public UpdateController()
	{
		version = 0;
	}

	public void Awake()
	{
		if (PlayerPrefs.GetInt("connectToInternet") == 1)
		{
			if (PlayerPrefs.GetInt("checkedUpdate") == 0)
			{
				string url = "http://studio.example/games/openfire/OFVersion.txt";
				WWW www = new WWW(url);
				// Reading error waits until the download is done, so data is complete below.
				if (null != www.error)
				{
					print("There was an error loading the update URL: " + www.error);
				}
				else
				{
					int onlineVersion = int.Parse(www.data);
					// With the default version of 0, any positive online number opens the window.
					if (onlineVersion > version)
					{
						// The instance is kept in currentWindow so that both the close and the
						// open-website handlers can destroy it.
						currentWindow = Instantiate(window, new Vector3(0, 0.05f * -1, 0), Quaternion.identity);
					}
				}
			}
		}
	}
	
	public void closeUpdateWindow()
	{
		PlayerPrefs.SetInt("checkedUpdate", 1);
		Destroy((UnityEngine.Object)currentWindow);
	}
	
	public void openUpdateWebsite()
	{
		Process.Start("open", "http://studio.example/games/openfire/download.php");
		Destroy((UnityEngine.Object)currentWindow);
	}
	
	public void Main()
	{
	}
}
