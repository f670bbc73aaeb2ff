/*
 * Each time this object is enabled, it asks PopUpManagerScript to reset the input fields.
 */
using UnityEngine;


public class EntryInputScript : MonoBehaviour
{
    public static EntryInputScript instance;
    void OnEnable()
    {
        PopUpManagerScript.instance.FunctionToResetInputs();

    }

    // Use this for initialization
    void Start ()
    {


    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}


    
}
