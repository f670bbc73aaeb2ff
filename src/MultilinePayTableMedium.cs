/*
 * Turns a symbol index from 0 to 9 and a match count into a win multiplier from ten Inspector
 * tables. CkeckInPayTable clears the multiplier, picks a table by symbol index and lets
 * SetMultiplier read the row for the match count. WiningMultiPlyerOnALine returns that result
 * until the next check.
 */
using UnityEngine;

public class MultilinePayTableMedium : MonoBehaviour
{
    public static MultilinePayTableMedium instance;
    
    public Vector2[] item1;
   
    public Vector2[] item2;
   
    public Vector2[] item3;
   
    public Vector2[] item4;

    public Vector2[] item5;

    public Vector2[] item6;
  
    public Vector2[] item7;
 
    public Vector2[] item8;
  
    public Vector2[] item9;

    public Vector2[] item10;
    
    public Vector2[] autoSpinActive;
    int winingMultiplyer;

    void Start()
    {

        instance = this;
    }
   
    /// <summary>
    /// Five matches read row 0 and one match reads row 4, taking the y truncated to int. A count
    /// outside 1 to 5 leaves the value as it was.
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
        // Indexes outside 0 to 9 fall back to item1.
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
     
        }

        // With four matches the table needs at least 2 rows, since row 1 is read. A shorter table
        // keeps the cleared 0.
        if (5 - matchCount < payTable.Length)        
        SetMultiplier(matchCount, payTable);        
        return winingMultiplyer;
    }

}
