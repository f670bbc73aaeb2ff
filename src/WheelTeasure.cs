/*
 * Wheel version of the multiplier bonus. InitBet seeds currentWin, and the index where the wheel
 * stops picks a reward from the mini-game's list. A non-zero multiplier scales the win and tweens
 * the label over 0.5 seconds. Update schedules Correct once, two seconds ahead, when a round's
 * currentWin drops to zero, as after a zero multiplier. Correct credits currentWin to the coin
 * total, records it, saves settings and resets the round to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using I2.MiniGames;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System;

public class WheelTeasure : MonoBehaviour
{

    public MiniGame _Game;
    public int startPrize;
    public UnityEvent _OnFailure = new UnityEvent();
    public UnityEvent _OnSucess = new UnityEvent();

    public Text betLabel;

    [HideInInspector]
    public int currentWin; // the current bet amount

    private int currentmultiPlexer = 0;

    /// <summary>
    /// Each time the game initializes (after the game over close) it is called
    /// </summary>
    /// <param name='val'>
    /// the new base prize
    /// </param>
    public void InitBet(int val)
    {
        startPrize = val;
        currentWin = startPrize;
        betLabel.text = val + string.Empty;
    }

    /// <summary>
    /// This occurs when the wheel stops on a reward
    /// </summary>
    public void CollectReward(int Index)
    {
        // Index must lie within mRewards, or the lookup throws.
        MiniGame_Reward reward=_Game.mRewards[Index];

        int multiPlexer = reward.multiPlexer;
        // Example: a win of 500 on a 2x reward becomes 1,000.
        int currentWinNew = currentWin * multiPlexer;

        if (multiPlexer == 0)
        {
            Failure();     // if the score of the reward is 0, then it is a failure
            return;
        }

        TweenBet(currentWinNew);        // tween the number of the bet to the new bet amount

        _OnSucess.Invoke();
    }

    private void TweenBet(int val)
    {
        TweenParms tp = new TweenParms().Prop("currentWin", val).Ease(EaseType.Linear)
                                        .OnUpdate(OnUpdateBet);
        HOTween.To(this, 0.5f, tp);                                                                // tween the bet amount
    }

    private void OnUpdateBet()
    {
        // The format #,##0 shows 1234 as 1,234.
        betLabel.text = currentWin.ToString("#,##0"); // for each update of the tween, round the number
    }

    void Start()
    {

    }

    void Update()
    {
        if (currentWin == 0 && startPrize != 0 && !IsInvoking("Correct"))
        {
            Invoke("Correct", 2.0f);
        }
    }


    public void Correct()
    {
        // Writes the win into the slot manager before crediting, so UpdateWiningAmount and the
        // saved LastWinAmm see the same value.
        SlotManager.instance.currentSpinWinningAmount = currentWin;
        Game.noOfCoinsLeft += SlotManager.instance.currentSpinWinningAmount;
        GUIManager.instance.UpdateWiningAmount();
        PlayerPrefs.SetInt("LastWinAmm", SlotManager.instance.currentSpinWinningAmount);
        PlayerPrefs.Save();
        Game.SaveGameSettings();
        GUIManager.instance.UpdateGUI();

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

        // A zero currentWin makes Update schedule Correct, which then credits nothing.
        currentWin = 0;
        TweenBet(0);
        StartCoroutine(DelayAction(0.8f, () =>
        {
        }));
    }

}
