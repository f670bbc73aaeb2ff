/*
 * Pops a multiplier label in by scaling it up from zero over two seconds, then shrinks it away and
 * destroys it.
 */
using UnityEngine;

public class NXWinMultiPlyerScript : MonoBehaviour {



	public iTween.EaseType easeType;

	public GameObject multiPlyerGo;

	void Start () {


		transform.position = new Vector3 (50f, 0.15f, -3f);

		Invoke ("ShowText", 0.1f);

	}

	void ShowText(){

		multiPlyerGo.SetActive (true);

		iTween.Defaults.easeType = easeType;

		iTween.ScaleFrom (gameObject,Vector3.zero,2f);

		Invoke ("HideText", 2f);

	}


	void HideText(){

		iTween.Defaults.easeType = easeType;

		iTween.ScaleTo (gameObject,Vector3.zero,0.5f);

		// The 0.6-second delay lets the 0.5-second shrink finish before the object is removed.
		Destroy (gameObject,0.6f);

	}


}
