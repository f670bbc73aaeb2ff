using UnityEngine;
#if UNITY_ANDROID || UNITY_IPHONE

#endif

public class MyHeyZap : MonoBehaviour 
{
	static string heyzapID ;

	internal static void Initialize (string id)
	{
		print ("Heyzap Inititlized");
		heyzapID = id;
	}
	internal static bool ShowInterstial (bool forced = false)
	{
return true;
	}
}
