/*
 * Holds the coin count, unlock flag, theme and game state in static fields. SaveGameSettings and
 * LoadGameSettings copy the first two to and from PlayerPrefs, and Reset clears every pref and
 * restores 50000 coins.
 */
using UnityEngine;

public class Game : MonoBehaviour {
	public static int noOfCoinsLeft = 50000;

	public static bool isReadyForAppStore = false ;

	public static Themes currentTheme ;
	public static GameState currentGameState;
	public static int isAllThemeUnlocked;

	internal static void Reset()
	{
		PlayerPrefs.DeleteAll ();
		noOfCoinsLeft = 50000;
		isAllThemeUnlocked = 0;
		SaveGameSettings ();
	}
	internal static void SaveGameSettings()
	{
		PlayerPrefs.SetInt ("Coins Left", noOfCoinsLeft);
		PlayerPrefs.SetInt ("Is All Theme Unlocked", isAllThemeUnlocked);
	}
	internal static void LoadGameSettings()
	{
		noOfCoinsLeft = PlayerPrefs.GetInt ("Coins Left",noOfCoinsLeft);
		isAllThemeUnlocked = PlayerPrefs.GetInt ("Is All Theme Unlocked",isAllThemeUnlocked);
		print (isAllThemeUnlocked);
	}
}
