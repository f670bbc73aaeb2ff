/*
 * Runs the payline side of each spin over the first noOfLinesSelected entries of lineItemScripts.
 * It loads each line's items, has each line trace its combinations, then picks one celebration
 * from the spin totals. CheckForSpecialEffect tests bonus, jackpot, super big win, big win and
 * five-of-a-kind in that fixed order, and shows only the first one that matches. If none match but
 * the spin won anything, it falls back to a 2x–5x effect. Other scripts reach it through the
 * static instance set in Awake.
 */
using UnityEngine;

public class LineManager : MonoBehaviour 
{
    public static LineManager instance;
    internal bool isBonusRoundEnable;
     public LineItem[] lineItemScripts;

    private void Awake()
    {
        instance = this;
    }

    void Start () 
    {
		for(int i = 0 ; i < lineItemScripts.Length;i++)
        {
            for(int j=0 ; j < lineItemScripts[i].lineGfx.transform.childCount;j++)
            {
                // Line i takes colour i, so lineColors needs at least as many entries as
                // lineItemScripts. Reading material gives each renderer its own copy, so tinting
                // one line leaves the others that shared its material unchanged.
                lineItemScripts[i].lineGfx.transform.GetChild(j).GetComponent<Renderer>().material.SetColor ( "_TintColor", LineColors.instance.lineColors[i] );

            }
        }
    }


    internal void SetLinesItems()
    {
        // noOfLinesSelected must not exceed lineItemScripts.Length; lines past that count are not
        // touched here.
        for (int i =0; i < SlotManager.instance.noOfLinesSelected; i++)
        {
            lineItemScripts[i].SetCurrentLineItems();
            lineItemScripts[i].lineNumberIndex = i;
        }
    }
   
    internal void TraceForCombinations()
    {
        for (int i = 0; i < SlotManager.instance.noOfLinesSelected; i++)
        {
            // Each LineItem keeps its own results; the later checks read winingMultiplyer, count
            // and bonusSlotItemCount from it.
            lineItemScripts[i].TraceForCombinations();
        }
    }

    internal void CheckForSpecialEffect()
    {
        

        Debug.Log("CheckForSpecialEffect called");
        Debug.Log("Turn_No_CheckRTP " + SlotManager.instance.Turn_No_CheckRTP + "Rand_Turn_No_Limit " + SlotManager.instance.Rand_Turn_No_Limit);

        // The order sets priority: once a check succeeds, the later checks are skipped, so a spin
        // that is both a bonus and a big win shows only the bonus effect.
        if (CheckForBonusWin())
        {
            GameEffects.instance.ShowBonusPopupEffect();
        }
        else if (CheckForJackPot())
        {
            GameEffects.instance.ShowJeckPotEffect();
        }
        else if (CheckForSuperBigWin())
        {
            GameEffects.instance.ShowSuperBigWinEffect();
        }
        else if (CheckForBigWin())
        {
            GameEffects.instance.ShowBigWinEffect();
        }
        else if (CheckForSpacialWin())
        {
            GameEffects.instance.ShowSpacialWinEffect();
        }

        else if (SlotManager.instance.currentSpinWinningAmount > 0)
        {
            _CheckForWin_NX();
        }
        else if (SlotManager.instance.currentSpinWinningAmount > 0)
        {
            Invoke("SetControlEnable", 2f);		
        }
    }

    /// <summary>
    /// This is called by name through Invoke, so renaming it breaks that call without a compile
    /// error.
    /// </summary>
    private void SetControlEnable()
    {
        GUIManager.instance.OnSpinComplete();
    }

