/*
 * Opens one of twelve UI panels per public method; each method is meant to be bound to a button's
 * click event and only calls SetActive(true) on its own panel. No method here hides or closes any
 * panel. Each panel field must be assigned in the Inspector, or clicking its button throws a null
 * reference.
 */
using UnityEngine;

public class DemoButtonScript : MonoBehaviour
{
    /// <summary>
    /// Each panel field is used by exactly one Button method below, and the pairs follow the same
    /// order.
    /// </summary>
    public GameObject settngsPanel;
    public GameObject supportPanel;
    public GameObject AboutSYNOZAPanel;
    public GameObject LowChipPanel;
    public GameObject FreeRewardsPanel;
    public GameObject ChipPurchaseSuccessPanel;
    public GameObject DailyRewardsGamePanel;
    public GameObject DailyRewardsPanel;
    public GameObject EntryCompletePanel;
    public GameObject WinATripPanel;
    public GameObject InboxPanel;
    public GameObject ChipStorePanel;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void Button1Settings()
    {
        // Calling SetActive(true) on a panel that is already active changes nothing, so repeated
        // clicks have no extra effect.
        settngsPanel.SetActive(true);
    }

    public void Button2Support()
    {
        supportPanel.SetActive(true);
    }

    public void Button3SYNOZA()
    {
        AboutSYNOZAPanel.SetActive(true);
    }

    public void Button4LOWChip()
    {
        LowChipPanel.SetActive(true);
    }

    public void Button5FreeReward()
    {
        FreeRewardsPanel.SetActive(true);
    }

    public void Button6ChipSuccess()
    {
        ChipPurchaseSuccessPanel.SetActive(true);
    }

    public void Button7DailyRewardGame()
    {
        DailyRewardsGamePanel.SetActive(true);
    }

    public void Button8DailyRewardPanel()
    {
        DailyRewardsPanel.SetActive(true);
    }

    public void Button9EntryComplete()
    {
        EntryCompletePanel.SetActive(true);
    }

    public void Button10WinAtrip()
    {
        WinATripPanel.SetActive(true);
    }

    public void Button11Inbox()
    {
        InboxPanel.SetActive(true);
    }

    public void Button12ChipStore()
    {
        ChipStorePanel.SetActive(true);
    }

}
