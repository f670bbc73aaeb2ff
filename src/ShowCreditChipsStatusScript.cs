using UnityEngine;

public class ShowCreditChipsStatusScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable(){
		DashboardScript.instance.FunctionForShowChips ();
		DashboardScript.instance.FunctionForShowCredits ();
	}
}
