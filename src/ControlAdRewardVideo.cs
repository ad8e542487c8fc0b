using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Rewarded video for the map screen. It requests videos as ManagerQC does; Watch shows one when
/// ready, and its reward sets the rewarded flag "xemQC" to 1.
/// </summary>
public class ControlAdRewardVideo : MonoBehaviour
{
    public static ControlAdRewardVideo instance;

    RewardBasedVideoAd rewardBasedVideo;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandleVideoLoaded;
        RequestRewardedVideo();
    }

    private void RequestRewardedVideo()
    {
        string adUnitId = "";
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    void HandleVideoLoaded(object sender, System.EventArgs eventArgs)
    {
        rewardBasedVideo.OnAdClosed += HandleVideoClosed;
        rewardBasedVideo.OnAdRewarded += HandleAdRewarded;
    }

    void HandleVideoClosed(object sender, System.EventArgs eventArgs)
    {
        rewardBasedVideo.OnAdClosed -= HandleVideoClosed;
        rewardBasedVideo.OnAdRewarded -= HandleAdRewarded;
        RequestRewardedVideo();
    }

    void HandleAdRewarded(object sender, Reward reward)
    {
        PlayerPrefs.SetInt("xemQC", 1);
    }

    public void Watch()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }
}
