/*
 * Keeps a single header canvas alive across scene loads and drives its sale badge and a five-chip
 * reveal. InitiateChipAnimation resets a shared counter and schedules RecurssiveChipAnimation to
 * repeat. Each tick of RecurssiveChipAnimation activates the next chip and advances the counter. A
 * sixth tick resets the counter and stops the repetition.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class HeaderCanvasScript : MonoBehaviour
{
    public static HeaderCanvasScript instance;

    public GameObject GameChip1;
    public GameObject GameChip2;
    public GameObject GameChip3;
    public GameObject GameChip4;
    public GameObject GameChip5;

    /// <summary>
    /// Step counter from 0 to 5, shared by the two animation methods. At 5 all chips are showing,
    /// and the next tick ends the run.
    /// </summary>
    public int NoOfChipsAnimated;

    public AudioClip CreditSoundClip;
    public AudioClip GameChipsSoundClip;
    public AudioClip BonusWheelSound;
    public AudioClip BonusCollectSound;

    public AudioSource GameAudioSource;

    public Image Sale_Sprite;

    Scene open_scene;

    void Awake()
    {
        open_scene = SceneManager.GetActiveScene();
        // The first instance becomes the shared singleton and survives scene loads. A later copy,
        // such as one from a reloaded scene, destroys its own object.
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }

        else if (instance != this)
        {
            Destroy(this.gameObject);
        }

        GameAudioSource = GetComponent<AudioSource>();

        // The sale badge starts hidden, and StartSaleImageAnimation shows it again.
        StoptSaleImageAnimation();
    }

    void Start()
    {

    }
    public void StartSaleImageAnimation()
    {
        Sale_Sprite.gameObject.SetActive(true);
    }
    
    public void StoptSaleImageAnimation()
    {
        Sale_Sprite.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {


    }

    public void InitiateChipAnimation(int _WinAmount)
    {
        NoOfChipsAnimated = 0;
        // The first tick runs after 1 second, then one every 0.2 seconds. Chips appear at 1.0,
        // 1.2, 1.4, 1.6 and 1.8 s, and the tick at 2.0 s stops the repeat.
        InvokeRepeating("RecurssiveChipAnimation", 1, 0.2f);
    }

    void RecurssiveChipAnimation()
    {
        if (NoOfChipsAnimated == 0)
        {
            GameChip1.SetActive(true);
            NoOfChipsAnimated++;
        }
        else if (NoOfChipsAnimated == 1)
        {
            GameChip2.SetActive(true);
            NoOfChipsAnimated++;
        }
        else if (NoOfChipsAnimated == 2)
        {
            // The chip sound plays once per run, on the third chip, and only when the SFX
            // preference is stored as 1.
            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
            {
                GameAudioSource.PlayOneShot(instance.GameChipsSoundClip);
            }
            GameChip3.SetActive(true);
            NoOfChipsAnimated++;
        }
        else if (NoOfChipsAnimated == 3)
        {
            GameChip4.SetActive(true);
            NoOfChipsAnimated++;
        }
        else if (NoOfChipsAnimated == 4)
        {
            GameChip5.SetActive(true);
            NoOfChipsAnimated++;
        }
        else if (NoOfChipsAnimated == 5)
        {
            // Resetting here leaves the counter at 0, so the next run starts from the first chip.
            NoOfChipsAnimated = 0;
            CancelInvoke("RecurssiveChipAnimation");
        }
    }

}
