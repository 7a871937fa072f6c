/*
 * Shares a fixed subject line and body text through Android. It builds an ACTION_SEND intent of
 * type text/plain through JNI wrappers and hands it to the current Unity activity. It depends on
 * the Android Java classes, so it only does its job on an Android build.
 */
using UnityEngine;

public class Share : MonoBehaviour {

	string subject = "Bike Stunt Racing Games 3D";
	string body = "https://play.google.com/store/apps/details?id=com.example.bikestunt  Enjoy the Bike Stunt in multiple environments";

	public void shareText () {

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// Intent setters return the Intent itself, so Call<AndroidJavaObject> is used and each
		// returned object is discarded.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		// UnityPlayer.currentActivity is the running activity, which is needed to call
		// startActivity.
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);


	}

}
