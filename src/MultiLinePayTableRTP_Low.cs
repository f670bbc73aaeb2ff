/*
 * Looks up a win multiplier from five Inspector tables by symbol index from 0 to 4 and match
 * count. The multiplier is cleared first, then set only for three to five matches, and
 * WiningMultiPlyerOnALine returns it until the next check.
 */
using UnityEngine;

public class MultiLinePayTableRTP_Low : MonoBehaviour
{
    public static MultiLinePayTableRTP_Low instance;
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
  

    int winingMultiplyer;

    void Start()
    {
        instance = this;
    }
    /// <summary>
    /// Only counts 5, 4 and 3 set a value, from rows 0 to 2. The y component is cast to int,
    /// dropping any fraction.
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
        }
    }

    internal int WiningMultiPlyerOnALine()
    {
        return winingMultiplyer;
    }

    internal int CkeckInPayTable(int itemIndex, int matchCount)
    {
        winingMultiplyer = 0;
        // item1 is the fallback for an index outside 0 to 4.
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
        }

        if (5 - matchCount < payTable.Length)
            SetMultiplier(matchCount, payTable);
        return winingMultiplyer;
    }
}
