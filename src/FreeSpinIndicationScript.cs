/*
 * Slides a free-spin banner down from three units above and, when asked through the static
 * instance, sends it back up and removes it.
 */
using UnityEngine;


public class FreeSpinIndicationScript : MonoBehaviour {

	public static FreeSpinIndicationScript instance;

	
	void Awake(){
		instance = this;
	}

	void Start () {
		
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		transform.position = new Vector3 (-0.2f, 1.65f, -2f);
		
		iTween.MoveFrom(this.gameObject, transform.position + new Vector3(0,3,0), 1f );
	}
	

	internal void  DestroyFreeSpinIndication(){
		
		iTween.MoveTo(this.gameObject, transform.position + new Vector3(0,3,0), 0f );
		
		Destroy(this.gameObject, 4f);
	}
}