    bool CheckForJackPot()
    {
        bool isJPwin = false;
		for(int i=0;i<SlotManager.instance.noOfLinesSelected;i++)
		{
            if (lineItemScripts[i].winingMultiplyer >= 250)
			{
				isJPwin = true;
				break;
			}
		}
        isJPwin = false;
        // The jackpot is decided from the spin total alone, which must be at least ten times the
        // total bet and also above 20000. With a total bet of 1000, a 15000 win passes the ratio
        // but fails the floor.
        int totalBetAmount = SlotManager.instance.totalBetAmount;
        if (SlotManager.instance.currentSpinWinningAmount >= totalBetAmount * 10 && SlotManager.instance.currentSpinWinningAmount >20000)
        {
            isJPwin = true;
        }
        return isJPwin;
    }
    bool CheckForSuperBigWin()
    {
        bool isSBwin = false;
		for(int i=0;i<SlotManager.instance.noOfLinesSelected;i++)
		{
			if (lineItemScripts[i].winingMultiplyer >= 150 && lineItemScripts[i].winingMultiplyer < 250)
			{
                isSBwin = true;
                break;
            }
		}
        isSBwin = false;
        int totalBetAmount = SlotManager.instance.totalBetAmount;

        // A super big win needs eight times the total bet and more than 15000. A 16000 win on a
        // 2500 bet is 6.4 times, so it fails here and falls through to the big-win check, which it
        // meets.
        if (SlotManager.instance.currentSpinWinningAmount >= totalBetAmount * 8 && SlotManager.instance.currentSpinWinningAmount > 15000)
        {
            isSBwin = true;
        }
        return isSBwin;
    }
    bool CheckForBigWin()
    {
        bool bigWin = false;
        for (int i = 0; i < SlotManager.instance.noOfLinesSelected; i++)
        {
            if (lineItemScripts[i].winingMultiplyer >= 50 && lineItemScripts[i].winingMultiplyer < 150)
            {
                bigWin = true;
                break;
            }
        }
        bigWin = false;
        int totalBetAmount = SlotManager.instance.totalBetAmount;
        // A big win needs six times the total bet and more than 10000. On a total bet of 100, even
        // a 5000 win (50 times) fails the floor.
        if (SlotManager.instance.currentSpinWinningAmount >= totalBetAmount*6 && SlotManager.instance.currentSpinWinningAmount >10000)
        {
            bigWin = true;
        }
        return bigWin;
    }

    bool CheckForSpacialWin()
    {
        bool isspacialWin = false;
        for (int i = 0; i < SlotManager.instance.noOfLinesSelected; i++)
        {
            // The first line with a count of exactly 5 ends the search.
            if (lineItemScripts[i].count == 5)
            {
                isspacialWin = true;
                break;
            }
        }
        return isspacialWin;
    }
   
    bool CheckForBonusWin()
    {
        bool isBonus = false;
        for (int i = 0; i < SlotManager.instance.noOfLinesSelected; i++)
        {
            // Three or more bonus items on one line count. During free spins this sets
            // bonusinFreeSpin and returns false, so the other checks still run.
            if (lineItemScripts[i].bonusSlotItemCount >= 3)
            {
                if (!GameOperations.instance.isFreeSpinEnable)
                {
                    isBonus = true;
                }
                else
                {
                    SlotManager.instance.bonusinFreeSpin = true;
                }
                break;
            }

        }
        return isBonus;
    }

    void _CheckForWin_NX()
    {
        // The tiers are tested from the highest down, and the first one met wins: 350 on a bet of
        // 100 is 3.5 times and shows 3x. Below twice the bet, only the win sound plays, and only
        // when the SFX pref is 1.
        if (SlotManager.instance.currentSpinWinningAmount >= (SlotManager.instance.totalBetAmount * 5))
        {
            GameEffects.instance.Show_5X_Win();
        }
        else if (SlotManager.instance.currentSpinWinningAmount >= (SlotManager.instance.totalBetAmount * 4))
        {
            GameEffects.instance.Show_4X_Win();
        }
        else if (SlotManager.instance.currentSpinWinningAmount >= (SlotManager.instance.totalBetAmount * 3))
        {
            GameEffects.instance.Show_3X_Win();
        }
        else if (SlotManager.instance.currentSpinWinningAmount >= (SlotManager.instance.totalBetAmount * 2) && SlotManager.instance.currentSpinWinningAmount < (SlotManager.instance.totalBetAmount * 3))
        {
            GameEffects.instance.Show_2X_Win();
        }
		else if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs)==1)
		{
			SoundFxManager.instance.WinSound.Play();
		}
    }
    internal void ResetAllLines()
	{
		for(int i=0;i<SlotManager.instance.noOfLinesSelected;i++)
		{
            lineItemScripts[i].Reset();
		}
	}
	internal void ShowEabledLine(bool enable)
	{
		for(int i=0;i<SlotManager.instance.noOfLinesSelected;i++)
		{
            lineItemScripts[i].EnableLine(enable);
		}
	}
}
