/*
 * Plays the assigned animation clip 0.3 s after the pop-up is enabled. On disable, it puts the
 * RectTransform back at the world position recorded in Start, so each opening animates from the
 * same place.
 */
using UnityEngine;

public class PopUpAnimationSc : MonoBehaviour {

	public AnimationClip _AnimationClip;
	public Vector3 InitialPosition;

	// Use this for initialization
	void Start () {
		Debug.Log ("Animation Clip Name: "+_AnimationClip.name);
		InitialPosition = this.gameObject.GetComponent<RectTransform> ().position;

	}

	// Update is called once per frame
	void Update () {

	}

	void OnEnable(){
		Invoke ("DelayBeforeAnimation", 0.3f);
	}

	void OnDisable(){
		this.gameObject.GetComponent<RectTransform> ().position = InitialPosition;
	}

	private void DelayBeforeAnimation(){
		this.gameObject.GetComponent<Animation> ().Play ("" + _AnimationClip.name,AnimationPlayMode.Mix);
	}



}
