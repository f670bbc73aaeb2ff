/*
 * Gives the win multiplier for a symbol index from 0 to 4 and a match count, reading five
 * Inspector tables. CkeckInPayTable resets the stored value, chooses the table and calls
 * SetMultiplier, and WiningMultiPlyerOnALine returns the latest value.
 */
using UnityEngine;

public class MultiLinePayTableRTP_Medium : MonoBehaviour
{
    public static MultiLinePayTableRTP_Medium instance;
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
    /// Reads row 5 minus matchCount, so three matches take row 2. Counts below three pay nothing.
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

        // With two matches and a table of four or more rows this check passes, but SetMultiplier
        // has no case for 2, so the result is still 0.
        if (5 - matchCount < payTable.Length)
            SetMultiplier(matchCount, payTable);
        return winingMultiplyer;
    }
}
