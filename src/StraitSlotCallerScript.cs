/*
 * Button handler that plays the click sound when sound effects are on, shows the loading panels
 * and loads the slots scene asynchronously after a half-second pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class StraitSlotCallerScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void FunctionToCallStraitSlot()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        PopUpManagerScript.instance.Loading_Panel.SetActive(true);

        string sceneName = "02_Slots_Game_Scene";
        // Started by name, so the string must match the coroutine's method name exactly and the
        // same string can stop it.
        StartCoroutine("CallStraitSlotScene", sceneName);


    }

    IEnumerator CallStraitSlotScene(string SceneName)
    {
        //for splash loading screen
        PopUpManagerScript.instance.Loading_BG_Panel.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        AsyncOperation async = null;

        if (SceneName == "02_Slots_Game_Scene")
        {
            async = SceneManager.LoadSceneAsync("02_Slots_Game_Scene");
        }

        // Waits frame by frame until the scene load completes.
        while (!(async.isDone))
        {
            yield return null;

        }


    }
}
