/*
 * One payline: rows holds, for each of the 5 columns, the row (0 to 2) the line crosses, set in
 * the Inspector. TraceForCombinations counts the symbols that match from the left, wilds standing
 * in for the line's first other symbol, prices the count in SlotManager's current pay table and
 * shows lineGfx when the line pays. It also counts the bonus symbols anywhere on the line.
 */
using UnityEngine;

public class LineItem : MonoBehaviour
{
    public GameObject lineGfx;
    public int[] rows;

    internal int lineNumberIndex;
    internal int count;
    internal int winingMultiplyer;
    internal int bonusSlotItemCount;

    SlotItem[] lineItems = new SlotItem[5];

    internal void SetCurrentLineItems()
    {
        for (int i = 0; i < 5; i++)
        {
            lineItems[i] = ColumnManager.instance.GetSlotItemAt(i, rows[i]);
        }
    }

    internal void TraceForCombinations()
    {
        bonusSlotItemCount = 0;
        for (int i = 0; i < 5; i++)
        {
            if (lineItems[i].itemType == SlotItemType.Bonus)
            {
                bonusSlotItemCount++;
            }
        }

        // The line's symbol is its first non-wild one; five wilds pay as wilds.
        int first = 0;
        while (first < 4 && lineItems[first].itemType == SlotItemType.Wild)
        {
            first++;
        }
        int lineSymbol = lineItems[first].animationIndex;

        count = 0;
        while (count < 5 && (lineItems[count].itemType == SlotItemType.Wild || lineItems[count].animationIndex == lineSymbol))
        {
            count++;
        }

        winingMultiplyer = SlotManager.instance.currentPayTable(lineSymbol, count);
        EnableLine(winingMultiplyer > 0);
    }

    internal void Reset()
    {
        count = 0;
        winingMultiplyer = 0;
        bonusSlotItemCount = 0;
        EnableLine(false);
    }

    internal void EnableLine(bool enable)
    {
        lineGfx.SetActive(enable);
    }
}
