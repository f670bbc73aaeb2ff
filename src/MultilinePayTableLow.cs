/*
 * Holds eleven per-symbol pay tables set in the Inspector and turns a symbol index and a match
 * count into a win multiplier. CkeckInPayTable picks the table and clears the stored multiplier,
 * then SetMultiplier reads the y of the row for that count. WiningMultiPlyerOnALine returns the
 * last result, which holds only until the next check. The instance is set in Start, so it is null
 * before then.
 */
using UnityEngine;


public class MultilinePayTableLow : MonoBehaviour
{
    public static MultilinePayTableLow instance;
    [SerializeField]
    public Vector2[] item1;
    [SerializeField]
    public Vector2[] item2;
    [SerializeField]
    public Vector2[] item3;
    [SerializeField]
    public Vector2[] item4;
    [SerializeField]
    public Vector2[] item5;
    [SerializeField]
    public Vector2[] item6;
    [SerializeField]
    public Vector2[] item7;
    [SerializeField]
    public Vector2[] item8;
    [SerializeField]
    public Vector2[] item9;
    [SerializeField]
    public Vector2[] item10;
    [SerializeField]
    public Vector2[] item11;
    public Vector2[] autoSpinActive;

    int winingMultiplyer;

    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// Rows run from most matches down: five matches read row 0 and one match reads row 4. The y is
    /// truncated, so 2.9 gives 2. Any other count leaves the multiplier unchanged.
    /// </summary>
    internal void SetMultiplier(int matchCount, Vector2[] payTable)
    {
        switch (matchCount)
        {
            case 5:
                winingMultiplyer = (int)payTable[0].y;
                break;
            case 4:
                winingMultiplyer = (int)payTable[1].y;
                break;
            case 3:
                winingMultiplyer = (int)payTable[2].y;
                break;
            case 2:
                winingMultiplyer = (int)payTable[3].y;
                break;
            case 1:
                winingMultiplyer = (int)payTable[4].y;
                break;
        }
    }

    internal int WiningMultiPlyerOnALine()
    {
        return winingMultiplyer;
    }

    internal int CkeckInPayTable(int itemIndex, int matchCount)
    {
        winingMultiplyer = 0;
        // An itemIndex outside 0 to 10 keeps this default, so it is priced as item1.
        Vector2[] payTable = item1;
        switch (itemIndex)
        {
            case 0:
                payTable = item1;
                break;
            case 1:
                payTable = item2;
                break;
            case 2:
                payTable = item3;
                break;
            case 3:
                payTable = item4;
                break;
            case 4:
                payTable = item5;
                break;
            case 5:
                payTable = item6;
                break;
            case 6:
                payTable = item7;
                break;
            case 7:
                payTable = item8;
                break;
            case 8:
                payTable = item9;
                break;
            case 9:
                payTable = item10;
                break;
            case 10:
                payTable = item11;
                break;
        }

        // Guards the row read: three matches need row 2, so the table must hold at least 3 rows.
        // With fewer rows the result stays 0.
        if (5 - matchCount < payTable.Length)
            SetMultiplier(matchCount, payTable);
        return winingMultiplyer;
    }
}
