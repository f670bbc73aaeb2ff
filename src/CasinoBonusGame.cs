/*
 * Runs the prize wheel. A spin starts from SpinTheWheel or the space key. Update rotates the
 * wheel, and after seven seconds slows it until the rate reaches zero, then enables the trigger
 * collider. OnTriggerEnter stores the touched collider's name as winnings. One second later,
 * EndBonusGame maps that name to a coin amount, saves it and refreshes the main screen.
 */
using System.Collections;
using UnityEngine;

public class CasinoBonusGame : MonoBehaviour
{
    public Transform wheel;
    public bool spinning = false;
    public bool spun = false;
    public float spinRate;
    public float randomVal;
    private float spinTime;
    public string winnings;

    // Use this for initialization
    void Start()
    {
        // Both calls use the integer overload, so spinRate is a whole number from 100 to 199 and
        // randomVal from 50 to 149. randomVal is the slowdown per second, so a rate of 150 with
        // randomVal 100 stops 1.5 seconds after the seven-second mark.
        spinRate = UnityEngine.Random.Range(100, 200);
        randomVal = UnityEngine.Random.Range(50, 150);
    }

    public void SpinTheWheel()
    {
        if (spinning || spun)
            return;
        spinning = true;
		SoundFxManager.instance.spinSound.Play ();

    }

    // Update is called once per frame
	void Update () 
	{

		if (Input.GetKeyDown(KeyCode.Space)&& !spinning && !spun) 
		{
			SpinTheWheel();
		}
		if (spinning) 
		{
			wheel.Rotate(new Vector3 (0,0,spinRate * Time.deltaTime));
			spinTime += Time.deltaTime;

			if (spinTime > 7)
				spinRate -= Time.deltaTime * randomVal;
			
			if (spinRate <= 0 && !spun)
			{
				
				spun = true;
				spinning = false;
				// The collider turns on only after the stop, so winnings is set from where the
				// wheel came to rest.
				GetComponent<BoxCollider>().enabled = true;
				GetComponent<BoxCollider>().isTrigger = true;

				SoundFxManager.instance.spinSound.Stop ();

				StartCoroutine(EndBonusGame());

			}
		}
	}
	private System.Collections.IEnumerator EndBonusGame()
	{
		yield return new WaitForSeconds(1f);
		ReskinUI ui = FindObjectOfType (typeof(ReskinUI)) as ReskinUI;
		ui.BonusRounWin (winnings);
		// A name that matches no case, including an unset winnings, credits nothing, and "Jackpot"
		// pays 50000.
		switch (winnings) {
		case "300":
			GiveReward (300);
			break;
		case "750":
			GiveReward (750);
			break;
		case "100":
			GiveReward (100);
			break;
		case "1700":
			GiveReward (1700);
			break;
		
		case "670":
			GiveReward (670);
			break;

			
		case "1000":
			GiveReward (1000);
			break;
		case "900":
			GiveReward (900);
			break;
		case "500":
			GiveReward (500);
			break;
			
		case "5000":
			GiveReward (5000);
			break;
			
		case "250":
			GiveReward (250);
			break;

		case "1200":
			GiveReward (1200);
			break;
		case "Jackpot":
			GiveReward (50000);
			break;
			
		}

	}
	private void GiveReward (int reward)
	{
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundFxManager.instance.WinSound.Play ();
		}
		// The coins are saved at once, so the credit is kept across the later scene load.
		Game.noOfCoinsLeft += reward;
		Game.SaveGameSettings ();
		MainScreen.instance.UpdateGUI();
	}
    void OnTriggerEnter(Collider other)
    {
        winnings = other.name;
    }

    public void Continue()
    {
        
		Game.currentTheme = Themes.Casino;
		Application.LoadLevel ("Game Play");

    }

}
