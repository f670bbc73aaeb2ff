/*
 * Each time the object is enabled, writes this device's deviceUniqueIdentifier into the assigned
 * Text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class FetchDeviceId : MonoBehaviour
{

    public Text Device_id_Text;

    // Use this for initialization
    void Start()
    {

    }
    void OnEnable()
    {
        FetchDevice_Id();
    }
    // Update is called once per frame
    void Update()
    {

    }

    void FetchDevice_Id()
    {
        Device_id_Text.text = string.Empty + SystemInfo.deviceUniqueIdentifier;

    }




}
