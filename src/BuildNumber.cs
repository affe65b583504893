/*
 * Shows the build as "version.versionCode" in the attached Text at start, reading the Android
 * package's versionCode through JNI calls on the current Unity activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildNumber : MonoBehaviour {
    private Text text;
    // Use this for initialization
    void Start() {
        text = GetComponent<Text>();
        // For example, version 1.2 with versionCode 15 shows "1.2.15".
        text.text = string.Format ("{0}.{1}", Application.version, getVersionCode());
    }

    private string getVersionCode(){
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        // The flag 0 asks for the basic package info, which is enough to read the versionCode int
        // field.
        AndroidJavaObject mainAppInfo = packageManager.Call<AndroidJavaObject> ("getPackageInfo", Application.identifier, 0);
        return mainAppInfo.Get<int> ("versionCode").ToString();
    }
}
