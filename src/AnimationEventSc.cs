/*
 * Hides the blackjack result popups half a second after AnimationFinishedEvent runs, unless the
 * shuffle image is showing.
 */
using UnityEngine;

public class AnimationEventSc : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void AnimationFinishedEvent()
    {
        Debug.Log("AnimationFinishedEvent Finished");

        Invoke("DelayBeforePopUpDisabling", 0.5f);
    }

    //To DisableThe PopUp Efter Animation.............
    void DelayBeforePopUpDisabling()
    {
        // While the shuffle image is active in the hierarchy, every popup stays as it is;
        // otherwise the background and all result images are switched off together.
        if(!CardManagement.Instance.ShuffleImg.gameObject.activeInHierarchy)
        {
        CardManagement.Instance.PopUp_BG.gameObject.SetActive(false);
        CardManagement.Instance.UnluckyImage.gameObject.SetActive(false);
        CardManagement.Instance.LuckyImage.gameObject.SetActive(false);
        CardManagement.Instance.PushPopUp.gameObject.SetActive(false);
        CardManagement.Instance.BlackjackPopUpImg.gameObject.SetActive(false);
        CardManagement.Instance.SurrenderImg.gameObject.SetActive(false);
        }

    }
}
