/*
 * Runs the multi-line slot's spins. SpinButtonClicked takes betPerLineAmount times
 * noOfLinesSelected from the chips (a free spin costs nothing), picks the pay table and symbol
 * set, fills the reels and stops them two seconds later. Then the selected lines are traced, their
 * wins are added to the chips, LineManager shows the win effect, three bonus symbols on a line
 * start a bonus round, and GameOperations looks for scatters. The pay table follows
 * mEnumNormalWinningProbability until Turn_No_CheckRTP passes Rand_Turn_No_Limit; after that the
 * RTP tables steer the won/spent percentage towards Target_RTP, and reaching it restarts the turn
 * count. The RTP counters are kept in PlayerPrefs. FunctionForAutoSpin starts or stops auto spin.
 */
using System;
using System.Collections;
using UnityEngine;

public class SlotManager : MonoBehaviour
{
    public static SlotManager instance;

    public enum EnumNormalWinningProbability
    {
        Low,
        Medium,
        High,
        VeryHigh
    }

    public EnumNormalWinningProbability mEnumNormalWinningProbability;

    public int betPerLineAmount;
    public int noOfLinesSelected;
    public int totalBetAmount;
    public int Total_Game_Chip;
    public int currentSpinWinningAmount;

    /// <summary>
    /// The spins an auto-spin run plays when AutoSpinCounter is 0 as it starts.
    /// </summary>
    public int noOfAutoSpin;
    public int AutoSpinCounter;
    public bool bonusinFreeSpin;

    /// <summary>
    /// Shows the win popups also on the RTP turns past Rand_Turn_No_Limit.
    /// </summary>
    public bool IsShowWinPopUp;

    public int Turn_No_CheckRTP;
    public int Rand_Turn_No_Limit;
    public int Target_RTP;
    public int Min_Target_RTP;
    public int TotalChipSpentInMS;
    public int TotalChipWonInMS;

