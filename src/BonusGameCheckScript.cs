/*
 * Drives the 24-hour daily bonus countdown. FunctionToCheckGameOnOff shows loading and asks
 * APIManager for the last bonus details; FunctionToCallBonusPanelCheck reads current and
 * last-played times and dates from DashboardScript, converts them to seconds since midnight and
 * either starts a countdown with the collect pop-up or opens the rewards panel. Update ticks the
 * countdown each frame and reruns the check at zero. After a bonus is collected,
 * FunctionToStartTimeCalAfterBonusGet restarts the countdown from the new last-played time. One
 * instance survives scene loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BonusGameCheckScript : MonoBehaviour
{
    public static BonusGameCheckScript instance;

    //daily bonus countdown text
    public Text CounterShowLabel;
    //countdown text/Test
    public Text TestCounterShowLabel;

    //DailyBonus Notification PopUp
    public Text OldPlayedTime;
    public Text OldPlayedDate;

    public Text CurrentPlayedTime;
    public Text CurrentPlayedDate;

    /// <summary>
    /// Date in dd/MM/yyyy form, compared as a string with DashboardScript.CurrentBonusDate to
    /// detect a same-day play.
    /// </summary>
    private string HourlyPlayedLastDate;

    private int LastPlayedHour;
    private int LastPlayedMinutes;
    private int LastPlayedSeconds;
    /// <summary>
    /// Time of day as seconds since midnight, e.g. 13:05:10 gives 13*3600 + 5*60 + 10 = 47110.
    /// </summary>
    private int LastPlayedTotalTimeSec;

    private string current_date;
    private int current_hour;
    private int current_minute;
    private int current_second;
    private int CurrentTotalSecs;

    private DateTime getDateTime;
    /// <summary>
    /// Seconds left before the bonus; Update subtracts frame time while displayCountdown is true.
    /// </summary>
    private float countdown_time;
    private bool displayCountdown;

    private string DisplayCurrentTimeText;

    /// <summary>
    /// Both are one day in seconds; day_max_sec drives the midnight-wrap arithmetic,
    /// reward_time_inSec the wait after collecting.
    /// </summary>
    int day_max_sec = 86400; //sec
    int reward_time_inSec = 86400; //24 hours

    /// <summary>
    /// The first instance survives scene loads; any later copy destroys its own GameObject, so
    /// instance keeps pointing at the first one.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // At zero the countdown flag is cleared and the check reruns once; the check itself may
        // set a new countdown.
        if (displayCountdown)
        {

            if (countdown_time > 0f)
            {

                countdown_time -= Time.deltaTime;
                // Formatted as hh:mm:ss from the TimeSpan's Hours, Minutes and Seconds parts;
                // whole days are not part of the text.
                System.TimeSpan t = System.TimeSpan.FromSeconds(countdown_time);
                DisplayCurrentTimeText = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);

                CounterShowLabel.text = DisplayCurrentTimeText;


            }
            else
            {
                Debug.Log("checking current data, time has passed");
                displayCountdown = false;
                this.FunctionToCallBonusPanelCheck();
            }

        }

    }
    /// <summary>
    /// Also decrements the shared countdown, so calling it alongside Update would make the time run
    /// down twice as fast.
    /// </summary>
    void TestFunctionToShowTimer()
    {
        countdown_time -= Time.deltaTime;
        System.TimeSpan t = System.TimeSpan.FromSeconds(countdown_time);
        string answer = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);

        TestCounterShowLabel.text = answer;
    }


    /// <summary>
    /// Only shows loading and selects the API call; no bonus decision is made here.
    /// </summary>
    public void FunctionToCheckGameOnOff()
    {
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetLastBonusDetails);
    }

    public void FunctionToCallBonusPanelCheck()
    {
        // Current bonus time of day in seconds; 10:30:00 gives 37800.
        CurrentTotalSecs =  DashboardScript.instance.CurrentBonusHours * 3600 + DashboardScript.instance.CurrentBonusMinutes * 60 + DashboardScript.instance.CurrentBonusSeconds;
        Debug.Log("CurrentTotalSecs " + CurrentTotalSecs);

        LastPlayedHour = DashboardScript.instance.LastPlayedHours;
        LastPlayedMinutes = DashboardScript.instance.LastPlayedMinutes;
        LastPlayedSeconds = DashboardScript.instance.LastPlayedSeconds;
        HourlyPlayedLastDate = DashboardScript.instance.LastPlayedDate;

        LastPlayedTotalTimeSec = LastPlayedHour * 3600 + LastPlayedMinutes * 60 + LastPlayedSeconds;
        Debug.Log("LastPlayedTotalTimeSec " + LastPlayedTotalTimeSec);

        // ParseExact throws FormatException if either date is not exactly in dd/MM/yyyy form.
        DateTime lastPlayedDate = DateTime.ParseExact(HourlyPlayedLastDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        Debug.Log("Old Played date " + lastPlayedDate);
        Debug.Log("DashboardScript.instance.CurrentBonusDate " + DashboardScript.instance.CurrentBonusDate);
        DateTime currentBonusDate = DateTime.ParseExact(DashboardScript.instance.CurrentBonusDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        Debug.Log("Current date " + currentBonusDate);

        // Calendar-day gap that ignores time of day; the following day gives 1.
        var totaldays = (currentBonusDate.Date - lastPlayedDate.Date).TotalDays;
        Debug.Log("days: " + totaldays);


        // Same day: the bonus is due 24 hours after the last play, so the wait is 86400 + last -
        // current; last at 08:00 (28800) and now 20:00 (72000) leaves 43200 seconds, 12 hours.
        if (HourlyPlayedLastDate == DashboardScript.instance.CurrentBonusDate)
        {
            Debug.Log("todays date clause fired");
            Debug.Log("else fired");
            countdown_time = day_max_sec + LastPlayedTotalTimeSec - CurrentTotalSecs;
            Debug.Log(countdown_time);
            displayCountdown = true;

            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardCollectPopUp;
            PopUpManagerScript.instance.FunctionToManagePopUps();


            PopUpManagerScript.instance.Loading_Panel.SetActive(false);
            Debug.Log("we are not entitled for hourly bonus so start counting down");
        }
        else // with other day
        {
            Debug.Log("the other day counting begin");
            Debug.Log(LastPlayedTotalTimeSec + "  " + reward_time_inSec + " " + day_max_sec);

            // Two or more calendar days apart means at least 24 hours have passed, so no countdown
            // runs and the rewards panel opens if the player pressed the bonus button or the
            // collect pop-up is showing.
            if (totaldays > 1)
            {
                if (PopUpManagerScript.instance.IsHourlyBonusButtonClicked || PopUpManagerScript.instance.DailyRewardCollectPopUp.activeInHierarchy)
                {
                    PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardsGamePanel;
                    PopUpManagerScript.instance.FunctionToManagePopUps();
                    PopUpManagerScript.instance.Loading_Panel.SetActive(false);
                }
                displayCountdown = false;
                Debug.Log("we are able for hourly bonus");
            }
            else
            {

                Debug.Log("CurrentTotalSecs other day " + CurrentTotalSecs);

                Debug.Log("LastPlayedTotalTimeSec " + LastPlayedTotalTimeSec);

                // Here the dates differ but are at most a day apart, so elapsed time wraps
                // midnight: last at 20:00 (72000) and now 21:00 (75600) gives 14400 + 75600 =
                // 90000, at least 86400, so the bonus is ready.
                if ((day_max_sec - LastPlayedTotalTimeSec) + CurrentTotalSecs >= day_max_sec )
                {
                    if (PopUpManagerScript.instance.IsHourlyBonusButtonClicked || PopUpManagerScript.instance.DailyRewardCollectPopUp.activeInHierarchy)
                    {
                        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardsGamePanel;
                        PopUpManagerScript.instance.FunctionToManagePopUps();
                        PopUpManagerScript.instance.Loading_Panel.SetActive(false);
                    }
                    displayCountdown = false;
                    Debug.Log("we are able for hourly bonus");
                }
                else
                {

                    // Remaining wait is 86400 minus elapsed; last at 20:00 (72000) and now 10:00
                    // (36000) gives elapsed 50400, leaving 36000 seconds.
                    countdown_time = day_max_sec - (((day_max_sec - LastPlayedTotalTimeSec) + CurrentTotalSecs));
                    Debug.Log("countdown_time " + countdown_time);
                    displayCountdown = true;

                    PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardCollectPopUp;
                    PopUpManagerScript.instance.FunctionToManagePopUps();
                    Debug.Log("we are not entitled for hourly bonus so start counting down");

                    PopUpManagerScript.instance.Loading_Panel.SetActive(false);
                }
            }
        }



    }

    /// <summary>
    /// Requests AddBonusReward only for logged-in players; otherwise no call is made.
    /// </summary>
    public void Collect_Hourly_Bonus()
    {
        Debug.Log("Collect_Hourly_Bonus");
        
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == ((int)PopUpManagerScript.EnumLogInSession.LoggedIn))
        {
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddBonusReward);
        }
    }

    /// <summary>
    /// Restarts the wait from the last-played time once a bonus is collected, using the same
    /// seconds-since-midnight values as the panel check.
    /// </summary>
    public void FunctionToStartTimeCalAfterBonusGet()
    {
        Debug.Log("FunctionToStartTimeCalAfterBonusGet called ");
        CurrentTotalSecs = DashboardScript.instance.CurrentBonusHours * 3600 + DashboardScript.instance.CurrentBonusMinutes * 60 + DashboardScript.instance.CurrentBonusSeconds;

        LastPlayedHour = DashboardScript.instance.LastPlayedHours;
        LastPlayedMinutes = DashboardScript.instance.LastPlayedMinutes;
        LastPlayedSeconds = DashboardScript.instance.LastPlayedSeconds;


        LastPlayedTotalTimeSec = LastPlayedHour * 3600 + LastPlayedMinutes * 60 + LastPlayedSeconds;

        // E.g. last at 09:00 (32400) and now 09:00 gives 32400 + 86400 - 32400 = 86400 seconds.
        countdown_time = (LastPlayedTotalTimeSec + reward_time_inSec) - CurrentTotalSecs;
        displayCountdown = true;

        // The label is filled once here, before the collect pop-up opens half a second later, and
        // Update keeps it ticking from then on.
        countdown_time -= Time.deltaTime;
        System.TimeSpan t = System.TimeSpan.FromSeconds(countdown_time);
        DisplayCurrentTimeText = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);

        CounterShowLabel.text = DisplayCurrentTimeText;
        Debug.Log("Collect Pop-Up " + DisplayCurrentTimeText);
        StartCoroutine("FunctionToShowTimerText");
    }

    /// <summary>
    /// Waits half a second, then shows the collect pop-up and hides loading.
    /// </summary>
    IEnumerator FunctionToShowTimerText()
    {
        yield return new WaitForSeconds(0.5f);
        
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardCollectPopUp;
        PopUpManagerScript.instance.FunctionToManagePopUps();

        PopUpManagerScript.instance.Loading_Panel.SetActive(false);
        Debug.Log("Collect Pop-Up 2 " + DisplayCurrentTimeText);
        StopCoroutine("FunctionToShowTimerText");
    }
}
