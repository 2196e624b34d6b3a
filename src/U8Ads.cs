/*
 * Sets the SDK's reward callback and then plays a rewarded video. Code "1" opens the award panel
 * or shields the player, and any other code opens the no-ads panel. Each call replaces the
 * previous callback.
 */
using UnityEngine;

public class U8Ads : MonoBehaviour
{
    public GameObject noAds, adsAward;

    public void ShowAds()
    {
        U8SDKInterface.Instance.OnRewardVideo = delegate (string code)
        {
            if (code == "1")
                adsAward.SetActive(true);
            else
                noAds.SetActive(true);
        };
        SDKManager.Instance.ShowReward();
    }

    public void PlayerShieldAds()
    {
        U8SDKInterface.Instance.OnRewardVideo = delegate (string code)
        {
            Debug.Log(code);
            if (code == "1")
                Player.Instance.PlayerShield();
            else
                noAds.SetActive(true);
        };
        SDKManager.Instance.ShowReward();
    }
}
