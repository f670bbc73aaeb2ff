/*
 * Spawns popup prefabs at the world origin for big, super big, jackpot, free-spin, special and
 * multiplier wins, and plays a matching sound only when the stored SFX preference equals 1. Most
 * popups appear only when SlotManager's turn counter is at or below its limit or its
 * IsShowWinPopUp flag is set; the bonus popup skips that check. LoadBonusRound stores the per-line
 * bet, waits two seconds, then loads the bonus scene for the current theme.
 */
using UnityEngine;
using System.Collections;

public class GameEffects : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so if several GameEffects exist, the last one to wake becomes the shared
	/// instance.
	/// </summary>
	public static GameEffects instance;

	public GameObject coinImagePrefab;

	public GameObject bigWinPrefeb;

	public GameObject superbigWinPrefeb;

	public GameObject jeckPotPrefeb;

	public GameObject freeSpinPopupPrefeb;

	public GameObject bonusPopupPrefeb;

	public GameObject spacialWinEffectPrefeb;

	public GameObject _2XPopupPrefeb;

	public GameObject _3XPopupPrefeb;

	public GameObject _4XPopupPrefeb;

	public GameObject _5XPopupPrefeb;

	/// <summary>
	/// Looked up by name once in Start; it stays null if no object named EgyptBonusHolder is in the
	/// scene.
	/// </summary>
	GameObject EgyptBonus;

	void Awake(){
		
		instance = this;
	}

	// Use this for initialization
	void Start () {

		EgyptBonus = GameObject.Find ("EgyptBonusHolder");

	}

	internal void ShowBigWinEffect(){

		// The popup shows when either part holds: a counter of 3 against a limit of 5 passes even
		// with the flag false, while 6 against 5 needs the flag.
		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (bigWinPrefeb, Vector3.zero, Quaternion.identity);

			// GetInt returns 0 for a missing key, so sound stays off until the preference is
			// stored as 1.
			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
					
				SoundFxManager.instance.bigWinSound.Play ();
			}
		}
	}

	internal void ShowSuperBigWinEffect(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (superbigWinPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
				
				SoundFxManager.instance.MegaWinSound.Play ();
			}
		}
	}

	internal void ShowJeckPotEffect(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (jeckPotPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){

				SoundFxManager.instance.jackpotPopupSound.Play ();
			}
		}
	}


	internal void FreeSpinPopUpEffect(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (freeSpinPopupPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
				
				SoundFxManager.instance.freeSpinScound.Play ();
			}
		}

	}

	internal void ShowBonusPopupEffect(){

		// Unlike the other popups, this one ignores the turn limit and flag, so it always appears.
		Instantiate (bonusPopupPrefeb, Vector3.zero, Quaternion.identity);

		if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){

			SoundFxManager.instance.BonusPopupSound.Play ();
		}

	}

	internal void ShowSpacialWinEffect(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (spacialWinEffectPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
			
				SoundFxManager.instance.scatterScound.Play ();
			}
		}
	}

	internal void Show_2X_Win(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (_2XPopupPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
				
				SoundFxManager.instance.MultiplierWinSound.Play ();
			}
		}
	}

	internal void Show_3X_Win(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (_3XPopupPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
					
				// The 3X, 4X and 5X popups share one sound; only 2X has its own.
				SoundFxManager.instance.above_2XMultiplierWinSound.Play ();
			}
		}
	}

	internal void Show_4X_Win(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (_4XPopupPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
					
				SoundFxManager.instance.above_2XMultiplierWinSound.Play ();
			}

		}

	}

	internal void Show_5X_Win(){

		if (SlotManager.instance.Turn_No_CheckRTP <= SlotManager.instance.Rand_Turn_No_Limit || SlotManager.instance.IsShowWinPopUp) {

			Instantiate (_5XPopupPrefeb, Vector3.zero, Quaternion.identity);

			if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1){
				
				SoundFxManager.instance.above_2XMultiplierWinSound.Play ();
			}
		}

	}

	internal void AddToTatalCoin(){
	
		
	}

	IEnumerator LoadBonusRound(){

		// Saved and flushed before the scene change so the value persists past it.
		PlayerPrefs.SetInt ("BET_AMM", SlotManager.instance.betPerLineAmount);

		PlayerPrefs.Save ();

		yield return new WaitForSeconds (2f);

		// These are two separate checks: a theme that is neither CasinoJourney nor Egypt loads no
		// scene, and the coroutine just ends.
		if (Game.currentTheme == Themes.CasinoJourney)
		{
			
			Application.LoadLevel ("CasinoBonusGame");
		}

		if (Game.currentTheme == Themes.Egypt) 
		{
			
			Application.LoadLevel ("EgyptBonusGame");
		}



	}






}
