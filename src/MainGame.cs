/*
 * The classic slot's (t1classic) game holder, as far as the lobby scripts reach it: the player's
 * chip count, which FetchingDataClass and DashboardScript set after a balance change, and the
 * popup collider that blocks the game while a lobby popup is open.
 */
using UnityEngine;

public class MainGame : MonoBehaviour
{
    public static MainGame the;

    public int PlayerChips;
    public GameObject PopUpCollider;

    void Awake()
    {
        the = this;
    }
}
