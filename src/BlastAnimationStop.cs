/*
 * Turns its own GameObject off whenever StopBlastAnimation is called.
 */
using UnityEngine;

public class BlastAnimationStop : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void StopBlastAnimation()
	{
		gameObject.SetActive(false);
	}
}
