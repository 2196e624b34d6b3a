/*
 * Shares PlayerPrefs key names and a count of 10 with other scripts, and forwards banner show and
 * hide to SDKManager, showing at position "0".
 */
using UnityEngine;

public static class UiManager
{
    public static int count = 10;
    public static string gameTimeStr = "gameTime";
    public static string die = "die";
    public static string adsKey = "adsKey";

    public static void ShowU8Ads()
    {
        SDKManager.Instance.ShowBanner("0");
    }

    public static void OffU8Ads()
    {
        SDKManager.Instance.HideBanner();
    }

    public static int GetAdsCount()
    {
        return PlayerPrefs.GetInt(adsKey);
    }
}
