/*
 * Waits 1.5 seconds after Check_CurrentBalance, then has APIManager queue the reward-points
 * request; instance is assigned in Start.
 */
using UnityEngine;

public class CheckCustomerbalanceCheck : MonoBehaviour
{
    public static CheckCustomerbalanceCheck instance;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Check_CurrentBalance()
    {
        // Invoke finds the method by its string name, so renaming DelayBeforeCalling breaks this
        // call without a compile error.
        Invoke("DelayBeforeCalling", 1.5f);
    }

    void DelayBeforeCalling()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetRewardPoints);
    }
}
