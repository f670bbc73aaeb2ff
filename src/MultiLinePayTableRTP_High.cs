/*
 * Maps a symbol index from 0 to 4 and a match count to a win multiplier read from five Inspector
 * tables, and only three, four or five matches pay. The result is kept in a field that
 * WiningMultiPlyerOnALine returns until the next check.
 */
using UnityEngine;

public class MultiLinePayTableRTP_High : MonoBehaviour
{
    public static MultiLinePayTableRTP_High instance;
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
    /// Five, four and three matches read rows 0, 1 and 2. Any other count, such as 2, leaves the
    /// cleared 0.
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

        // Skips the read when the table is too short, for example a 2-row table with three
        // matches.
        if (5 - matchCount < payTable.Length)
            SetMultiplier(matchCount, payTable);
        return winingMultiplyer;
    }
}
