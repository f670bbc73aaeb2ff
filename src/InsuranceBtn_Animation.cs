/*
 * Plays or stops the insurance clip on this object's legacy Animation component 0.3 s after
 * FunctionToCallAnimation is called, depending on whether the Button is interactable at that
 * moment. Start sets the static Instance, which holds the most recently started component.
 */
using UnityEngine;

public class InsuranceBtn_Animation : MonoBehaviour
{
    public AnimationClip InsuranceBtn_AnimationClip;

    public static InsuranceBtn_Animation Instance;

    // Use this for initialization
    void Start()
    {
        Instance = this;
        Debug.Log("Animation Clip Name: " + InsuranceBtn_AnimationClip.name);
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void FunctionToCallAnimation()
    {
        // Because of the delay, interactable is read 0.3 s after this call rather than when it is
        // made.
        Invoke("DelayBeforeInsurtanceAnimation", 0.3f);
    }

    private void DelayBeforeInsurtanceAnimation()
    {
        if (this.gameObject.GetComponent<UnityEngine.UI.Button>().interactable == true)
        {
            Debug.Log("DelayBeforeInsurtanceAnimation Called");
            // Mix mode blends this clip with any other clips that are playing instead of stopping
            // them.
            this.gameObject.GetComponent<Animation>().Play("" + InsuranceBtn_AnimationClip.name, AnimationPlayMode.Mix);
        }
        else if(this.gameObject.GetComponent<UnityEngine.UI.Button>().interactable == false)
        {
            Debug.Log("DelayBeforeInsurtanceAnimation Called");
            this.gameObject.GetComponent<Animation>().Stop("" + InsuranceBtn_AnimationClip.name);
        }
    }
}
