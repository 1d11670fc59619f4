/*
 * Runs once at startup and survives scene changes. It records the first install version and time
 * only when none is stored, configures AppsFlyer, then opens the menu scene. While alive, a back
 * key release sends the Android activity to the background instead of closing it.
 */
using UnityEngine;
using System;

public class Loader : MonoBehaviour
{	
	void Start()
	{		
		// Keeping this object alive across scenes lets the Update back-key check run in every
		// later scene.
		DontDestroyOnLoad(this);
		
		if(PersistenceManager.GetFirstInstallVersion() == null) {
			PersistenceManager.SetFirstInstallVersion(Application.version);
		}

		if(!PersistenceManager.GetFirstInstallTime().HasValue) {
			PersistenceManager.SetFirstInstallTime(DateTime.UtcNow);
		}


		// AppsFlyer
		AppsFlyer.setAppsFlyerKey ("YOUR_APPSFLYER_DEV_KEY");
		// The IMEI and Android ID are not collected by the attribution SDK.
		AppsFlyer.setCollectIMEI (false);
		AppsFlyer.setCollectAndroidID (false);
		AppsFlyer.setAppID ("YOUR_APP_ID");
		AppsFlyer.init ("YOUR_APPSFLYER_DEV_KEY");

		Application.LoadLevel("Menu");
	}

	void Update()
	{
		// Unity reports the Android back button as KeyCode.Escape.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ("currentActivity"))
			{
				// moveTaskToBack(true) moves the whole task behind other apps, so the game keeps
				// its state rather than quitting.
				activity.Call<bool>("moveTaskToBack", true);
			}
		}
	}
}
