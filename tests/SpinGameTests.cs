/*
 * The spin games: the server's list becomes a strip of tiles with their pictures, a tile opens
 * the native web view, and the web view's round messages update chips, loyalty credit and the
 * game count; home closes the web view.
 */
using UnityEngine;
using Xunit;

public class SpinGameTests
{
    [Fact]
    public void TilesOpenTheWebViewAndItsRoundsUpdateTheBalance()
    {
        Play.Start();
        Play.Do("wait 2", "type _EmailLoginInput demo@example.com", "type _PasswordLoginInput demo1234", "call PopUpManagerScript.LogIn", "wait 2",
            "call DashboardScript.Dashboard_SpinGamesBtnClick", "wait 6");
        Transform strip = Play.Find("SpinGamesGrid").transform;
        Assert.Equal(4, strip.childCount);
        Assert.True(strip.GetChild(3).GetComponent<SpinGameItem>().currentImage.gameObject.activeSelf);

        AndroidJavaObject.Calls.Clear();
        Play.Do("call SpinGameItem.OnClick",
            "call WebViewCallerScript.FunctionForSpinResponse {\"event\":\"round_wager\",\"bet amount\":1000}",
            "call WebViewCallerScript.FunctionForSpinResponse {\"event\":\"round_result\",\"balance\":251500,\"win_amount\":2500}");
        Assert.Equal(new[] { "showWeb" }, AndroidJavaObject.Calls);
        Assert.Equal("251,500", Play.Text("SpinChipLabel"));
        Assert.Equal(5f, PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
        Assert.Equal(1, DashboardScript.instance.CurrentGameCount);

        Play.Do("call SpinGameManagerScript.FunctionForSpinGameButtonEvents SpinHomeBtn", "wait 2");
        Assert.Contains("closeWeb", AndroidJavaObject.Calls);
        Assert.Equal("DashBoard_Scene", Play.Scene);
    }
}
