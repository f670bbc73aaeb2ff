/*
 * Five states a pixel cell can take, with EMPTY as the default zero.
 */
using UnityEngine;

public enum PIXELSTYLE
{
    EMPTY,
    PATH,
    TYPE1,
    TYPE2,
    FILL
}
