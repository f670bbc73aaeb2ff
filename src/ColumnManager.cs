/*
 * Holds the 5 columns of 3 symbol cells, set in the Inspector column by column in slotItems (column
 * c, row r at c * 3 + r). FillColumns gives every cell a random symbol of the given set; the kind
 * of symbol index i is slotItemTypes[i], and indexes past its end are Normal. Reached through the
 * static instance set in Awake.
 */
using UnityEngine;

public class ColumnManager : MonoBehaviour
{
    public static ColumnManager instance;

    public SlotItem[] slotItems;

    public SlotItemType[] slotItemTypes;

    void Awake()
    {
        instance = this;
    }

    internal SlotItem GetSlotItemAt(int column, int row)
    {
        return slotItems[column * 3 + row];
    }

    internal void FillColumns(Texture2D[] itemTextures)
    {
        for (int i = 0; i < slotItems.Length; i++)
        {
            int index = Random.Range(0, itemTextures.Length);
            slotItems[i].SetItem(index, index < slotItemTypes.Length ? slotItemTypes[index] : SlotItemType.Normal, itemTextures[index]);
        }
    }
}
