/*
 * Runs the main menu: on wake it calls Game.LoadGameSettings and shows the coin balance, and it
 * calls Game.SaveGameSettings when disabled. Play stores the chosen theme on Game and loads the
 * gameplay scene a second later. The buy button opens one store popup. CoinsLerb animates the
 * shown balance while Game.noOfCoinsLeft jumps to the target at once.
 */
using UnityEngine;
using Facebook.Unity;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class MainScreen : MonoBehaviour
{
    public static MainScreen instance;

    public GameObject storeScreenPopupPrefab;
    public TextMesh totalCoinText;
    public GameObject resetButton;
    public Transform themePanel;
    public TextMesh texMesh;
    public int coins;

    void Awake()
    { 
        instance = this;
        Game.LoadGameSettings();
        UpdateGUI();

        Camera.main.aspect = 1.5f;  //Forces a 3/2 aspect ratio on the main camera.
    }       
    void Start() {

        if (Game.isReadyForAppStore) {
            Destroy(resetButton);
        }
    }
    void OnEnable()
    {
        coins = Game.noOfCoinsLeft;
        UpdateGUI();
    }
    void OnDisable()
    {

        Game.SaveGameSettings();
    }
    internal void OnPlayButtonClicked( Themes _currentTheme, GameObject themeButton) {

        if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundFxManager.instance.buttonTapSound.Play ();
		}
		Game.currentTheme = _currentTheme;
		// Runs _PlayButtonClicked by name one second later, so renaming that method breaks the
		// call.
		Invoke ("_PlayButtonClicked", 1f);

	}

    public void CoinsLerb(int traget)
    {
        TweenBet(traget);
    }
    void TweenBet(int val)
    {
        coins = Game.noOfCoinsLeft;
        // HOTween finds the field by the name "coins", so renaming it breaks the tween. Each
        // update shows it with separators, for example 12345 becomes "12,345".
        TweenParms parms = new TweenParms().Prop("coins", val).Ease(EaseType.Linear).OnUpdate(OnUpdateBet);
        HOTween.To(this, 0.5f, parms);
        // This is set before the half-second tween ends, so the stored balance is already final
        // while the text still counts.
        Game.noOfCoinsLeft = val;
    }

    void OnUpdateBet()
    {
        texMesh.text = coins.ToString("#,##0");
    }
    void _PlayButtonClicked(){
		Application.LoadLevel ("Game Play");

	}

	void ResetButtonClicked() {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
			SoundFxManager.instance.buttonTapSound.Play ();
        }
		Game.Reset ();
		// Reloading the scene runs Awake again, which reloads settings and redraws the balance.
		Application.LoadLevel( Application.loadedLevel );
	}

	internal void UpdateGUI() {
        totalCoinText.text = Game.noOfCoinsLeft.ToString();                       
    }


    void ShowAdsButtonClicked()
    {
    }

    void OnBuyButtonClicked() {
        if (StoreScreen.instance)
            return;

        Instantiate(storeScreenPopupPrefab, Vector3.zero, Quaternion.identity);

    }
    void UnlockAllThemeButtonClicked()
    {
       InAppController.instance.PurchaseProduct(InAppController.unlockAllThemeIdentifier);

    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    public void PageOne() {
        themePanel.GetComponent<Animation>().CrossFade("Page1");
    }
    public void PageTwo() {
        themePanel.GetComponent<Animation>().CrossFade("Page2");
    }
}
