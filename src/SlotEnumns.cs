/*
 * Slot symbol kinds, game themes and rooms; Themes and Rooms list their shared names in different
 * orders.
 */
using UnityEngine;

public enum SlotItemType
{
    Wild,
    Scatter,
    Normal,
    Bonus,
}

public enum Themes
{
    Casino,
    Farm,
    Egypt,
    Retro,
    Vegas,
    Witch,
    Zombie,
    CasinoJourney = Casino,
}

public enum Rooms
{
    Casino,
    Witch,
    Egypt,
    Zoombie,
    Vegas,
    Farm,
}
