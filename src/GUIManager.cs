/*
 * The multi-line slot's (Game Play) controls and read-outs. UpdateGUI shows SlotManager's chips,
 * total bet, bet per line and number of lines; UpdateWiningAmount shows the current spin's win.
 * SetGuiButtonState makes the spin and auto spin buttons usable or not: SlotManager turns them off
 * as a spin starts, and OnSpinComplete, called when a spin with its effects is over, redraws and
 * turns them back on.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
    public static GUIManager instance;

    public Text totalChipText;
    public Text totalBetText;
    public Text betPerLineText;
    public Text noOfLinesText;
    public Text winText;

    public Button spinButton;
    public Button autoSpinButton;

    void Awake()
    {
        instance = this;
    }

    public void UpdateGUI()
    {
        totalChipText.text = SlotManager.instance.Total_Game_Chip.ToString("n0");
        totalBetText.text = SlotManager.instance.totalBetAmount.ToString("n0");
        betPerLineText.text = SlotManager.instance.betPerLineAmount.ToString("n0");
        noOfLinesText.text = SlotManager.instance.noOfLinesSelected.ToString();
    }

    public void UpdateWiningAmount()
    {
        winText.text = SlotManager.instance.currentSpinWinningAmount.ToString("n0");
    }

    public void OnSpinComplete()
    {
        UpdateGUI();
        SetGuiButtonState(true);
    }

    public void SetGuiButtonState(bool _state)
    {
        spinButton.interactable = _state;
        autoSpinButton.interactable = _state;
    }
}
