/*
 * Decides whether the FB share bonus can be collected and sets the popup's share button to its
 * bonus or no-bonus sprite. It compares the last-collect date and time held on DashboardScript
 * with the current date and time. Clock times are reduced to seconds since midnight, and dates are
 * dd/MM/yyyy strings. FunctionToSetDailyShareBonusTime only queues the add-bonus API call for a
 * logged-in user. FunctionToCalculateTimeAfterShareBonus recomputes the countdown from the
 * last-collect time.
 */
using UnityEngine;
using System;
using System.Globalization;

public class LastGrabedFB_ShareBonusScript : MonoBehaviour
{
    public static LastGrabedFB_ShareBonusScript instance;
    string FB_ShareBonusLastDate;

    int LastFB_ShareBonusHour;
    int LastFB_ShareBonusMinutes;
    int LastFB_ShareBonusSeconds;
    /// <summary>
    /// Last-collect clock time in seconds since midnight, for example 10:00 is 36000.
    /// </summary>
    int LastFB_ShareBonusTotalTimeInSec;

    string current_date;
    int current_hour;
    int current_minute;
    int current_second;
    int CurrentTotalSecs;
    /// <summary>
    /// Seconds left until the bonus is available again, as computed by the check methods.
    /// </summary>
    float countdown_time;
    /// <summary>
    /// 86400 seconds in a day, used to measure time elapsed across midnight.
    /// </summary>
    int day_max_sec = 24 * 60 * 60;
    int reward_time_inSec = 24 * 60 * 60; // 24 hours

    void Awake()
    {

        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }

