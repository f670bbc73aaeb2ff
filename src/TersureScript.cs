/*
 * Runs a pick-a-card bonus round that multiplies a slot win and credits the coins. InitBet seeds
 * currentWin. CollectReward multiplies it by the revealed card's multiplier and tweens the label.
 * Correct runs two seconds later, credits the coins, saves them and hides the panel. A null or
 * zero-multiplier card goes through Failure, which zeroes currentWin so that Update schedules
 * Correct, and Correct then adds zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using I2.MiniGames;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System;

public class TersureScript : MonoBehaviour
{

    public static TersureScript instance;

    public static bool isOpen = false;

    public int startPrize;
    public MiniGame _Game;
    public UnityEvent _OnFailure = new UnityEvent();
    public UnityEvent _OnSucess = new UnityEvent();

    public Text toastText;
    public Text betLabel;


    [HideInInspector]
    public int currentWin; // the current bet amount


    private int currentmultiPlexer = 0;

    void Awake()
    {
        // The last copy to wake becomes the shared instance.
        instance = this;
    }
    void Start()
    {

    }

    /// <summary>
    /// Each time the game initializes (after the game over close) it is called
    /// </summary>
    /// <param name='val'>
    /// the new base prize
    /// </param>
    public void InitBet(int val)
    {
        isOpen = false;
        startPrize = val;
        currentWin = startPrize;
        betLabel.text = val + string.Empty;
    }

    /// <summary>
    /// This occurs when the player reveals a card
    /// </summary>
    public void CollectReward(MiniGame_Reward reward)
    {
        toastText.text = (reward == null) ? string.Empty : (reward.multiPlexer) + "x"; // update the toast text
        if (reward == null)
        {
            Failure();
            return;
        }

        int multiPlexer = reward.multiPlexer;
        // Example: a 200 win and a 3x card give 600, and the label tweens to 600 over 0.5 seconds.
        int currentWinNew = currentWin * multiPlexer;

        if (multiPlexer == 0)
        {
            Failure();     // if the score of the card is 0, then it is a failure
            return;
        }
        else
        {
            TweenBet(currentWinNew);        // tween the number of the bet to the new bet amount
            // The two-second delay lets the 0.5 second tween finish, so Correct reads the final
            // multiplied value.
            Invoke("Correct",2.0f);
            _OnSucess.Invoke();
        }
    }


    private void TweenBet(int val)
    {
        TweenParms tp = new TweenParms().Prop("currentWin", val).Ease(EaseType.Linear)
                                        .OnUpdate(OnUpdateBet);
        HOTween.To(this, 0.5f, tp);                                                                // tween the bet amount
    }

    private void OnUpdateBet()
    {
        betLabel.text = currentWin.ToString("#,##0"); // for each update of the tween, round the number
    }

    void Update()
    {


        // Once a round's win drops to zero, Correct is scheduled once; after it InitBet(0) leaves
        // no round open.
        if (currentWin == 0 && startPrize != 0 && !IsInvoking("Correct"))
        {
            Invoke("Correct", 2.0f);
        }
    }


    public void Correct()
    {

        // Credits the tweened win to the coin total and stores it as the last win, then saves
        // settings before the UI refresh.
        SlotManager.instance.currentSpinWinningAmount = currentWin;
        Game.noOfCoinsLeft += SlotManager.instance.currentSpinWinningAmount;
        GUIManager.instance.UpdateWiningAmount();
        PlayerPrefs.SetInt("LastWinAmm", SlotManager.instance.currentSpinWinningAmount);
        PlayerPrefs.Save();
        Game.SaveGameSettings();
        GUIManager.instance.UpdateGUI();

        StartCoroutine(SlotManager.instance.HideTersurePannel());

        // Resetting to zero leaves the round ready for the next InitBet.
        InitBet(0);
    }


    System.Collections.IEnumerator DelayAction(float dTime, System.Action callback)
    {
        yield return new WaitForSeconds(dTime);
        callback();
    }

    void Failure()
    {
        _OnFailure.Invoke();

        // Zeroing currentWin is what makes Update schedule Correct.
        currentWin = 0;
        TweenBet(0);
        StartCoroutine(DelayAction(0.8f, () =>
        {
        }));
    }

}
