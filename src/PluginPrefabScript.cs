/*
 * Keeps this object alive across scene loads; Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class PluginPrefabScript : MonoBehaviour {

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

	// Use this for initialization
	void Start () {
		
	}

}
