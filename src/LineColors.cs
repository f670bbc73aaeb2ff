/*
 * Holds the tint of each payline, set in the Inspector: LineManager gives line i the colour
 * lineColors[i]. Reached through the static instance set in Awake.
 */
using UnityEngine;

public class LineColors : MonoBehaviour
{
    public static LineColors instance;

    public Color[] lineColors;

    void Awake()
    {
        instance = this;
    }
}
