/*
 * Shares a promotional message through the Android share sheet and opens the game's store page so
 * players can rate it.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using System.Collections;

public class ShareAndRate : MonoBehaviour {
    /// <summary>
    /// Subject and body placed in the shared message; the body also carries the store link.
    /// </summary>
    private string subject= "New Game 'Giant Insect' very interesting ! Are you Try?";
    private string body= "Link: https://play.google.com/store/apps/details?id=fenvavia.PellaZa.GiantInsect. Giant insect is a simple and easy-to-play shooting game. It is highly entertaining, suitable for all ages. Players will have to destroy the fierce insects and protect the world with increasing difficulty through the game level";

    public void OnAndroidTextSharingClick(){
        // Sharing runs as a coroutine so that it can first wait for the current frame to end.
        StartCoroutine(ShareAndroidText());
    }
    /// <summary>
    /// Builds an ACTION_SEND intent of type text/plain with subject and text extras, wraps it in a
    /// chooser titled Share Via, and starts it from Unity's current activity; this only works on
    /// Android, where AndroidJavaClass reaches the Java classes.
    /// </summary>
    IEnumerator ShareAndroidText(){
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);    }
    public void OniOSTextSharingClick() {

    }

    public void RateUs()
    {
        // The market scheme opens the store app directly, so it needs an installed app that
        // handles that scheme.
        Application.OpenURL("market://details?id=fenvavia.PellaZa.GiantInsect");

    }
}
