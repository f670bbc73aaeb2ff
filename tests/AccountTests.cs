/*
 * The account and the lobby: sign-up, log-in, Facebook log-in, forgot password, the other-device
 * check, the connectivity gate, the lobby and the balance sync.
 */
using System;
using UnityEngine;
using Xunit;

public class AccountTests
{
    internal static readonly string[] DemoLogIn =
    {
        "type _EmailLoginInput demo@example.com", "type _PasswordLoginInput demo1234", "call PopUpManagerScript.LogIn", "wait 2"
    };

    [Fact]
    public void SignUpStoresTheNewPlayerAndRefusesATakenEmail()
    {
        Play.Start();
        Play.Do("type _FirstNameInput Ann", "type _LastNameInput Lee", "type _EmailInput ann@example.com", "type _Passwordnput secret1",
            "call PopUpManagerScript.SignUp", "wait 2");
        Assert.Equal("ann@example.com", PlayerPrefs.GetString(PlayerPrefsNameClass.UserEmail));
        Assert.Equal("", PlayerPrefs.GetString(PlayerPrefsNameClass.UserPassword));
        Assert.StartsWith("Verification link has been emailed", Play.Text("WarningText"));

        Play.Do("call PopUpManagerScript.SignUp", "wait 2");
        Assert.Equal("This email id is already Registered!", Play.Text("WarningText"));
    }

