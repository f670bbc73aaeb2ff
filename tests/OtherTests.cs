/*
 * The table menus and home, sweepstakes, listen, the asset bundle check and the ad wrappers.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OtherTests
{
    [Fact]
    public void TableSideMenusSlideOpenShowSettingsAndGoHome()
    {
        Play.Start();
        Play.Do("wait 2", "call DashBoardManagerSc.Play_BlackJack_Button_Clikc", "wait 2",
            "call BlackJackBottomSliderScript.BlackJack_Expanding_LeftSide_Button_Click", "wait 2");
        // Opened, the left menu sits between -1 and 0 in world x and its button shows the expanded
        // sprite.
        Assert.InRange(Play.Find("LeftSideMenuPanel").transform.position.x, -1f, 0f);
        Assert.Equal("LeftExpandedImage", Play.Find("LeftExpandBtn").GetComponent<Image>().sprite.name);
        Play.Do("call BlackJackBottomSliderScript.BlackJack_Settings_Button_Click");
        Assert.True(Play.Find("SettingsPanel").activeInHierarchy);
        // Home leaves the table for the dashboard scene.
        Play.Do("call BlackJackBottomSliderScript.FunctionForHomeBtnEvent", "wait 1");
        Assert.Equal("DashBoard_Scene", Play.Scene);

        Play.Do("call DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "wait 3");
        // In the multi slot the menu starts collapsed at local x -75 and slides to 0 when
        // expanded, within one unit.
        Assert.Equal(-75f, Play.Find("LeftSideMenuPanel").transform.localPosition.x, 1f);
        Play.Do("call Multislot_Bottom_Canvas_Script.MultiSlot_Expanding_LeftSide_Button_Click", "wait 2");
        Assert.Equal(0f, Play.Find("LeftSideMenuPanel").transform.localPosition.x, 1f);
        Play.Do("call Multislot_Bottom_Canvas_Script.FunctionForHomeBtnEvent", "wait 1");
        Assert.Equal("DashBoard_Scene", Play.Scene);
    }

    [Fact]
    public void SweepstakesEntryShowsTheDrawDateOnlyOnceADay()
    {
        Play.Start();
        // NextBtn turns the rules to page 2 of 2 and PreviousBtn back to 1.
        Play.Do("wait 2", "call DashBoardManagerSc.Dashboard_Register_Button_Click", "call SwipStakesRulesPanelSc.SweepStakesArrowClick NextBtn");
        Assert.Equal("2 of 2", Play.Text("PageDescText"));
        Assert.True(Play.Find("SweepStakesContent2").activeInHierarchy);
        Play.Do("call SwipStakesRulesPanelSc.SweepStakesArrowClick PreviousBtn");
        Assert.Equal("1 of 2", Play.Text("PageDescText"));

        Play.Do("type _NameSweepStakesInput Ann", "type _EmailSweepStakesInput ann@example.com", "call PopUpManagerScript.SweepStakesRegister", "wait 1");
        // The draw is the last day of this month: the first of the month, plus a month, minus a
        // day, so any day of a 30-day month gives its 30th.
        DateTime draw = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
        Assert.Equal(draw.ToString("MMMM dd, yyyy", CultureInfo.InvariantCulture), Play.Text("SweepStakesWinText"));
        Assert.True(Play.Find("SweepStakeRegCompletePanel").activeInHierarchy);

        // Registering the same email again shows the already-registered panel.
        Play.Do("call DashBoardManagerSc.Dashboard_Register_Button_Click", "type _EmailSweepStakesInput ann@example.com", "call PopUpManagerScript.SweepStakesRegister", "wait 1");
        Assert.True(Play.Find("SweepStakeAlreadyRegPanel").activeInHierarchy);
    }

    [Fact]
    public void ListenOpensTheCurrentEntry()
    {
        Play.Start();
        Play.Do("wait 2", "call DashBoardManagerSc.Dashboard_Listen_Button_Click", "wait 1");
        // Exactly one URL is opened, the listen entry.
        Assert.Equal(new[] { "https://open.spotify.com/playlist/high-roller-hits" }, Engine.OpenedURLs);
    }

    [Fact]
    public void TheSlotTakesTheServersAssetBundleUnlessItHoldsANewerOne()
    {
        Play.Start();
        Play.Do("wait 2", "call DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "wait 3");
        // The server's bundle is version 3; its URL and a downloaded flag of 1 are saved.
        Assert.Equal(3, PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion));
        Assert.Equal(AssetDownloader.instance.url, PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAssetBundleURL));
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefsNameClass.IsAssetDownloaded));

        // A stored version 7, newer than the server's 3, is kept on the next visit.
        PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion, 7);
        Play.Do("call Multislot_Bottom_Canvas_Script.FunctionForHomeBtnEvent", "wait 1", "call DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "wait 3");
        Assert.Equal(7, PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion));
    }

    [Fact]
    public void TheLatestLobbysAdManagerIsReached()
    {
        Play.Start();
        Play.Do("wait 2");
        AdvertiseManagerScript first = AdvertiseManagerScript.instance;
        // Unity's == reports a destroyed object as null, so the first lobby's manager reads null
        // after the table round trip, while instance refers to the new lobby's.
        Assert.True(first != null);
        Play.Do("call DashBoardManagerSc.Play_BlackJack_Button_Clikc", "wait 2",
            "call BlackJackBottomSliderScript.FunctionForHomeBtnEvent", "wait 1");
        Assert.True(first == null && AdvertiseManagerScript.instance != null);
    }
}
