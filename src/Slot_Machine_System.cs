/*
 * The single-line slot's (02_Slots_Game_Scene) machine, as far as the lobby scripts reach it: its
 * balance, which FetchingDataClass and DashboardScript set after a balance change, and the block
 * collider that covers its buttons while the lobby works. ActivateButtons, started by name once the
 * lobby's chip count-up has finished, takes the collider away so the buttons work again.
 */
using System.Collections;
using UnityEngine;

public class Slot_Machine_System : MonoBehaviour
{
    public static Slot_Machine_System Instace;

    public int def_balance_value;
    public GameObject blockCollider1;

    void Awake()
    {
        Instace = this;
    }

    public IEnumerator ActivateButtons()
    {
        yield return null;
        blockCollider1.SetActive(false);
    }
}
