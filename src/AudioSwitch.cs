/*
 * Flips Unity's global audio pause flag on every SwitchAudio call.
 */
using UnityEngine;


public class AudioSwitch : MonoBehaviour {

	public void SwitchAudio()
	{
		// The pause flag is static, so it affects all listener audio.
		if (AudioListener.pause) 
		{
			AudioListener.pause = false;
		} 
		else 
		{
			AudioListener.pause = true;
		}
	}
}
