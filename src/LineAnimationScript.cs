/*
 * Holds the highlight box prefab that GameOperations places over each scatter symbol. Reached
 * through the static instance set in Awake.
 */
using UnityEngine;

public class LineAnimationScript : MonoBehaviour
{
    public static LineAnimationScript instance;

    public GameObject highlightBoxPrefab;

    void Awake()
    {
        instance = this;
    }
}
