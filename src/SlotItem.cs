/*
 * One symbol cell of the reels. ColumnManager sets its symbol on each spin: animationIndex is the
 * symbol's index in the current symbol set and pay table, itemType its kind (wild, scatter, bonus
 * or normal), and the renderer on the same object shows the symbol's texture.
 */
using UnityEngine;

public class SlotItem : MonoBehaviour
{
    public SlotItemType itemType;
    public int animationIndex;

    internal void SetItem(int index, SlotItemType type, Texture2D texture)
    {
        animationIndex = index;
        itemType = type;
        GetComponent<Renderer>().material.mainTexture = texture;
    }
}
