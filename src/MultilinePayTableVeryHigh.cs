/*
 * Converts a symbol index from 0 to 7 and a match count from 1 to 5 into a win multiplier from
 * eight Inspector tables. CkeckInPayTable clears the stored multiplier, selects the table and has
 * SetMultiplier read the row for the count. WiningMultiPlyerOnALine hands back that value until
 * the next check.
 */
using UnityEngine;

public class MultilinePayTableVeryHigh : MonoBehaviour
{
    public static MultilinePayTableVeryHigh instance;
    
    public Vector2[] item1;
   
    public Vector2[] item2;
    

    public Vector2[] item3;
 
    public Vector2[] item4;
   
    public Vector2[] item5;
   
    public Vector2[] item6;
    
    public Vector2[] item7;

    public Vector2[] item8;
 
    public Vector2[] autoSpinActive;

    int winingMultiplyer;
    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// Five matches read row 0, down to one match at row 4. The float y is truncated, so 7.5 gives
    /// 7.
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
        // Only indexes 0 to 7 choose a table; any other index is priced with item1.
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
   
        }

        // Ensures row 5 minus matchCount exists: four matches need at least 2 rows, otherwise the
        // cleared 0 is returned.
        if (5 - matchCount < payTable.Length)
            SetMultiplier(matchCount, payTable);
        return winingMultiplyer;
    }

}
