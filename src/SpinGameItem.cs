/*
 * One tile in the spin games strip. It holds the record assigned by DynamicScrollableGripSpin,
 * copies Id into a direct child Text named "Id" on Start, and on click swaps the lobby UI for
 * in-game chrome before opening game_url in the web view.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Pathfinding.Serialization.JsonFx;

public class SpinGameItem : MonoBehaviour
{
    public string Id;
    public string Name;

    public string Description;
    public DynamicGridDataSpin _DynamicGridData;

    public Image currentImage;

    public void Start()
    {
        foreach (Transform item in gameObject.transform)
        {
            if (item.name == "Id")
            {
                item.GetComponent<Text>().text = Id + "";
            }
        }
    }

    public void OnClick()
    {


        Debug.Log("SpinGameURL: " + _DynamicGridData.game_url);



        // Hides the game list, both shared canvases, the lobby artwork and the bonus and back
        // buttons, then shows the in-game header and background; the web view opens last, after
        // credits are shown and background music stops.
        SpinGameManagerScript.instance.SpinGamesContainer.SetActive(false);
        HeaderCanvasScript.instance.gameObject.GetComponent<Canvas>().enabled = false;
        Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas>().enabled = false;

        SpinGameManagerScript.instance.SpinGamesHeaderPanel.SetActive(true);
        SpinGameManagerScript.instance.SpinGamesGS_Image.SetActive(false);
        SpinGameManagerScript.instance.SpinGamesGS_BGImage.SetActive(false);
        SpinGameManagerScript.instance.SpinGamesGS_Logo_Image.SetActive(false);

        SpinGameManagerScript.instance.SpinGamesGSInGameBG.SetActive(true);

        SpinGameManagerScript.instance.SpinBonusGameBtn.SetActive(false);
        SpinGameManagerScript.instance.SpinBackBtn.SetActive(false);

        SpinGameManagerScript.instance.FunctionToShowSpinGameCredits();

        SoundsManager.the.DisableBGmusic();
        WebViewCallerScript.instance.FunctionToOpenSpingameView(_DynamicGridData.game_url);
    }
}
