/*
 * Keeps one connect-to-internet preference in PlayerPrefs, shown by a pair of checkbox objects.
 * Awake seeds defaults and snapshots the loaded value, the setters write changes immediately, and
 * cancelPrefs restores the snapshot.
 */
using UnityEngine;
using UnityScript.Lang;
using System;
using Boo.Lang;

[Serializable]
public class OptionsController : MonoBehaviour
{
	//these GameObjects act as checkboxes to display the current setting
	public GameObject connectToInternetChecked;

	public GameObject connectToInternetUnchecked;

	public int connectToInternet;

	private int connectToInternetTemp;

	public OptionsController()
	{
	}

	public void Awake()
	{
		// GetInt returns 0 for a missing key, so first launch lands here and turns the option on.
		if (PlayerPrefs.GetInt("firstRun") == 0)
		{
			PlayerPrefs.SetInt("firstRun", 1);
			PlayerPrefs.SetInt("connectToInternet", 1);
			print("First run, setting defaults");
		}
		connectToInternet = PlayerPrefs.GetInt("connectToInternet");
		// The snapshot is taken only here, so cancelPrefs reverts to the loaded value.
		connectToInternetTemp = connectToInternet;
		// Values other than 0 or 1 leave both checkboxes unchanged.
		if (connectToInternet == 0)
		{
			connectToInternetChecked.active = false;
			connectToInternetUnchecked.active = true;
		}
		if (connectToInternet == 1)
		{
			connectToInternetChecked.active = true;
			connectToInternetUnchecked.active = false;
		}
	}

	public void setConnectToInternetChecked()
	{
		connectToInternet = 1;
		// The setting is written immediately, so savePrefs only repeats this write.
		PlayerPrefs.SetInt("connectToInternet", connectToInternet);
		connectToInternetChecked.active = true;
		connectToInternetUnchecked.active = false;
	}

	public void setConnectToInternetUnchecked()
	{
		connectToInternet = 0;
		PlayerPrefs.SetInt("connectToInternet", connectToInternet);
		connectToInternetChecked.active = false;
		connectToInternetUnchecked.active = true;
	}

	public void savePrefs()
	{
		PlayerPrefs.SetInt("connectToInternet", connectToInternet);
	}

	public void cancelPrefs()
	{
		PlayerPrefs.SetInt("connectToInternet", connectToInternetTemp);
	}

	public void Main()
	{
	}
}
