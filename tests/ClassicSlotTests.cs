/*
 * The classic slot menu (Main Menu): the coin balance, the store popup, test purchases, a
 * theme played, reset to the starting coins, and the settings overlay (redeem codes, bonus coins,
 * music and sound). The coins live in Game's static fields and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClassicSlotTests
{
    // A guest opens the classic slot menu from the lobby.
    static void Menu()
    {
        Play.Start();
        // The two-second wait lets loading finish before the guest button is pressed.
        Play.Do("wait 2", "call LoginScene.Guest", "wait 1");
    }

    /// <summary>
    /// The balance is drawn with a TextMesh rather than a UI Text, so Play.Text cannot read it.
    /// </summary>
    static string Balance => Play.Find("totalCoinText").GetComponent<TextMesh>().text;

    [Fact]
    public void TheMenuShowsTheCoinsSellsCoinsAndPlaysTheChosenTheme()
    {
        Menu();
        int coins = Game.noOfCoinsLeft;
        Assert.Equal(coins.ToString(), Balance);
        // Two presses still leave a single store clone, so a second press does not stack another
        // popup.
        Play.Do("call MainScreen.OnBuyButtonClicked", "call MainScreen.OnBuyButtonClicked");
        Assert.Single(Engine.Objects, o => o.name == "StoreScreen(Clone)");
        Play.Do("call StoreScreen.OnCloseButtonClicked");
        Assert.DoesNotContain(Engine.Objects, o => o.name == "StoreScreen(Clone)");
        Play.Do("call MainScreen.OnBuyButtonClicked");
        Assert.Single(Engine.Objects, o => o.name == "StoreScreen(Clone)");
        // coinpack2 adds 30,000 coins to the label and to the "Coins Left" key.
        Play.Do("call InAppController.PurchaseProduct com.obtazo.slots.coinpack2", "wait 3");
        Assert.Equal((coins + 30000).ToString(), Balance);
        Assert.Equal(coins + 30000, PlayerPrefs.GetInt("Coins Left"));
        Play.Do("call ThemeButtonScript#3.OnThemeButtonClicked", "wait 1.5");
        Assert.Equal("Game Play", Play.Scene);
        Assert.Equal(Themes.Egypt, Game.currentTheme);
    }

    [Fact]
    public void ResetRestoresTheStartingCoinsAndLocksTheThemes()
    {
        Menu();
        // The unlock flag is 1 after the purchase and 0 after reset, which reloads Main Menu with
        // 50,000 coins.
        Play.Do("call InAppController.PurchaseProduct com.obtazo.slots.unlockallthemes", "wait 3.5");
        Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked"));
        Play.Do("call MainScreen.ResetButtonClicked", "wait 1");
        Assert.Equal("Main Menu", Play.Scene);
        Assert.Equal("50000", Balance);
        Assert.Equal(0, PlayerPrefs.GetInt("Is All Theme Unlocked"));
    }

    [Fact]
    public void TheSettingsOverlayRedeemsCodesAndSwitchesMusicAndSound()
    {
        Menu();
        int coins = Game.noOfCoinsLeft;
        Play.Do("call ReskinUI.SettingsButton", "call ReskinUI.ReedemPanel");
        Assert.True(Play.Find("redeemPanel").activeInHierarchy);
        // Afterwards the balance is only 10,000 higher, so "5_coins" adds nothing.
        Play.Do("call ReskinUI.OnCodeRedeemSuccess 10000_coins", "call ReskinUI.OnCodeRedeemSuccess 5_coins");
        Assert.Equal((coins + 10000).ToString(), Balance);
        Play.Do("call ReskinUI.BonusCoinPanel");
        Assert.True(Play.Find("bonusCoin").activeInHierarchy);
        // Receiving the bonus coin closes its panel and leaves the saved coins 10,000 over the
        // start.
        Play.Do("call ReskinUI.RecieveBonusCoin");
        Assert.False(Play.Find("bonusCoin").activeInHierarchy);
        Assert.Equal(coins + 10000, PlayerPrefs.GetInt("Coins Left"));

        Toggle music = Play.Find("music").GetComponent<Toggle>();
        AudioSource track = Play.Find("BackgroundMusic").GetComponent<AudioSource>();
        // The toggle's isOn is set to match each call's argument, so the two agree.
        music.isOn = false;
        Play.Do("call ReskinUI.MusicToggle false");
        Assert.True(track.mute);
        music.isOn = true;
        Play.Do("call ReskinUI.MusicToggle true");
        Assert.False(track.mute);
        Play.Do("call ReskinUI.SoundToggle false");
        // Sound is checked on two sources, spinSound when off and WinSound when back on.
        Assert.True(SoundFxManager.instance.spinSound.mute);
        Play.Do("call ReskinUI.SoundToggle true");
        Assert.False(SoundFxManager.instance.WinSound.mute);
    }
}
