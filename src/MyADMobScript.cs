/*
 * Holds the interstitial and banner IDs in static fields that Initialize sets, and logs
 * initialization and then an interstitial load request.
 */
using UnityEngine;

public class MyADMobScript : MonoBehaviour 
{
	public static string bannerID ;
	public static string interstialID;

	void Start () 
	{
	

	}
	/// <summary>
	/// The interstitial ID comes first and the banner ID second.
	/// </summary>
	internal static void Initialize (string _interstialID, string _bannerID)
	{
		print ("Admob Inititlized");
		bannerID = _bannerID;
		interstialID = _interstialID;

		RequestInterstial();
	}
	internal static void RequestInterstial ()
	{
		print ("Load Admob Interstial");


	}
	internal static bool ShowInterstial ()
	{
return true;

	}
	internal static void RequestBanner ()
	{

	}
	internal static void DestroyBanner()
	{

	}
	internal static void HideBanner()
	{

	}
}
