/*
 * Keeps a static instance set in Awake and records whether billing is supported through its event
 * callbacks. Purchase failures are forwarded to InAppController, while consume failures are only
 * logged.
 */
using UnityEngine;
using Facebook.Unity;

public class InAppControllerAndroid : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Awake, so it is null before this object has awoken.
	/// </summary>
	internal static InAppControllerAndroid instance;

	internal bool isBillingSupported;
	//	This is your public key. It is used for purchase verification.
	private string publicKey = "YOUR_LICENSE_PUBLIC_KEY";

	//	This is the ID of the item we will try to purchase by test
	private string currentDummyIdentifier = string.Empty;



	void Awake()
	{
		instance = this;
	}

	void Start () 
	{
	}
		
	void OnEnable()
	{
	}
	
	void OnDisable()
	{
	}

	void billingSupportedEvent()
	{
		isBillingSupported = true;
	}
	
	void billingNotSupportedEvent(string error) 
	{
		isBillingSupported = false;
	}
	
	void OnPurchaseFailed(string error)
	{
		InAppController.instance.OnPurchaseFailed (error);
	}

	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log ("consumePurchaseFailedEvent: " + error);
	}
}