    [Fact]
    public void ANewAccountCollectsItsRegistrationGift()
    {
        Play.Start();
        Play.Do("type _FirstNameInput Ann", "type _LastNameInput Lee", "type _EmailInput ann@example.com", "type _Passwordnput secret1",
            "call PopUpManagerScript.SignUp", "wait 2", "type _EmailLoginInput ann@example.com", "type _PasswordLoginInput secret1",
            "call PopUpManagerScript.LogIn", "wait 2");
        Assert.True(Play.Find("FreshRegistrationCongratsPanel").activeSelf);
        Play.Do("call PopUpManagerScript.CollectRegistrationGift", "wait 0.8");
        // The count-up climbs towards the balance and never past it.
        Assert.InRange(int.Parse(Play.Text("TotalChipsText").Replace(",", "")), 1, 49999);
        Play.Do("wait 1.2");
        Assert.False(Play.Find("FreshRegistrationCongratsPanel").activeSelf);
        Assert.Equal("50,000", Play.Text("TotalChipsText"));

        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, 1);
        Play.Do("call DashBoardManagerSc.FunctionForDashboardStartActivity", "wait 3");
        Assert.Equal(50000, PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips));
    }

    [Fact]
    public void LogInStoresTheAccountAndShowsItsBalances()
    {
        Play.Start();
        Play.Do(DemoLogIn);
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
        Assert.Equal("101", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId));
        Assert.Equal("250,000", Play.Text("TotalChipsText"));
        Assert.Equal("5,000", Play.Text("TotalCreditsText"));
    }

    [Fact]
    public void WrongPasswordIsRefusedAndABlockedAccountIsLocked()
    {
        Play.Start();
        Play.Do("type _EmailLoginInput demo@example.com", "type _PasswordLoginInput wrong", "call PopUpManagerScript.LogIn", "wait 2");
        Assert.Equal("Invalid login or password!", Play.Text("WarningText"));

        ServerStandIn.Service.BlockedEmails.Add("demo@example.com");
        Play.Do(DemoLogIn);
        Assert.True(Play.Find("AccountLockPanel").activeSelf);
        Assert.NotEqual(2, PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
    }

    [Fact]
    public void FacebookLogInSignsInThroughTheGameServer()
    {
        Play.Start();
        Play.Do("call DemoFB.LogInClick", "wait 2");
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
        Assert.NotEqual("", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId));
        Assert.True(Play.Find("FreshRegistrationCongratsPanel").activeSelf);
    }

    [Fact]
    public void ForgotPasswordSendsTheTypedEmail()
    {
        Play.Start();
        Play.Do("type _EmailLoginInput demo@example.com", "call PopUpManagerScript.ForgotPassword", "wait 2");
        Assert.Equal(" RESET PASSWORD LINK HAS BEEN SENT TO YOUR EMAIL. ", Play.Text("WarningText"));

        Play.Do("type _EmailLoginInput nobody@example.com", "call PopUpManagerScript.ForgotPassword", "wait 2");
        Assert.Equal(" This Email ID Is Not Registered. ", Play.Text("WarningText"));
    }

    [Fact]
    public void AnotherCurrentDeviceLogsThePlayerOut()
    {
        Play.Start();
        Play.Do(DemoLogIn);
        Play.Do("call CurrentDeviceCheck.Check_CurrentDevice", "wait 2");
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));

        // An account the server does not know gets an error, which also ends the loading.
        string customer = PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId);
        PlayerPrefs.SetString(PlayerPrefsNameClass.CustomerId, "0");
        Play.Find("ApiLoadingPanel").SetActive(true);
        Play.Do("call CurrentDeviceCheck.Check_CurrentDevice", "wait 2");
        Assert.False(Play.Find("ApiLoadingPanel").activeSelf);
        PlayerPrefs.SetString(PlayerPrefsNameClass.CustomerId, customer);

        string mine = SystemInfo.deviceUniqueIdentifier;
        SystemInfo.deviceUniqueIdentifier = "another-phone";
        Play.Do("call CurrentDeviceCheck.Check_CurrentDevice", "wait 2");
        SystemInfo.deviceUniqueIdentifier = mine;
        Assert.Equal(0, PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
        Assert.Equal("", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId));
        Assert.Equal("0", Play.Text("TotalChipsText"));
        Assert.StartsWith(" YOU ARE LOGGED OUT!", Play.Text("WarningText"));
    }

    [Fact]
    public void WithoutConnectivityNothingIsSentUntilItIsBack()
    {
        Play.Start();
        string server = Environment.GetEnvironmentVariable("GAME_SERVER");
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9");
        Play.Do(DemoLogIn);
        Assert.Equal("Check Your Internet Connectivity!", Play.Text("WarningText"));
        Assert.False(Play.Find("TimeOutObj").activeSelf);

        Environment.SetEnvironmentVariable("GAME_SERVER", server);
        Play.Do(DemoLogIn);
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
    }

    [Fact]
    public void LobbyShowsTheBalancesAndEachGameButtonLoadsItsGame()
    {
        Play.Start();
        Play.Do(DemoLogIn);
        Play.Do("call DashBoardManagerSc.FunctionForDashboardStartActivity", "wait 3");
        Assert.True(Play.Find("HeaderCanvas").GetComponent<Canvas>().enabled);
        Assert.Equal("250,000", Play.Text("TotalChipsText"));
        string[][] games =
        {
            new[] { "DashBoardManagerSc.FunctionToCallspinGamesScene", "SpinGames_Scene" }, new[] { "DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "Game Play" },
            new[] { "DashBoardManagerSc.Play_Slot_Button_Clikc", "02_Slots_Game_Scene" }, new[] { "DashBoardManagerSc.Play_BlackJack_Button_Clikc", "NewblackJackScene" },
            new[] { "DashBoardManagerSc.Play_Poker_Button_Clikc", "t1classic" }, new[] { "DashBoardManagerSc.Dashboard_Reward_Button_Click", "MerchStoreDesign" },
        };
        foreach (string[] game in games)
        {
            Play.Do("call " + game[0], "wait 1");
            Assert.Equal(game[1], Play.Scene);
            Play.Do("call DashboardScript.Dashboard_Back_Button_Clikc", "wait 1");
            Assert.Equal("DashBoard_Scene", Play.Scene);
        }
    }

    [Fact]
    public void LobbyPopUpsAndSwitches()
    {
        Play.Start();
        Play.Do("call DashBoardManagerSc.FunctionForInitiDashboardCall", "call DashBoardManagerSc.FunctionForDashboardStartActivity", "wait 2");
        Assert.True(Play.Find("FirstInstallWelcomeGiftPanel").activeSelf);
        Assert.True(Play.Find("DashboardbackgroundSound").GetComponent<AudioSource>().enabled);

        Play.Do("call DashboardScript.Dashboard_Settings_Button_Click");
        Assert.True(Play.Find("SettingsPanel").activeSelf);
        Assert.False(Play.Find("FirstInstallWelcomeGiftPanel").activeSelf);

        Play.Do("call DashBoardManagerSc.Dashboard_Listen_Button_Click", "call AudioSwitch.SwitchAudio");
        Assert.False(Play.Find("DashboardbackgroundSound").GetComponent<AudioSource>().enabled);
        Assert.True(AudioListener.pause);

        Play.Do("key Escape");
        Assert.True(Play.Find("ExitPopUp").activeSelf);
        Play.Do("call DashboardScript.FunctionToCloseGameQuitPopUp");
        Assert.False(Play.Find("ExitPopUp").activeSelf);
        Play.Do("key Escape", "call DashboardScript.FunctionToCloseGame");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SavedChipsComeBackFromTheServer()
    {
        Play.Start();
        Play.Do(DemoLogIn);
        Play.Do("call ChipsManagerScript.Save 300000", "wait 2");
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, 1);
        Play.Do("call DashBoardManagerSc.FunctionForDashboardStartActivity", "wait 3");
        Assert.Equal(300000, PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips));
        Assert.Equal("300,000", Play.Text("TotalChipsText"));
    }

    [Fact]
    public void LeavingTheMultiLineSlotAfterASpinSavesTheGameDetails()
    {
        Play.Start();
        Play.Do(DemoLogIn);
        Play.Do("call DashBoardManagerSc.Play_MultiSlot_Button_Clikc", "wait 3", "call SlotManager.SpinButtonClicked", "wait 3",
            "call DashboardScript.Dashboard_Back_Button_Clikc", "wait 2");
        Assert.Equal(APIManager.EnumAPICall.SaveGameDetails, APIManager.instance.mEnumAPICall);
    }
}
