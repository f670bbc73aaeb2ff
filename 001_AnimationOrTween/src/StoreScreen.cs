/*
 * The classic slot menu's store popup (on MainScreen's storeScreenPopupPrefab). While one exists,
 * instance names it, so MainScreen opens no second one.
 */
using UnityEngine;

public class StoreScreen : MonoBehaviour
{
    public static StoreScreen instance;

    void Awake()
    {
        instance = this;
    }
}