    /// <summary>
    /// CkeckInPayTable of the table chosen for the current spin.
    /// </summary>
    internal Func<int, int, int> currentPayTable;
    Texture2D[] currentItemTextures;
    bool isSpinning;
    bool isAutoSpinOn;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
        TotalChipSpentInMS = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipSpentInMS);
        TotalChipWonInMS = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipWonInMS);
        Target_RTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.TargetRTP);
        Min_Target_RTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.MinTargetRTP);
        Turn_No_CheckRTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentTurnLimit);
        Rand_Turn_No_Limit = PlayerPrefs.GetInt(PlayerPrefsNameClass.MaxTurnLimit);
        totalBetAmount = betPerLineAmount * noOfLinesSelected;

        DashboardScript.instance.CurrentGameCount = 0;
        LastPriceLRP_ChangeScript.instance.Check_LastInAppLRP_Details();
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            Invoke("FunctionToGetRewardPoints", 2.2f);
        }
        GUIManager.instance.UpdateGUI();
    }

    void FunctionToGetRewardPoints()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetRewardPoints);
    }

    public void SpinButtonClicked()
    {
        if (isSpinning)
        {
            return;
        }
        if (!GameOperations.instance.isFreeSpinEnable)
        {
            totalBetAmount = betPerLineAmount * noOfLinesSelected;
            if (Total_Game_Chip < totalBetAmount)
            {
                isAutoSpinOn = false;
                AutoSpinCounter = 0;
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.LowChipPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
                return;
            }
            TakeBet();
        }

        isSpinning = true;
        currentSpinWinningAmount = 0;
        LineManager.instance.isBonusRoundEnable = false;
        LineManager.instance.ResetAllLines();
        GUIManager.instance.SetGuiButtonState(false);
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundFxManager.instance.spinSound.Play();
        }

        ChoosePayTable();
        ColumnManager.instance.FillColumns(currentItemTextures);
        GUIManager.instance.UpdateGUI();
        Invoke("OnReelsStopped", 2f);
    }

    void TakeBet()
    {
        Total_Game_Chip -= totalBetAmount;
        TotalChipSpentInMS += totalBetAmount;
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalChipSpentInMS, TotalChipSpentInMS);
        // Turns are counted only when the server has set a turn limit.
        if (Rand_Turn_No_Limit > 0)
        {
            Turn_No_CheckRTP++;
            PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentTurnLimit, Turn_No_CheckRTP);
        }

        APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.BetValue;
        DashboardScript.instance.CurrentBetVal = totalBetAmount;
        DashboardScript.instance.CurrentGameCount++;
        MS_Credit.Instance.FunctionForTempCreditMultiSlot(totalBetAmount, noOfLinesSelected);
        ChipsManagerScript.mChipManagerScript.Save(Total_Game_Chip);
        DashboardScript.instance.FunctionToShowChipsAfterAddBEt();
    }

    /// <summary>
    /// Past the turn limit the RTP in percent (won * 100 / spent) picks RTP_High below
    /// Min_Target_RTP, RTP_Medium below Target_RTP, and otherwise RTP_Low, which also restarts the
    /// turn count.
    /// </summary>
    void ChoosePayTable()
    {
        SlotItemsTexturesContainerSc textures = SlotItemsTexturesContainerSc.instance;
        if (Rand_Turn_No_Limit > 0 && Turn_No_CheckRTP > Rand_Turn_No_Limit)
        {
            long rtp = TotalChipSpentInMS > 0 ? (long)TotalChipWonInMS * 100 / TotalChipSpentInMS : 0;
            if (rtp < Min_Target_RTP)
            {
                currentPayTable = MultiLinePayTableRTP_High.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetRTP_High;
            }
            else if (rtp < Target_RTP)
            {
                currentPayTable = MultiLinePayTableRTP_Medium.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetRTP_Medium;
            }
            else
            {
                currentPayTable = MultiLinePayTableRTP_Low.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetRTP_Low;
                Turn_No_CheckRTP = 0;
                PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentTurnLimit, Turn_No_CheckRTP);
            }
            return;
        }

        switch (mEnumNormalWinningProbability)
        {
            case EnumNormalWinningProbability.Low:
                currentPayTable = MultilinePayTableLow.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetLow;
                break;
            case EnumNormalWinningProbability.Medium:
                currentPayTable = MultilinePayTableMedium.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetMedium;
                break;
            case EnumNormalWinningProbability.High:
                currentPayTable = MultilinePayTableHigh.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetHigh;
                break;
            case EnumNormalWinningProbability.VeryHigh:
                currentPayTable = MultilinePayTableVeryHigh.instance.CkeckInPayTable;
                currentItemTextures = textures.slotItemTexturesSetVeryHigh;
                break;
        }
    }

    void OnReelsStopped()
    {
        isSpinning = false;
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundFxManager.instance.spinSound.Stop();
        }

        LineManager.instance.SetLinesItems();
        LineManager.instance.TraceForCombinations();
        bool isBonus = false;
        for (int i = 0; i < noOfLinesSelected; i++)
        {
            LineItem line = LineManager.instance.lineItemScripts[i];
            currentSpinWinningAmount += line.winingMultiplyer * betPerLineAmount;
            if (line.bonusSlotItemCount >= 3)
            {
                isBonus = true;
            }
        }
        if (currentSpinWinningAmount > 0)
        {
            AddToChips(currentSpinWinningAmount);
        }
        GUIManager.instance.UpdateWiningAmount();
        GUIManager.instance.UpdateGUI();

        LineManager.instance.CheckForSpecialEffect();
        // In free spins LineManager keeps the bonus for later (bonusinFreeSpin).
        if (isBonus && !GameOperations.instance.isFreeSpinEnable)
        {
            PlayBonusRound();
        }
        GameOperations.instance.TraceForScatterItem();

        if (isAutoSpinOn)
        {
            CancelInvoke("AutoSpin");
            Invoke("AutoSpin", GetPopUpObject() != null ? 3f : (currentSpinWinningAmount > 0 ? 2f : 1f));
        }
    }

    /// <summary>
    /// The Casino and Egypt themes have a bonus scene, which GameEffects loads; the other themes
    /// play the pick-a-card round (GameOperations' bonusRoundPrefeb, with TersureScript) on the
    /// total bet. A bonus won in free spins is played when they end (GameOperations).
    /// </summary>
    internal void PlayBonusRound()
    {
        LineManager.instance.isBonusRoundEnable = true;
        if (Game.currentTheme == Themes.Casino || Game.currentTheme == Themes.Egypt)
        {
            GameEffects.instance.StartCoroutine("LoadBonusRound");
        }
        else
        {
            GameOperations.instance.StartBonusRound();
            TersureScript.instance.InitBet(totalBetAmount);
        }
    }

    void AddToChips(int winAmount)
    {
        Total_Game_Chip += winAmount;
        TotalChipWonInMS += winAmount;
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalChipWonInMS, TotalChipWonInMS);

        APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.ChipEarned;
        DashboardScript.instance.CurrentChipWonVal = winAmount;
        ChipsManagerScript.mChipManagerScript.Save(Total_Game_Chip);
        HeaderCanvasScript.instance.InitiateChipAnimation(winAmount);
        DashboardScript.instance.FunctionForShowChips();
    }

    /// <summary>
    /// Started by TersureScript.Correct after it set currentSpinWinningAmount to the multiplied
    /// prize: credits it, then removes the pick-a-card round and gives the controls back.
    /// </summary>
    internal IEnumerator HideTersurePannel()
    {
        if (currentSpinWinningAmount > 0)
        {
            AddToChips(currentSpinWinningAmount);
        }
        GUIManager.instance.UpdateGUI();
        yield return new WaitForSeconds(1f);
        LineManager.instance.isBonusRoundEnable = false;
        GUIManager.instance.OnSpinComplete();
        Destroy(TersureScript.instance.gameObject);
    }

    /// <summary>
    /// A win popup of GameEffects (its prefabs carry the tag "PopUp"), or null.
    /// </summary>
    internal GameObject GetPopUpObject()
    {
        return GameObject.FindGameObjectWithTag("PopUp");
    }

    /// <summary>
    /// Starts auto spin for AutoSpinCounter spins (noOfAutoSpin when 0), or stops it.
    /// </summary>
    public void FunctionForAutoSpin()
    {
        CancelInvoke("AutoSpin");
        if (isAutoSpinOn)
        {
            isAutoSpinOn = false;
            AutoSpinCounter = 0;
        }
        else
        {
            isAutoSpinOn = true;
            if (AutoSpinCounter == 0)
            {
                AutoSpinCounter = noOfAutoSpin;
            }
            AutoSpin();
        }
    }

    /// <summary>
    /// Waits while a spin, free spins or a bonus round run.
    /// </summary>
    void AutoSpin()
    {
        if (AutoSpinCounter <= 0)
        {
            isAutoSpinOn = false;
            return;
        }
        if (isSpinning || GameOperations.instance.isFreeSpinEnable || LineManager.instance.isBonusRoundEnable)
        {
            Invoke("AutoSpin", 1f);
            return;
        }
        AutoSpinCounter--;
        SpinButtonClicked();
    }
}
