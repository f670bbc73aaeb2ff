/*
 * Offers one static interstitial call that returns true whatever forced is.
 */
using UnityEngine;

public class MyChartboost : MonoBehaviour 
{
	void Start () 
	{

	}

	public static bool ShowInterstial (bool forced = false)
	{
return true;
	}
}
