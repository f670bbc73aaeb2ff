/*
 * Start-up and version check: the loading scene asks the server stand-in for the app version
 * and, for a logged-in player, whether the account is blocked; the splash panels and their buttons.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void CurrentVersionGoesOnToTheLobby()
    {
        Play.Start();
        // The loading scene checks the app version during this wait; with the version it expects,
        // it goes on to the lobby.
        Play.Do("wait 2");
        Assert.Equal("DashBoard_Scene", Play.Scene);
    }

    [Fact]
    public void OtherVersionWarnsAndItsButtonsOpenTheStoreAndAskAgain()
    {
        Play.Start();
        // Changing the version before reloading the splash makes the check fail, so the warning
        // panel shows and the scene stays on loading.
        ServerStandIn.Service.AppVersion = "2.5";
        Play.Do("call DashboardScript.CallSplashScene", "wait 2");
        Assert.True(Play.Find("SplashUpdateWarningPanel").activeSelf);
        Assert.Equal("01_Loading_Scene", Play.Scene);

        Play.Do("call SplashPopUpControllerScript.FunctionToOpenPlayStore");
        Assert.StartsWith("https://play.google.com/", Engine.OpenedURLs[0]);
        // Setting back the version the app accepts lets the retry pass and reach the lobby.
        ServerStandIn.Service.AppVersion = "2.4";
        Play.Do("call SplashPopUpControllerScript.FunctionToCallUpdateApiAgain", "wait 2");
        Assert.Equal("DashBoard_Scene", Play.Scene);
    }

    [Fact]
    public void BlockedPlayerIsStoppedAtTheSplash()
    {
        // A fresh prefs file named through PLAYER_PREFS keeps the login saved by the first start
        // for the second start.
        string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("PLAYER_PREFS", prefs);
        try
        {
            Play.Start();
            Play.Do(AccountTests.DemoLogIn);
            PlayerPrefs.Save();
            // The second start reads that saved login and marks this account blocked, so the
            // splash stops at the lock panel.
            Play.Start(blocked: "demo@example.com");
            Play.Do("wait 2");
            Assert.True(Play.Find("SplashLockedAccountPanel").activeSelf);
            Assert.Equal("01_Loading_Scene", Play.Scene);

            Play.Do("call SplashPopUpControllerScript.FunctionToCloseLockPanel", "wait 2");
            Assert.False(Play.Find("SplashLockedAccountPanel").activeSelf);
            Assert.Equal("01_Loading_Scene", Play.Scene);
        }
        finally
        {
            // Runs even when an assertion fails, so later starts use their usual prefs again.
            Environment.SetEnvironmentVariable("PLAYER_PREFS", null);
            File.Delete(prefs);
        }
    }

    [Fact]
    public void UnreachableServerShowsNoInternetAndRetryAsksAgain()
    {
        // With the server down the panel shows at once; a retry while it is still down shows it
        // again.
        Play.Start(serverUp: false);
        Assert.True(Play.Find("SplashNoInternetPanel").activeSelf);

        Play.Do("call SplashPopUpControllerScript.FunctionToCallUpdateApiAgain", "wait 2");
        Assert.True(Play.Find("SplashNoInternetPanel").activeSelf);
        Assert.Equal("01_Loading_Scene", Play.Scene);
    }
}
