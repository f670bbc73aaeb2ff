/*
 * Shows a three-page pay table that slides down into place on start and slides back up before
 * destroying itself on close. counter holds the visible page, and the Next and Previous handlers
 * step it between 0 and 2, hiding whichever button would go past an end.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayTablePopupScript : MonoBehaviour
{
    public static PayTablePopupScript instance;
    public GameObject[] payTableInfo;
    public GameObject NextUiButtonGo;
    public GameObject PreviousUiButtonGo;
    int counter = 0;
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
        // MoveFrom starts the tween 7 units above this fixed spot and ends it here.
        transform.position = new Vector3(50, 0, -4);
        iTween.MoveFrom(this.gameObject, transform.position + new Vector3(0, 7, 0), 1f);
        PreviousUiButtonGo.SetActive(false);

    }

    void CloseButtonClicked()
    {
        if (TutorialScriptGamePlay.instance)
        {
            TutorialScriptGamePlay.instance.EnableTutorail();
        }
        // instance is cleared at once, while Destroy waits the same second that the close tween
        // runs.
        instance = null;
        iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
        iTween.MoveTo(this.gameObject, transform.position + new Vector3(0, 7, 0), 1f);
        Destroy(gameObject, 1f);

    }
    void NextButtonClicked()
    {
        if (counter < 2)
        {
            payTableInfo[counter].SetActive(false);
            counter++;
            payTableInfo[counter].SetActive(true);
            PreviousUiButtonGo.SetActive(true);
        }
        if (counter == 2)
        {
            NextUiButtonGo.SetActive(false);
        }
    }
    void PreviousButtonClicked()
    {
        if (counter > 0)
        {
            payTableInfo[counter].SetActive(false);
            counter--;
            payTableInfo[counter].SetActive(true);
            NextUiButtonGo.SetActive(true);
        }
        if (counter == 0)
        {
            PreviousUiButtonGo.SetActive(false);
        }
    }
}
