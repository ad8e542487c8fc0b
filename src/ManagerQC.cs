/*
 * Runs a timed reward-ad system. A coroutine counts timeLive down one second at a time, and each
 * time it reaches zero one ad becomes ready (numberQC) and one is taken from the daily allowance
 * (numberQCDay). The counters, the countdown and a last-tick timestamp are kept in PlayerPrefs, so
 * Start can resume them after a restart, less the seconds that passed. Claiming goes in order:
 * btnShowDialogQC rolls a 1–3 diamond offer, btnYesWatchQC plays the video, the reward event opens
 * the claim dialog, and btnReciveDiamond pays out and spends one ready ad. The gift animation and
 * effect stay on while an ad is ready.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class ManagerQC : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static ManagerQC instance;

    /// <summary>
    /// Diamonds offered for the current ad, rolled by randomDiamond and set back to 0 after a claim
    /// or a refusal.
    /// </summary>
    [SerializeField] private int reciveDiamond;

    /// <summary>
    /// Ads that can be watched now: raised by the countdown and HelperDiamond, lowered by each
    /// claim.
    /// </summary>
    [SerializeField] private int numberQC;

    /// <summary>
    /// Grants left today. The countdown stops rescheduling itself when this reaches 0, and the
    /// inspector value is saved as the allowance for a fresh day.
    /// </summary>
    [SerializeField] private int numberQCDay;

    [SerializeField] private int timeLive; //Thời gian sống

    [SerializeField] private int timeWait; //Thời gian chờ tối đa

    [SerializeField] private Text txtAmountDiamond;

    [SerializeField] private Text txtReciveDiamond;

    [SerializeField] private Text txtQuestion;

    [SerializeField] private Text txtCongratulate;

    [SerializeField] GameObject DialogQC;

    [SerializeField] GameObject DialogReciveKC;

    [SerializeField] GameObject Gift;

    [SerializeField] GameObject effect;

    Animator AniGift;

    /// <summary>
    /// Mirrors the animator's isQC flag, so the animation and effect are switched only when the
    /// state changes.
    /// </summary>
    bool checkQC = false;

    RewardBasedVideoAd rewardBasedVideo;

    void Start()
    {
        instance = this;
        AniGift = Gift.GetComponent<Animator>();
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        // The close and reward handlers are attached only once a video has loaded, in
        // HandleVideoLoaded.
        rewardBasedVideo.OnAdLoaded += HandleVideoLoaded;
        RequestRewardedVideo();
        // With no saved countdown, the date, the inspector counters and a full wait are seeded.
        if (!PlayerPrefs.HasKey("TimeAdvertisement"))
        {
            PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("Month", System.DateTime.Now.Month);
            PlayerPrefs.SetInt("NumberQCDay", numberQCDay);
            PlayerPrefs.SetInt("NumberQC", numberQC);
            timeLive = timeWait;
            PlayerPrefs.SetInt("TimeAdvertisement", timeLive);
            StartCoroutine(CouterTime());
        }
        else
        {
            // Encodes the current time as seconds, with a month taken as 30 days, the same way
            // converttoSec stamps each tick. For example, 10:02:30 on day 5 of month 3 gives 30 +
            // 120 + 36000 + 432000 + 7776000 = 8244150.
            int second = System.DateTime.Now.Second;
            int minute = System.DateTime.Now.Minute * secsInAMin;
            int hour = System.DateTime.Now.Hour * secsInAnHour;
            int day = System.DateTime.Now.Day * secsInADay;
            int month = System.DateTime.Now.Month * secsMonth;
            int currentTime = second + minute + hour + day + month;

            // Seconds since the countdown last ticked. If that tick was at 10:00:00 the same day
            // and it is now 10:02:30, elapsed is 150.
            int elapsed = currentTime - PlayerPrefs.GetInt("TimeLastAdvertisement");
            // Same day: restore the saved state. A later day or a different month: save the
            // inspector counters as the new day's values and start a full countdown. A saved day
            // later than today in the same month matches neither branch.
            if (System.DateTime.Now.Month - PlayerPrefs.GetInt("Month") == 0)
            {
                if (System.DateTime.Now.Day - PlayerPrefs.GetInt("Day") == 0)
                {
                    // Resumes with the offline time taken off. This can reach zero or below, and
                    // then the first tick grants a single ad and restarts at timeWait.
                    timeLive = PlayerPrefs.GetInt("TimeAdvertisement") - elapsed;
                    numberQC = PlayerPrefs.GetInt("NumberQC");
                    numberQCDay = PlayerPrefs.GetInt("NumberQCDay");
                }
                else if (System.DateTime.Now.Day - PlayerPrefs.GetInt("Day") > 0)
                {
                    timeLive = timeWait;
                    PlayerPrefs.SetInt("TimeAdvertisement", timeLive);
                    PlayerPrefs.SetInt("NumberQCDay", numberQCDay);
                    PlayerPrefs.SetInt("NumberQC", numberQC);
                    PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
                }
            }
            else
            {
                timeLive = timeWait;
                PlayerPrefs.SetInt("TimeAdvertisement", timeLive);
                PlayerPrefs.SetInt("NumberQCDay", numberQCDay);
                PlayerPrefs.SetInt("NumberQC", numberQC);
                PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
                PlayerPrefs.SetInt("Month", System.DateTime.Now.Month);
            }

            // Saved ready ads turn the gift animation and effect back on.
            if (numberQC > 0 && !checkQC)
            {
                checkQC = true;
                AniGift.SetBool("isQC", checkQC);
                effect.SetActive(true);
            }
            // With no grants left today, the countdown is not started.
            if (numberQCDay > 0)
            {
                StartCoroutine(CouterTime());
            }
        }
        // The prompt and congratulation texts are chosen by device language: Vietnamese or
        // English.
        txtQuestion.text = (Application.systemLanguage == SystemLanguage.Vietnamese) ? "Bạn đã hết kim cương \n Bạn có muốn xem video để nhận kim cương?" : "You're out of diamonds \n Do you want to watch video to get diamonds?";
        txtCongratulate.text = (Application.systemLanguage == SystemLanguage.Vietnamese) ? "Xin chúc mừng!" : "Congratulation!";
    }

    /// <summary>
    /// Loads the next rewarded video into the shared RewardBasedVideoAd instance, and
    /// HandleVideoLoaded runs when it is ready.
    /// </summary>
    private void RequestRewardedVideo()
    {
        string adUnitId = "";
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    void HandleVideoLoaded(object sender, System.EventArgs eventArgs)
    {
        // Each load adds one pair of handlers, and HandleVideoClosed removes the pair again.
        rewardBasedVideo.OnAdClosed += HandleVideoClosed;
        rewardBasedVideo.OnAdRewarded += HandleAdRewarded;
    }

    void HandleVideoClosed(object sender, System.EventArgs eventArgs)
    {
        rewardBasedVideo.OnAdClosed -= HandleVideoClosed;
        rewardBasedVideo.OnAdRewarded -= HandleAdRewarded;
        // Every closed video, rewarded or not, queues the next load.
        RequestRewardedVideo();
    }

    void HandleAdRewarded(object sender, Reward reward)
    {
        // Only opens the claim dialog. The diamonds are added when btnReciveDiamond is pressed.
        DialogReciveKC.SetActive(true);
    }

    /// <summary>
    /// One tick per call: waits 1 s, decrements and saves timeLive, and stamps the tick time. When
    /// timeLive reaches 0, one grant moves from the daily allowance to the ready count and timeLive
    /// resets to timeWait. Each call starts one further tick, so a single chain runs as long as
    /// numberQCDay stays above 0.
    /// </summary>
    IEnumerator CouterTime()
    {
        yield return new WaitForSeconds(1.0f);
        timeLive--;
        PlayerPrefs.SetInt("TimeAdvertisement", timeLive);
        // The stamp is written every second, so Start can measure an offline gap from the last
        // tick.
        converttoSec();
        if (timeLive <= 0)
        {
            if (!checkQC)
            {
                checkQC = true;
                AniGift.SetBool("isQC", checkQC);
                effect.SetActive(true);
            }
            numberQCDay = numberQCDay - 1;
            PlayerPrefs.SetInt("NumberQCDay", numberQCDay);
            numberQC = numberQC + 1;
            PlayerPrefs.SetInt("NumberQC", numberQC);
            timeLive = timeWait;
            PlayerPrefs.SetInt("TimeAdvertisement", timeLive);
        }
        if (numberQCDay > 0)
        {
            StartCoroutine(CouterTime());
        }
    }

    private void randomDiamond()
    {
        // Random.value lies in 0..1 inclusive. Below 0.6 gives 1 diamond (60%) and below 0.9 gives
        // 2 (30%). The rest, including 1.0, gives 3 (10%).
        float value = Random.value;
        if (value >= 0 && value < 0.6f)
        {
            reciveDiamond = 1;
        }
        else if (value >= 0.6f && value < 0.9f)
        {
            reciveDiamond = 2;
        }
        else if (value >= 0.9f)
        {
            reciveDiamond = 3;
        }
    }

    private void ShowDialogQC()
    {
        // With no ad ready, the remaining countdown is split into hours, minutes and seconds
        // instead. For example, timeLive 3725 gives 1 h, 2 min and 5 s, and its size picks which
        // parts appear.
        if (numberQC > 0)
        {
            randomDiamond();
            txtAmountDiamond.text = "" + reciveDiamond;
            txtReciveDiamond.text = "" + reciveDiamond;
            DialogQC.SetActive(true);
        }
        else
        {
            int hour = timeLive / secsInAnHour;
            int minute = (timeLive - hour * secsInAnHour) / secsInAMin;
            int second = timeLive - hour * secsInAnHour - minute * secsInAMin;
            if (timeLive >= secsInAnHour)
            {
                string content = (Application.systemLanguage == SystemLanguage.Vietnamese) ? ("Bạn còn " + hour + " giờ " + minute + " phút " + second + " giây") : ("You have " + hour + " hour " + minute + " min " + second + " sec left");
            }
            else if (timeLive >= secsInAMin && timeLive < secsInAnHour)
            {
                string content = (Application.systemLanguage == SystemLanguage.Vietnamese) ? ("Bạn còn " + minute + " phút " + second + " giây") : ("You have " + minute + " min " + second + " sec left");
            }
            else if (timeLive >= 0 && timeLive < secsInAMin)
            {
                string content = (Application.systemLanguage == SystemLanguage.Vietnamese) ? ("Bạn còn " + second + " giây") : ("You have " + second + " sec left");
            }
        }
    }
    #region VoidButton
    /// <summary>
    /// Acts only when a video is loaded and an ad is either ready or still to come today.
    /// </summary>
    public void btnShowDialogQC()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            if (numberQCDay == 0 && numberQC == 0)
            {
            }
            else
            {
                ShowDialogQC();
            }
        }
        else
        {
            string content = (Application.systemLanguage == SystemLanguage.Vietnamese) ? "Bạn cần kết nối với internet..." : "You need internet connection...";
        }

    }

    /// <summary>
    /// Hides the offer and plays the video. The diamonds rolled earlier stay in reciveDiamond for
    /// the claim.
    /// </summary>
    public void btnYesWatchQC()
    {
        DialogQC.SetActive(false);
        rewardBasedVideo.Show();
    }

    public void btnNoWatch()
    {
        // Declining drops the offer without spending a ready ad.
        reciveDiamond = 0;
        txtAmountDiamond.text = "" + reciveDiamond;
        DialogQC.SetActive(false);
    }

    /// <summary>
    /// Adds the diamonds offered to the gem balance and spends one ready ad; the gift effect turns
    /// off once none remain.
    /// </summary>
    public void btnReciveDiamond()
    {
        DialogReciveKC.SetActive(false);
        // The gem balance is stored as a float under this key.
        PlayerPrefs.SetFloat("soluongkimcuongmuagen", PlayerPrefs.GetFloat("soluongkimcuongmuagen") + reciveDiamond);
        reciveDiamond = 0;
        numberQC = numberQC - 1;
        PlayerPrefs.SetInt("NumberQC", numberQC);
        if (numberQC == 0 && checkQC)
        {
            checkQC = false;
            AniGift.SetBool("isQC", checkQC);
            effect.SetActive(false);
        }
    }
    #endregion

    #region AboutTime
    /// <summary>
    /// Seconds per unit for the timestamp encoding, with a month taken as 30 days (30 × 86400).
    /// </summary>
    private int secsInAMin = 60;
    private int secsInAnHour = 3600;
    private int secsInADay = 86400;
    private int secsMonth = 2592000;
    /// <summary>
    /// Saves the current time as the last-tick stamp, in the same encoding Start uses.
    /// </summary>
    private void converttoSec()
    {
        System.DateTime st = System.DateTime.Now;
        int second = st.Second;
        int minute = st.Minute * secsInAMin;
        int hour = st.Hour * secsInAnHour;
        int day = st.Day * secsInADay;
        int month = st.Month * secsMonth;
        int currentTime = second + minute + hour + day + month;
        PlayerPrefs.SetInt("TimeLastAdvertisement", currentTime);
    }
    #endregion

    /// <summary>
    /// Grants one ready ad at once, taking it from today's allowance like a finished countdown, but
    /// leaves timeLive unchanged.
    /// </summary>
    public void HelperDiamond()
    {
        numberQC = numberQC + 1;
        PlayerPrefs.SetInt("NumberQC", numberQC);
        numberQCDay = numberQCDay - 1;
        PlayerPrefs.SetInt("NumberQCDay", numberQCDay);
        if (!checkQC)
        {
            checkQC = true;
            AniGift.SetBool("isQC", true);
            effect.SetActive(true);
        }
    }
}
