/*
 * The classic slot menu's store popup (on MainScreen's storeScreenPopupPrefab). While one exists,
 * instance names it, so MainScreen opens no second one; its close button destroys it, and instance
 * with it.
 */
using UnityEngine;

public class StoreScreen : MonoBehaviour
{
    public static StoreScreen instance;

    void Awake()
    {
        instance = this;
    }

    public void OnCloseButtonClicked()
    {
        Destroy(gameObject);
    }
}
