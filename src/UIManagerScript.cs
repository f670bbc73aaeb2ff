/*
 * Holds whether the video panel is showing; while it is, MyButtonScript's buttons do nothing.
 */
using UnityEngine;

public class UIManagerScript : MonoBehaviour
{
    public static bool isVideoPannelShowing;
}
