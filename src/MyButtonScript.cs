/*
 * Calls the chosen method on the assigned behaviour 0.1 seconds after a mouse release on this
 * object, and does nothing while the video panel shows.
 */
using UnityEngine;

public class MyButtonScript : MonoBehaviour {

    public MonoBehaviour scriptToCall;
    public string methodToInvoke;

    // Detects a mouse button click event once the mouse button is released
    void OnMouseUp()
    {
        if (UIManagerScript.isVideoPannelShowing)
        {
            return;
        }
        
        if (scriptToCall != null)
        {
            scriptToCall.Invoke(methodToInvoke, 0.1f);
        }
    }
}
