/*
 * The loyalty meter, the bonuses (daily wheel, five-day reward, Facebook share, invites) and the
 * chip store (offers, purchases), with the rules they rest on: loyalty
 * tiers, 24-hour windows, the five-day cycle, the daily offer's duration and pending purchases.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class BonusTests
{
    /// <summary>
    /// Reads the chip balance from PlayerPrefs, so asserts through it check what was saved rather
    /// than what a label shows.
    /// </summary>
    static int Chips => PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips);

    /// <summary>
    /// The tests tell the share bonus state apart by this name, "DailyBonusFBShareButtonSprite"
    /// when it is offered and "DailyWithoutBonusFBShareButtonSprite" when it is not.
    /// </summary>
    static string ShareSprite => Play.Find("BonusCollectShareFB_Button").GetComponent<Image>().sprite.name;

    [Fact]
    public void BetsFillTheLoyaltyMeterAndItsStarAddsAHundredCredits()
    {
        Play.Start();
        Play.Do(AccountTests.DemoLogIn);
        Play.Do("call DashBoardManagerSc.FunctionForDashboardStartActivity", "wait 3", "call DashBoardManagerSc.Play_Slot_Button_Clikc", "wait 1");
        // Ten bets of 10,000 each go through the temporary credit store, and the six-second wait
        // gives the meter time to fill and show its star.
        for (int i = 0; i < 10; i++) Play.Do("call StraitSlotCreditCalculationScript.FunctionForTempCreditStore 10000");
        Play.Do("wait 6");
        Assert.True(Play.Find("StarAnimImage").activeSelf);
        Play.Do("call StarAnimationScript.StarAnimationFinished", "wait 3");
        // The demo account starts at 5,000 credits (a 1,200-point merch order leaves 3,800), so
        // 5,100 is that balance plus the star's hundred.
        Assert.Equal("5,100", Play.Text("TotalCreditsText"));
        Assert.Equal(0f, PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
        // Logging in again must read 5,100 back from PlayerPrefs, so the award was saved and not
        // only displayed.
        Play.Do(AccountTests.DemoLogIn);
        Assert.Equal(5100, PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit));
    }

    [Fact]
    public void LoyaltyRatesFollowTheTierOfTheLastChipPurchase()
    {
        Play.Start();
        Play.Do(AccountTests.DemoLogIn);
        // Play.Start resets PayForTests to false, so it has to be set after Start or the purchase
        // fails.
        StoreController.PayForTests = true;
        Play.Do("call SolteTroInAppScript.BuyChipBundlePackThree", "wait 1", "call LastPriceLRP_ChangeScript.Check_LastInAppLRP_Details", "wait 2");
        Assert.Equal(0.00455f, PlayerPrefs.GetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl));
        Assert.Equal(180, TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit);
    }

    [Fact]
    public void TheDailyWheelPaysOnceAndStartsTheCountdown()
    {
        Play.Start();
        Play.Do(AccountTests.DemoLogIn);
        Play.Do("call DashBoardManagerSc.FreeBonusGameButton", "wait 1");
        Assert.True(Play.Find("DailyRewardsGamePanel").activeSelf);
        // Triggering the wheel's 7000Text segment directly fixes the win, so the result is not
        // random; the nine-second wait lets the spin finish.
        Play.Do("call SpinValue.CallSpinCoroutine", "call SpinValue.OnTriggerEnter2D 7000Text", "wait 9");
        Assert.Equal("7000", Play.Text("WinPopUpText"));
        Play.Do("call BonusGameCheckScript.Collect_Hourly_Bonus", "wait 2");
        // 257,000 is the demo account's 250,000 starting chips plus the 7,000 won.
        Assert.Equal("257,000", Play.Text("TotalChipsText"));
        // Only the prefix is matched because a few seconds come off the 24-hour countdown during
        // the wait.
        Assert.StartsWith("23:59:5", Play.Text("CounterShowLabel"));
        Play.Do(AccountTests.DemoLogIn);
        Assert.Equal(257000, Chips);
        Play.Do("call DashBoardManagerSc.FreeBonusGameButton", "wait 1");
        // After the re-login the wheel button opens the collect popup, so the countdown state
        // outlives the log-in.
        Assert.True(Play.Find("DailyRewardCollectPopUp").activeSelf);
    }

    [Fact]
    public void BonusAndShareWaitTwentyFourHoursAcrossMidnight()
    {
        Play.Start();
        DashboardScript lobby = DashboardScript.instance;
        // The wheel and the share bonus both use dd/MM/yyyy strings; the last grab is dated
        // yesterday and the current time today, so the span crosses midnight.
        lobby.LastPlayedDate = lobby.LastFBShareBonusDate = DateTime.Now.AddDays(-1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        lobby.CurrentBonusDate = lobby.CurrentFBShareBonusDate = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        lobby.CurrentBonusHours = lobby.CurrentFBShareBonusHours = 10;
        // Yesterday 20:00 to today 10:00 is 14 hours, which leaves 10 of the 24; the label reads
        // 09:59:5x because seconds pass before it is read.
        lobby.LastPlayedHours = lobby.LastFBShareBonusHours = 20;
        Play.Do("call BonusGameCheckScript.FunctionToCallBonusPanelCheck", "call LastGrabedFB_ShareBonusScript.FunctionToCheckFB_ShareBonusGiveTime");
        Assert.StartsWith("09:59:5", Play.Text("CounterShowLabel"));
        Assert.Equal("DailyWithoutBonusFBShareButtonSprite", ShareSprite);

        // Yesterday 10:00 to today 10:00 is exactly 24 hours, so the wheel opens and the share
        // bonus is offered again.
        lobby.LastPlayedHours = lobby.LastFBShareBonusHours = 10;
        Play.Do("call BonusGameCheckScript.FunctionToCallBonusPanelCheck", "call LastGrabedFB_ShareBonusScript.FunctionToCheckFB_ShareBonusGiveTime");
        Assert.True(Play.Find("DailyRewardsGamePanel").activeSelf);
        Assert.Equal("DailyBonusFBShareButtonSprite", ShareSprite);

        // A countdown that runs out checks again and goes on with the new one: 12 hours now.
        lobby.LastPlayedDate = lobby.CurrentBonusDate;
        // Last played at 00:00:00 and now at 23:59:59 leaves one second on the countdown.
        lobby.LastPlayedHours = lobby.LastPlayedMinutes = lobby.LastPlayedSeconds = 0;
        lobby.CurrentBonusHours = 23;
        lobby.CurrentBonusMinutes = lobby.CurrentBonusSeconds = 59;
        Play.Do("call BonusGameCheckScript.FunctionToCallBonusPanelCheck");
        // The time changes before that second runs out, so the recheck sees 12 hours elapsed and
        // shows 11:59:5x.
        lobby.CurrentBonusHours = 12;
        lobby.CurrentBonusMinutes = lobby.CurrentBonusSeconds = 0;
        Play.Do("wait 3");
        Assert.StartsWith("11:59:5", Play.Text("CounterShowLabel"));
    }

    [Fact]
    public void TheDailyRewardShowsTodaysChips()
    {
        Play.Start();
        PlayerPrefs.SetString(PlayerPrefsNameClass.DailyRewardLastDate, ""); // none stored yet: today
        Play.Do("call DailyRewardLogicScript.FunctionTocheckLastPlayedBonus");
        string chips = Play.Text("DayOneChipsText");
        Assert.Equal("TOTAL DAILY BONUS: " + chips, Play.Text("DailyEarnedChipsCountText"));
        // The day-one amount varies, so only its range of 250 to 4,000 is checked.
        Assert.InRange(int.Parse(chips), 250, 4000);
        Assert.Equal("?", Play.Text("DaySecondChipsText"));
    }

    [Fact]
    public void TheDailyRewardCycleWrapsEveryFiveDays()
    {
        Play.Start();
        // The cycle day is the days since the last reward mod 5, plus one: 4 gives the fifth, 5
        // wraps to the first, and 12 (12 mod 5 = 2) gives the third.
        foreach ((int days, string day) in new[] { (4, "DayFifth"), (5, "DayOne"), (12, "DayThird") })
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.DailyRewardLastDate, Convert.ToString(DateTime.Now.AddDays(-days), CultureInfo.InvariantCulture));
            Play.Do("call DailyRewardLogicScript.FunctionTocheckLastPlayedBonus");
            string chips = Play.Text(day + "ChipsText");
            Assert.NotEqual("?", chips);
            // The current day's panel is marked by a 1.4 scale on x.
            Assert.Equal(1.4f, Play.Find(day + "CollectPanel").GetComponent<RectTransform>().localScale.x);
            // A second check must show the same amount, so the reward is not drawn again on each
            // check.
            Play.Do("call DailyRewardLogicScript.FunctionTocheckLastPlayedBonus");
            Assert.Equal(chips, Play.Text(day + "ChipsText"));
        }
    }

    [Fact]
    public void TheFacebookShareBonusPaysOnceADay()
    {
        Play.Start();
        Play.Do(AccountTests.DemoLogIn);
        Play.Do("call DashBoardManagerSc.FreeBonusGameButton", "wait 1");
        Assert.Equal("DailyBonusFBShareButtonSprite", ShareSprite);
        Play.Do("call LastGrabedFB_ShareBonusScript.FunctionToSetDailyShareBonusTime", "wait 1");
        // 260,000 is the 250,000 starting chips plus the 10,000 share bonus.
        Assert.Equal(260000, Chips);
        Play.Do("call DashBoardManagerSc.FreeBonusGameButton", "wait 1");
        // The sprite switches to the no-bonus one, so the share pays once in its window.
        Assert.Equal("DailyWithoutBonusFBShareButtonSprite", ShareSprite);
    }

    [Fact]
    public void InvitingFriendsNeedsFacebookAndPaysTenThousandChips()
    {
        Play.Start();
        // Without a Facebook log-in the invite button opens the connect popup.
        Play.Do("call DashboardScript.Dashboard_InviteFriends_Button_Click");
        Assert.True(Play.Find("ConnectViaFB_PopUp").activeSelf);
        Play.Do("call DemoFB.LogInClick", "wait 2", "call DashboardScript.Dashboard_InviteFriends_Button_Click", "wait 2");
        Assert.Equal(" Thanks for Inviting Friends! You’ve earned bonus chips! ", Play.Text("WarningText"));
        Assert.Equal("10,000", Play.Text("TotalChipsText"));
    }

    [Fact]
    public void TheChipStoreAndTheDailyOfferShowThePackagesOnOffer()
    {
        Play.Start();
        Play.Do(AccountTests.DemoLogIn);
        Play.Do("call DashboardScript.Dashboard_BuyChips_Button_Click", "wait 1");
        Assert.True(Play.Find("ChipStorePanel").activeSelf);
        // During the sale package three is sold through its offer button with its normal button
        // hidden, while package five keeps its normal one.
        Assert.True(Play.Find("Sale_Sprite").activeSelf);
        Assert.True(Play.Find("OfferPackageThreeBuyButton").activeSelf);
        Assert.False(Play.Find("PackageThreeBuyButton").activeSelf);
        Assert.True(Play.Find("PackageFifthBuyButton").activeSelf);

        Play.Do("call APIManager.SetEnumForAPICalling GetRewardPoints", "wait 4");
        Assert.True(Play.Find("DailyChipsOffferPanel").activeSelf);
        Assert.True(Play.Find("DailyChipPackageThreeBuyButton").activeSelf);
        // Once the offer is marked seen, repeating the call after visiting settings no longer
        // opens the panel.
        Play.Do("call APIManager.FunctionToSetUserLastOfferSeen", "call DashboardScript.Dashboard_Settings_Button_Click",
            "call APIManager.SetEnumForAPICalling GetRewardPoints", "wait 4");
        Assert.False(Play.Find("DailyChipsOffferPanel").activeSelf);
    }

    [Fact]
    public void BuyingChipsFailsUnpaidAndAddsTheBundlePaid()
    {
        Play.Start();
        Play.Do(AccountTests.DemoLogIn);
        Play.Do("call SolteTroInAppScript.BuyChipBundlePackFour", "wait 1");
        // The first attempt fails because PayForTests is still false from Play.Start; the warning
        // text must match exactly, spaces included.
        Assert.Equal(" Purchase Failed! Please Try Again. ", Play.Text("WarningText"));
        StoreController.PayForTests = true;
        Play.Do("call SolteTroInAppScript.BuyChipBundlePackFour", "wait 2");
        Assert.True(Play.Find("ChipPurchaseSuccessPanel").activeSelf);
        // 850,000 is 250,000 plus the 600,000 of pack four.
        Assert.Equal("850,000", Play.Text("TotalChipsText"));
        Play.Do(AccountTests.DemoLogIn);
        Assert.Equal(850000, Chips);
    }

    [Fact]
    public void AGuestsPurchaseIsAddedAtTheLogIn()
    {
        Play.Start();
        StoreController.PayForTests = true;
        Play.Do("call SolteTroInAppScript.BuyChipBundlePackOne", "wait 1");
        // A guest's purchase does not reach the chip balance at once.
        Assert.Equal(0, Chips);
        Play.Do(AccountTests.DemoLogIn);
        // After the log-in the balance is 50,000 over the demo's 250,000, and the pending count is
        // back to zero so it cannot be added twice.
        Assert.Equal(300000, Chips);
        Assert.Equal(0, PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased));
    }

    [Fact]
    public void APendingPurchaseGivesUpAfterAMinute()
    {
        Play.Start();
        // After 59 seconds there is no warning yet, and after 61 there is, so the time-out falls
        // between the two.
        Play.Do("call ProcessingPurchaseSc.FunctionToInitializepurchase true", "wait 59");
        Assert.False(Play.Find("WarningPopUp").activeSelf);
        Play.Do("wait 2");
        Assert.Equal("Check Your Internet Connectivity!", Play.Text("WarningText"));
    }
}
