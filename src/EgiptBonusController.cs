/*
 * Runs the bonus prize counter for the Egypt theme: Start derives a prize range from the stored
 * bet, picks a prize and shows it digit by digit on six number objects. FadeIn, fired from an
 * animation event, sets fadeController so Update fades the blur and buttons in. Update then
 * shuffles the number on a slowing timer until the delay reaches 0.11 seconds, after which Take
 * and Risk are enabled. Risk spends a try and restarts the shuffle; Take adds the shown prize to
 * the coins and loads the gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class EgiptBonusController : MonoBehaviour {

	public int tries;

	public Texture[] enabledButtonsTextures;
	public Texture[] disabledButtonsTextures;
	public Texture[] numberTextures;

	public GameObject[] numbers;
	public GameObject[] blurIterations;
	public GameObject[] buttons;

	public GameObject chancesLeftText;

	public float fadePower;
	public float blurFadeDelay;
	public float buttonFadeDelay;
	public float randomDisplayDelay;
	public float randomDisplayIncrement;
	int min;
	int max;
	int currentNumber;
	int rand;
	bool lucky;
	float fadeController;
	float blurFadeCounter;
	float buttonFadeCounter;
	float randomDisplayCounter;
	bool canFadeButtons;
	bool canRandomize;
	bool canShowButtons;
	bool canFadeBlur;
	bool canTake;
	bool canRisk;

	private Color tempColor;

	void Start () {
		// With a bet of 10, min is 50 and max is 1000.
		min = PlayerPrefs.GetInt ("BET_AMM")*5;
		max = PlayerPrefs.GetInt ("BET_AMM")*100;

		fadeController = 0;

		// Random.Range(0,100) gives 0 to 99, so only 95 to 99 make the round lucky, 5 outcomes in
		// 100.
		if(Random.Range(0,100) > 94){
			lucky = true;
		}else{
			lucky = false;
		}
		// Shows one digit fewer than max has: max 1000 has 4 digits, so numbers[0] to numbers[2]
		// are activated.
		for(int i = 0; i < (getNumberSize(max) - 1); i++){
			numbers[i].SetActive(true);
		}

		if(lucky){
			// The integer upper bound is exclusive, so with max 1000 a lucky prize is 500 to 999
			// and a normal one is 50 to 249.
			rand = Random.Range(2*max/4, max);
		}else{
			rand = Random.Range(min, max - max*75/100);
		}

		//display the random number in the textures
		numbers[0].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[rand%10];
		// Each object shows one decimal digit, least significant first: 237 puts 7, 3 and 2 in
		// numbers[0], [1] and [2].
		numbers[1].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%100)/10];
		numbers[2].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%1000)/100];
		numbers[3].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%10000)/1000];
		numbers[4].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%100000)/10000];
		numbers[5].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[rand/100000];
	}

	/// <summary>
	/// Counts decimal digits by repeated division; 0 gives 0 and 1000 gives 4.
	/// </summary>
	int getNumberSize(int n){
		int i = 0;
		while (n != 0)
		{
			n /= 10;
			i++;
		}
		return i;
	}
	
	void Update () {
		//fade the blur to uncover the buttons
		if(canFadeBlur){
			blurFadeCounter += Time.deltaTime;
			if(blurFadeCounter > blurFadeDelay){
				blurFadeCounter = 0f;
				FadeBlur();
			}
		}

		//display and blur out buttons
		if(canShowButtons){
			buttonFadeCounter += Time.deltaTime;
			if(buttonFadeCounter > buttonFadeDelay){
				buttonFadeCounter = 0f;
				FadeButtons();
			}
		}

		//randomize the displayed number
		if(canRandomize){
			randomDisplayCounter += Time.deltaTime;
			if(randomDisplayCounter > randomDisplayDelay){
				randomDisplayCounter = 0f;
				// The delay grows by randomDisplayIncrement on every tick, so the shuffle slows
				// down and stops once the delay reaches 0.11; both buttons stay disabled while it
				// runs.
				if(randomDisplayDelay < 0.11f){
					buttons[0].GetComponent<MeshRenderer>().material.mainTexture = disabledButtonsTextures[0];
					buttons[1].GetComponent<MeshRenderer>().material.mainTexture = disabledButtonsTextures[1];
					canRisk = false;
					canTake = false;
					Randomize();	
				}else{
					buttons[0].GetComponent<MeshRenderer>().material.mainTexture = enabledButtonsTextures[0];
					// Risk is only re-enabled while tries remain; on the last result the win sound
					// plays instead.
					if(tries != 0){
						buttons[1].GetComponent<MeshRenderer>().material.mainTexture = enabledButtonsTextures[1];
					}else{
						if(PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs)==1){
							SoundFxManager.instance.WinSound.Play();
						}
					}
					canRisk = true;
					canTake = true;
					canRandomize = false;
          SoundFxManager.instance.spinSound.Stop();
				}
				randomDisplayDelay += randomDisplayIncrement;
			}
		}
	}

	void FadeBlur(){
		foreach(GameObject g in blurIterations){
			tempColor = g.GetComponent<Renderer>().material.color;
			// Blur alpha keeps rising until it reaches 5; a negative fadeController always
			// applies.
			if(tempColor.a < 5 || fadeController < 0){ 
				tempColor.a += fadeController;
			}
			g.GetComponent<Renderer>().material.SetColor("_Color", tempColor);
		}
	}

	void FadeButtons(){
		Color textColor = chancesLeftText.GetComponent<Text>().color;
		// The text alpha changes on every tick with no bound, unlike the buttons, whose alpha
		// stops rising at 1.
		textColor.a += fadeController;
		chancesLeftText.GetComponent<Text>().color = textColor;

		foreach(GameObject g in buttons){
			tempColor = g.GetComponent<Renderer>().material.color;
			if(tempColor.a < 1 || fadeController < 0){
				tempColor.a += fadeController; 
			}
			g.GetComponent<Renderer>().material.SetColor("_Color", tempColor);
		}
	}

	//get called from the AnimationEvents
	public void FadeIn(){
		GetComponent<ImageAnimator>().stop = false;
		GetComponent<ImageAnimator>().doOnce = true;
		canShowButtons = true;
		canFadeBlur = true;
		// Until this runs fadeController is 0, so the fade steps in Update leave the alpha
		// unchanged.
		fadeController = fadePower;
	}

	void Randomize(){
		if(lucky){
			rand = Random.Range(2*max/4, max);
		}else{
			rand = Random.Range(min, max - max*75/100);
		}

		//display the random number in the textures
		foreach (GameObject numb in numbers) {
			if(!numb.activeSelf){
				numb.SetActive(true);
			}
		}
		// Hides the leading digits the prize lacks: a 3-digit prize hides numbers[5] down to
		// numbers[3].
		for(int i = numbers.Length -1; i >= getNumberSize(rand); i--){
			numbers[i].SetActive(false);
		}
		numbers[0].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[rand%10];
		numbers[1].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%100)/10];
		numbers[2].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%1000)/100];
		numbers[3].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%10000)/1000];
		numbers[4].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[(rand%100000)/10000];
		numbers[5].GetComponent<MeshRenderer>().material.mainTexture = numberTextures[rand/100000];
	}

	void Risk() {
		SoundFxManager.instance.spinSound.Play();
		//re-randomize the number in total
		canRandomize = true;

		//managing the number of tries
		if(tries == 0){
			return;
		}

		// The decrement comes after the zero check, so tries never drops below 0 here.
		tries -= 1;
		chancesLeftText.GetComponent<Text>().text = "You have " + tries + " chances left!";


		if(canRisk){
			if(Random.Range(0,100) > 94){
				lucky = true;
			}else{
				lucky = false;
			}
			canRandomize = true;
			// Restarting at 0.02 replays the full slowdown from fast shuffling.
			randomDisplayDelay = 0.02f;
		}
	}

	void GiveReward (int reward){
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundFxManager.instance.WinSound.Play ();
		}
    // The coins are saved straight away, so the prize is stored before the scene changes.
    Game.noOfCoinsLeft += reward;
    Game.SaveGameSettings ();
		MainScreen.instance.UpdateGUI ();
   
  }

	void Take(){
		if(canTake){
			// Pays the number currently shown, whether it came from Start or from the last
			// shuffle.
			GiveReward(rand);

			Game.currentTheme = Themes.Egypt;

			Application.LoadLevel("Game Play");
		}
	}
}
