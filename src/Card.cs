/*
 * Card suits and ranks, with ace ranked highest; each trailing _NO value equals the count.
 */
using UnityEngine;
using UnityEngine.UI;

public enum CardType
{
    TYPE_HEARTS, TYPE_SPADES, TYPE_DIAMONDS, TYPE_CLUBS, TYPES_NO
};

public enum CardValue
{
    VALUE_2, VALUE_3, VALUE_4, VALUE_5, VALUE_6, VALUE_7, VALUE_8, VALUE_9, VALUE_10, VALUE_J, VALUE_Q, VALUE_K, VALUE_A, VALUES_NO
};
