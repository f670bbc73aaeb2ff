/*
 * The multi-line slot (spin, free spins and auto spin, bonus rounds, win probability
 * and RTP) and the rules they rest on: lines traced with wilds, multipliers by count,
 * free spins by scatter count and level, the bet taken and the win paid. The reels are filled at
 * random as a spin starts, so a test sets where they stop before they do (two seconds later).
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SlotTests
{
    // A guest holding these chips clicks the theme button (1 Casino, 2 Farm, 3 Egypt) in the classic
    // menu and plays the multi-line slot: 20 lines of 50, a total bet of 1000.
    static void Slot(int chips, int themeButton = 2)
    {
        Play.Start();
        Play.Do("wait 2");
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, chips);
        Play.Do("call LoginScene.Guest", "wait 1", "call ThemeButtonScript#" + themeButton + ".OnThemeButtonClicked", "wait 3");
    }

    // Runs the command, waits for the next spin to fill the reels and sets where they stop: one
    // string a row (top to bottom), one digit a reel; 0 wild, 1 scatter, 2 bonus, 3 to 9 others.
    static void Spin(string command, string top, string middle, string bottom)
    {
        Renderer corner = ColumnManager.instance.GetSlotItemAt(0, 0).GetComponent<Renderer>();
        corner.material.mainTexture = null;
        Play.Do(command);
        for (int i = 0; i < 2000 && corner.material.mainTexture == null; i++) Engine.Frame();
        string[] rows = { top, middle, bottom };
        for (int r = 0; r < 3; r++)
            for (int c = 0; c < 5; c++)
            {
                SlotItem cell = ColumnManager.instance.GetSlotItemAt(c, r);
                cell.animationIndex = rows[r][c] - '0';
                cell.itemType = cell.animationIndex < 3 ? ColumnManager.instance.slotItemTypes[cell.animationIndex] : SlotItemType.Normal;
            }
    }

    const string Click = "call SlotManager.SpinButtonClicked", Next = "wait 0";
    const string Top = "46787", Middle = "47356", Bottom = "59489"; // rows that win nothing

    static int Chips => PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips);

    static bool SpinUsable => Play.Find("spinButton").GetComponent<Button>().interactable;

    static string FreeSpinsLeft => Play.Find("No Of Spin").GetComponent<TextMesh>().text;

    [Fact]
    public void SpinTakesTheBetPaysTheLinesShowsTheWinAndGivesTheControlsBack()
    {
        Slot(100000);
        Spin(Click, Top, "33330", Bottom);
        Assert.Equal(99000, Chips);
        Assert.False(SpinUsable);
        Play.Do("wait 2");
        // Five of symbol 3 (the wild completes them) on the middle line: 100 x 50.
        Assert.Equal(104000, Chips);
        Assert.Equal("5,000", Play.Text("winText"));
        Assert.Equal("104,000", Play.Text("totalChipText"));
        Assert.NotNull(Play.Find("SpacialWin(Clone)"));
        Play.Do("wait 3");
        Assert.True(SpinUsable);
    }

    [Fact]
    public void LinesCountFromTheLeftWithWildsAndPayByTheirCount()
    {
        Slot(100000);
        Spin(Click, Top, "03335", Bottom);
        Play.Do("wait 3");
        // A leading wild and three of symbol 3: four, 30 x 50.
        Assert.Equal(100000 - 1000 + 1500, Chips);
        Spin(Click, Top, "33435", Bottom);
        Play.Do("wait 3");
        // Two of a kind pay nothing.
        Assert.Equal(99500, Chips);
        Spin(Click, Top, "33395", Bottom);
        Play.Do("wait 3");
        Assert.Equal(99500 - 1000 + 400, Chips);
    }

    [Fact]
    public void TooFewChipsForTheBetShowTheLowChipPanelAndNoSpin()
    {
        Slot(999);
        Play.Do(Click, "wait 3");
        Assert.True(Play.Find("LowChipPanel").activeInHierarchy);
        Assert.Equal(999, Chips);
        Assert.True(SpinUsable);
    }

    [Fact]
    public void ThreeScattersGiveFreeSpinsThatRunThemselvesAndThenAutoSpinGoesOn()
    {
        Slot(100000);
        // Auto spin (10 spins): the first one stops on three scatters, five free spins at Low.
        Spin("call SlotManager.FunctionForAutoSpin", "16114", "47958", "58463");
        Assert.Equal(99000, Chips);
        for (int left = 4; left >= 0; left--)
        {
            Spin(Next, Top, Middle, Bottom);
            Assert.Equal(left.ToString(), FreeSpinsLeft);
        }
        Assert.Equal(99000, Chips);
        Spin(Next, Top, Middle, Bottom);
        Assert.Equal(98000, Chips);
        Assert.Equal(8, SlotManager.instance.AutoSpinCounter);
        Play.Do("call SlotManager.FunctionForAutoSpin", "wait 5");
        Assert.Equal(98000, Chips);
        Assert.True(SpinUsable);
        Assert.Null(Play.Find("FreeSpinIndication(Clone)"));

        // Free spins won by hand later end without an auto spin.
        Spin(Click, "16114", "47958", "58463");
        for (int left = 4; left >= 0; left--) Spin(Next, Top, Middle, Bottom);
        Play.Do("wait 8");
        Assert.Equal(97000, Chips);
        Assert.True(SpinUsable);
    }

    [Fact]
    public void ABonusInFreeSpinsOpensItsRoundWhenTheyEnd()
    {
        Slot(100000);
        Spin(Click, "16114", "47958", "58463");
        Spin(Next, Top, "22234", Bottom);
        for (int left = 3; left >= 0; left--) Spin(Next, Top, Middle, Bottom);
        Assert.Null(Play.Find("BonusRound(Clone)"));
        Play.Do("wait 8");
        Assert.NotNull(Play.Find("BonusRound(Clone)"));
    }

    [Fact]
    public void ScattersWithABonusRoundGiveNoFreeSpinsAndAutoSpinGoesOnAfterTheRound()
    {
        Slot(100000);
        Spin("call SlotManager.FunctionForAutoSpin", "16114", "22234", Bottom);
        Play.Do("wait 2.1");
        Assert.Null(Play.Find("HighlightBox(Clone)"));
        TersureScript.instance._Game.mRewards.RemoveAll(r => r.multiPlexer != 3);
        Play.Do("call MiniGame.Play", "wait 3");
        Spin(Next, Top, Middle, Bottom);
        Assert.Equal(8, SlotManager.instance.AutoSpinCounter);
        Assert.Null(Play.Find("FreeSpinIndication(Clone)"));
    }

    [Fact]
    public void FreeSpinsNeedThreeScattersAndCountByScattersAndLevel()
    {
        Slot(100000);
        Spin(Click, "16714", Middle, Bottom);
        Play.Do("wait 8");
        Assert.Null(Play.Find("FreeSpinIndication(Clone)"));
        Assert.True(SpinUsable);
        SlotManager.instance.mEnumNormalWinningProbability = SlotManager.EnumNormalWinningProbability.High;
        Spin(Click, "16114", "47951", Bottom);
        Play.Do("wait 6");
        Assert.Equal("15", FreeSpinsLeft);
    }

    [Fact]
    public void TheServerSetsTheWinLevelAndKeepsTheSpentAndWonChips()
    {
        Play.Start();
        UnityEngine.Purchasing.StoreController.PayForTests = true;
        Play.Do("wait 2", "type _EmailLoginInput demo@example.com", "type _PasswordLoginInput demo1234", "call PopUpManagerScript.LogIn", "wait 2",
            "call SolteTroInAppScript.BuyChipBundlePackSix", "wait 2", "call DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "wait 4");
        // The last purchase's chips set the level the server sends.
        Assert.Equal(SlotManager.EnumNormalWinningProbability.High, SlotManager.instance.mEnumNormalWinningProbability);
        Spin(Click, Top, "33395", Bottom);
        Play.Do("wait 3", "call Multislot_Bottom_Canvas_Script.FunctionForHomeBtnEvent", "wait 2", "call DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "wait 4");
        // Leaving reported the spent and won chips; the server's answer on return sets its target.
        Assert.Equal(1000, SlotManager.instance.TotalChipSpentInMS);
        Assert.Equal(400, SlotManager.instance.TotalChipWonInMS);
        Assert.Equal(92, SlotManager.instance.Target_RTP);
    }

    [Fact]
    public void PastTheTurnLimitTheRtpTablesSteerTowardsTheTarget()
    {
        Slot(100000);
        SlotManager slot = SlotManager.instance;
        slot.Rand_Turn_No_Limit = 1;
        slot.Min_Target_RTP = 50;
        slot.Target_RTP = 92;
        Spin(Click, Top, "33333", Bottom);
        Play.Do("wait 3");
        // Within the limit the level's table: five of symbol 3 pay 100 x 50.
        Assert.Equal(104000, Chips);
        Spin(Click, Top, "33333", Bottom);
        Play.Do("wait 3");
        // 5000 won of 1000 spent is above the target: the low RTP table pays 5, the count restarts.
        Assert.Equal(104000 - 1000 + 250, Chips);
        Assert.Equal(0, slot.Turn_No_CheckRTP);
        slot.TotalChipWonInMS = 0;
        slot.Turn_No_CheckRTP = 1;
        Spin(Click, Top, "33333", Bottom);
        Play.Do("wait 3");
        // Below the minimum the high RTP table pays 20.
        Assert.Equal(103250 - 1000 + 1000, Chips);
    }

    [Fact]
    public void BonusSymbolsOpenTheEgyptRoundWhereRiskAndTakePayTheShownPrize()
    {
        Slot(100000, 3);
        Spin(Click, Top, "22234", Bottom);
        Play.Do("wait 5");
        Assert.Equal("EgyptBonusGame", Play.Scene);
        int coins = Game.noOfCoinsLeft;
        Play.Do("call EgiptBonusController.FadeIn", "call EgiptBonusController.Take", "call EgiptBonusController.Risk", "wait 3");
        Assert.Equal("You have 2 chances left!", Play.Text("ChancesLeftText"));
        Assert.Equal("EgyptBonusGame", Play.Scene);
        EgiptBonusController round = Play.Find("EgyptBonusGame").GetComponent<EgiptBonusController>();
        string shown = string.Concat(round.numbers.Where(n => n.activeSelf).Reverse().Select(n => n.GetComponent<MeshRenderer>().material.mainTexture.name.Substring(5)));
        // The bet per line of 50 sets the prizes between 250 and 5000.
        Assert.InRange(int.Parse(shown), 250, 4999);
        Play.Do("call EgiptBonusController.Take", "wait 1");
        Assert.Equal(coins + int.Parse(shown), Game.noOfCoinsLeft);
        Assert.Equal("Game Play", Play.Scene);
    }

    [Fact]
    public void ThePrizeWheelPaysTheSegmentItStopsOn()
    {
        Slot(100000, 1);
        Spin(Click, Top, "22234", Bottom);
        Play.Do("wait 5");
        CasinoBonusGame wheel = Play.Find("CasinoBonusGame").GetComponent<CasinoBonusGame>();
        int coins = Game.noOfCoinsLeft;
        Play.Do("call CasinoBonusGame.SpinTheWheel");
        while (!wheel.spun) Engine.Frame();
        Play.Do("call CasinoBonusGame.SpinTheWheel");
        Assert.False(wheel.spinning); // it turns once
        Play.Do("call CasinoBonusGame.OnTriggerEnter 1700", "wait 1");
        Assert.Equal(coins + 1700, Game.noOfCoinsLeft);
        Assert.Equal("1700", Play.Text("bonuswinsText"));
        Play.Do("call CasinoBonusGame.Continue", "wait 1");
        Assert.Equal("Game Play", Play.Scene);
    }

    [Fact]
    public void ACardMultipliesTheTotalBetIntoTheChipsAndAZeroCardPaysNothing()
    {
        Slot(100000);
        Spin(Click, Top, "22234", Bottom);
        Play.Do("wait 2.1");
        // Three bonus symbols also pay their line: 10 x 50.
        Assert.Equal(99500, Chips);
        TersureScript.instance._Game.mRewards.RemoveAll(r => r.multiPlexer != 3);
        Play.Do("call MiniGame.Play", "wait 4");
        Assert.Equal(99500 + 3000, Chips);
        Assert.Null(Play.Find("BonusRound(Clone)"));
        Assert.True(SpinUsable);

        Spin(Click, Top, "22234", Bottom);
        Play.Do("wait 2.1");
        TersureScript.instance._Game.mRewards.RemoveAll(r => r.multiPlexer != 0);
        Play.Do("call MiniGame.Play", "wait 4");
        Assert.Equal(102500 - 1000 + 500, Chips);
        Assert.Null(Play.Find("BonusRound(Clone)"));

        // The wheel version (nothing in the slot opens it) multiplies its prize into the coins.
        GameObject wheel = Play.Find("WheelBonusRound");
        wheel.SetActive(true);
        wheel.GetComponent<WheelTeasure>()._Game.mRewards.RemoveAll(r => r.multiPlexer != 4);
        int coins = Game.noOfCoinsLeft;
        Play.Do("call WheelTeasure.InitBet 1000", "call MiniGame.Play", "wait 1", "call WheelTeasure.Correct", "wait 3");
        Assert.Equal(coins + 4000, Game.noOfCoinsLeft);
        Assert.Equal("4,000", Play.Text("winText"));
    }
}
