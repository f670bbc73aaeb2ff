/*
 * Slot spin states and poker winning hands ordered weakest to strongest, with WINS_NO counting
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

public enum GameState
{
    none,
    isSpining,
    isReady,
    isSpiningComplete
}

public enum Wins
{
    WIN_JACKS_OR_BETTER, WIN_TWO_PAIR, WIN_THREE_OF_A_KIND, WIN_STRAIGHT, WIN_FLUSH, WIN_FULL_HOUSE, WIN_FOUR_OF_A_KIND, WIN_STRAIGHT_FLUSH, WIN_ROYAL_FLUSH, WINS_NO
};