        else if (instance != this)
        {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    /// <summary>
    /// DashboardScript.instance must already hold both dates as dd/MM/yyyy text, or ParseExact
    /// throws a FormatException.
    /// </summary>
    public void FunctionToCheckFB_ShareBonusGiveTime()
    {
        CurrentTotalSecs = DashboardScript.instance.CurrentFBShareBonusHours * 60 * 60 + DashboardScript.instance.CurrentFBShareBonusMinutes * 60 + DashboardScript.instance.CurrentFBShareBonusSeconds;
        Debug.Log("CurrentTotalSecs " + CurrentTotalSecs);


        LastFB_ShareBonusHour = DashboardScript.instance.LastFBShareBonusHours;
        LastFB_ShareBonusMinutes = DashboardScript.instance.LastFBShareBonusMinutes;
        LastFB_ShareBonusSeconds = DashboardScript.instance.LastFBShareBonusSeconds;
        FB_ShareBonusLastDate = DashboardScript.instance.LastFBShareBonusDate;

        LastFB_ShareBonusTotalTimeInSec = LastFB_ShareBonusHour * 60 * 60 + LastFB_ShareBonusMinutes * 60 + LastFB_ShareBonusSeconds;

        DateTime OldFB_ShareDateTime = DateTime.ParseExact(DashboardScript.instance.LastFBShareBonusDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);

        Debug.Log("OldFB_ShareDateTime " + OldFB_ShareDateTime);


        DateTime CurrentFB_ShareDateTime = DateTime.ParseExact(DashboardScript.instance.CurrentFBShareBonusDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);

        Debug.Log("Current FB date " + CurrentFB_ShareDateTime);

        Debug.Log("FB days: " + (CurrentFB_ShareDateTime.Date - OldFB_ShareDateTime.Date).TotalDays);

        // Same date string means a full 24 hours cannot have passed yet. For example, last collect
        // at 10:00 (36000) and now 15:00 (54000) gives 36000 + 86400 - 54000 = 68400 s remaining.
        if (FB_ShareBonusLastDate == DashboardScript.instance.CurrentFBShareBonusDate)
        {
            Debug.Log("todays date Share clause fired");
            countdown_time = LastFB_ShareBonusTotalTimeInSec + reward_time_inSec - CurrentTotalSecs;

            Debug.Log(countdown_time);
            PopUpManagerScript.instance.BonusCollectShareFB_Button.image.sprite = PopUpManagerScript.instance.DailyWithoutBonusFBShareButtonSprite;
        }

        else
        {

            Debug.Log("the other day fb share' counting begin");

            // A gap of two or more whole days means more than 24 hours have passed, whatever the
            // clock times are.
            if ((CurrentFB_ShareDateTime.Date - OldFB_ShareDateTime.Date).TotalDays > 1)
            {
                Debug.Log("we are able for fb share bonus");
                PopUpManagerScript.instance.BonusCollectShareFB_Button.image.sprite = PopUpManagerScript.instance.DailyBonusFBShareButtonSprite;

            }
            else
            {
                Debug.Log("CurrentTotalSecs other day " + CurrentTotalSecs);
                Debug.Log("LastPlayedTotalTimeSec " + LastFB_ShareBonusTotalTimeInSec);

                // The left side is the seconds elapsed across midnight, so this holds once the
                // current clock time reaches the last-collect time. For example, last 20:00
                // (72000) and now 21:00 (75600) gives 86400 - 72000 + 75600 = 90000, which is at
                // least 86400, so the bonus is ready.
                if (day_max_sec - LastFB_ShareBonusTotalTimeInSec + CurrentTotalSecs >= day_max_sec)
                {
                    Debug.Log("we are able for fb share bonus");
                    PopUpManagerScript.instance.BonusCollectShareFB_Button.image.sprite = PopUpManagerScript.instance.DailyBonusFBShareButtonSprite;
                }
                else
                {
                    // This simplifies to last minus current. For example, last 20:00 (72000) and
                    // now 08:00 (28800) leaves 43200 s.
                    countdown_time = day_max_sec - (day_max_sec - LastFB_ShareBonusTotalTimeInSec + CurrentTotalSecs);
                    Debug.Log("countdown_time " + countdown_time);
                    PopUpManagerScript.instance.BonusCollectShareFB_Button.image.sprite = PopUpManagerScript.instance.DailyWithoutBonusFBShareButtonSprite;

                    Debug.Log("we are not entitled for fb share bonus so start counting down");
                }
            }
        }
    }

    public void FunctionToSetDailyShareBonusTime()
    {
        Debug.Log("Collect_Share_Bonus");

        // Compares the stored login state with the LoggedIn enum value; any other state makes no
        // call.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddFBShareBonus);
        }


    }
    /// <summary>
    /// Computes the countdown the same way as the same-day case and ignores the dates. When the
    /// last-collect time equals the current time, the result is the full 86400 s.
    /// </summary>
    public void FunctionToCalculateTimeAfterShareBonus()
    {
        CurrentTotalSecs = DashboardScript.instance.CurrentFBShareBonusHours * 60 * 60 + DashboardScript.instance.CurrentFBShareBonusMinutes * 60 + DashboardScript.instance.CurrentFBShareBonusSeconds;
        Debug.Log("CurrentTotalSecs " + CurrentTotalSecs);


        LastFB_ShareBonusHour = DashboardScript.instance.LastFBShareBonusHours;
        LastFB_ShareBonusMinutes = DashboardScript.instance.LastFBShareBonusMinutes;
        LastFB_ShareBonusSeconds = DashboardScript.instance.LastFBShareBonusSeconds;
        FB_ShareBonusLastDate = DashboardScript.instance.LastFBShareBonusDate;

        LastFB_ShareBonusTotalTimeInSec = LastFB_ShareBonusHour * 60 * 60 + LastFB_ShareBonusMinutes * 60 + LastFB_ShareBonusSeconds;
        Debug.Log("LastFB_ShareBonusTotalTimeInSec after grab " + LastFB_ShareBonusTotalTimeInSec);

        countdown_time = LastFB_ShareBonusTotalTimeInSec + reward_time_inSec - CurrentTotalSecs;

        Debug.Log("countdown_time share " + countdown_time);

    }
}
