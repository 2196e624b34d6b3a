// Stand-in for the U8SDK ad service: no ad network is here, so a rewarded video is never watched to the end.
using System;

public class U8SDKInterface
{
    public static U8SDKInterface Instance = new U8SDKInterface();
    public Action<string> OnRewardVideo;
}

public class SDKManager
{
    public static SDKManager Instance = new SDKManager();
    public string rewardAnswer = "0";
    public bool bannerShown;

    public void ShowReward() => U8SDKInterface.Instance.OnRewardVideo(rewardAnswer);

    public void ShowBanner(string position) => bannerShown = true;

    public void HideBanner() => bannerShown = false;
}
