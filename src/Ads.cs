/*
 * Shows or hides two UI objects each frame, depending on whether the Android package named in
 * PackageName has a launch intent. The check goes through the Unity player's current activity and
 * its package manager. A button handler opens Link when the network is reachable.
 */
using UnityEngine;

public class Ads : MonoBehaviour {

	public GameObject Play,InternetAvaliability;
	public GameObject Try;
	public string PackageName;
	public string Link;


	/// <summary>
	/// Launches the package by asking the package manager for its launch intent and passing that
	/// intent to the current activity's startActivity.
	/// </summary>
	public void StartPackage(string package)
	{
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject packageManager = activity.Call<AndroidJavaObject> ("getPackageManager");
		AndroidJavaObject intent = packageManager.Call<AndroidJavaObject> ("getLaunchIntentForPackage", package);
		activity.Call ("startActivity", intent);
	}


	// Check AppCheck for Android
	public bool CheckAppInstallation(string bundleId)
	{
		bool isAppInstalled = false;
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject packageManager = activity.Call<AndroidJavaObject> ("getPackageManager");
		AndroidJavaObject intent = null;
		try {		
			intent = packageManager.Call<AndroidJavaObject> ("getLaunchIntentForPackage", bundleId);

			// A null launch intent, or any exception thrown while fetching it, counts as not
			// installed, so the method returns false in both cases.
			if (intent == null) {
				//User doesn't has the selected app
				isAppInstalled = false;
			} else {
				//User has the selected app
				isAppInstalled = true;
		
			}
		} catch(System.Exception ) {
			//User doesn't has the selected app
			isAppInstalled = false;
		}

		return isAppInstalled;
	}


		
	public void Play_Button()
	{
		// With no network, InternetAvaliability is shown instead of opening Link; nothing here
		// hides it again.
		if (Application.internetReachability == NetworkReachability.NotReachable)
			InternetAvaliability.SetActive (true);
		else
			Application.OpenURL (Link);
	}

	void Update()
	{
		// Repeats the Android query every frame. Play is shown and Try hidden when the package has
		// no launch intent, and the reverse when it has one.
		if (!CheckAppInstallation (PackageName)) {
			Play.SetActive(true);
			Try.SetActive (false);
		} else {
			Play.SetActive (false);
			Try.SetActive (true);
		}
	}
}
