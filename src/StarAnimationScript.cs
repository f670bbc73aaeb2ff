using UnityEngine;

public class StarAnimationScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void StarAnimationFinished()
    {
        TotalGameCreditManagerScript.mGameCreditManagerScript.Save();
        TotalGameCreditManagerScript.mGameCreditManagerScript.DelayBeforeProgressReset();
        this.gameObject.SetActive(false);

        Debug.Log(" SAVE CALLED FROM STARANIMATION FINISH");
    }
}
