/*
 * Times a pending in-app purchase frame by frame and, after sixty seconds, stops both loading
 * indicators and shows the connectivity warning. Callers reach it through the static instance set
 * in Awake.
 */
using UnityEngine;

public class ProcessingPurchaseSc : MonoBehaviour {

    public static ProcessingPurchaseSc instance;
    public   float _purchaseTiming;
    public bool _isPurchasing;

    private void Awake()
    {
        instance = this; 
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(_isPurchasing)
        {
            FunctionToCalculateTimingOfInAppLoading();

            // Clearing _isPurchasing and resetting the timer make the warning fire only once per
            // purchase.
            if(_purchaseTiming > 60f)
            {
                _isPurchasing = false;

                StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
                StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());

                PopUpManagerScript.instance.FunctionToShowWarningPopUp("Check Your Internet Connectivity!");

                _purchaseTiming = 0f;
            }
         }       
	} 

    void FunctionToCalculateTimingOfInAppLoading()
    {
        _purchaseTiming += Time.deltaTime;
    }


    public void FunctionToInitializepurchase(bool _initialize)
    {
        // Passing false stops timing but keeps the elapsed value; the next true resets it to zero.
        if(_initialize)
        {
            _isPurchasing = _initialize;
            _purchaseTiming = 0f;
        }
        else
        {
            _isPurchasing = _initialize;
        }
    }
}
