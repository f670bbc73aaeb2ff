/*
 * The classic slot's coin settings (J25): kept in PlayerPrefs, restored to 50000 by Reset.
 */
using UnityEngine;
using Xunit;

public class ClassicSlotTests
{
    [Fact]
    public void CoinsSurviveSaveAndLoadAndResetRestoresTheStartingCoins()
    {
        Play.Start();
        Game.noOfCoinsLeft = 1234;
        Game.isAllThemeUnlocked = 1;
        Game.SaveGameSettings();
        Game.noOfCoinsLeft = 0;
        Game.isAllThemeUnlocked = 0;
        Game.LoadGameSettings();
        Assert.Equal(1234, Game.noOfCoinsLeft);
        Assert.Equal(1, Game.isAllThemeUnlocked);

        Game.Reset();
        Assert.Equal(50000, PlayerPrefs.GetInt("Coins Left"));
        Assert.Equal(0, PlayerPrefs.GetInt("Is All Theme Unlocked"));
    }
}
