/*
 * Holds seven Inspector-assigned arrays of symbol textures, one per set name. It publishes itself
 * through a static instance set in Awake, so other scripts may read it from their Start onward.
 */
using UnityEngine;

public class SlotItemsTexturesContainerSc : MonoBehaviour {

    public static SlotItemsTexturesContainerSc instance;

    public Texture2D[] slotItemTexturesSetLow;

    public Texture2D[] slotItemTexturesSetMedium;

    public Texture2D[] slotItemTexturesSetHigh;

    public Texture2D[] slotItemTexturesSetVeryHigh;


    public Texture2D[] slotItemTexturesSetRTP_High;
    public Texture2D[] slotItemTexturesSetRTP_Medium;
    public Texture2D[] slotItemTexturesSetRTP_Low;  
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start () {
	
	}
	
    void Update()
    {
        
	}
}
