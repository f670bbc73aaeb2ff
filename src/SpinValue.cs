/*
 * Spins a wheel image and reports which labelled segment it stops on. Update turns the wheel by
 * the current speed every frame. The RotateWheel coroutine steps that speed up and then back down
 * to zero. Meanwhile, 2D trigger contacts keep overwriting BonusVAl with the text of each named
 * label that enters. About 7.9 seconds after a spin starts, the last recorded text goes to the
 * popup manager's win popup; Awake needs PopUpManagerScript.instance to exist already.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinValue : MonoBehaviour
{
    public static SpinValue instance;
    public GameObject SpinPanelCloseBtn;

    public string BonusVAl;

    public Image Wheel;
    /// <summary>
    /// Accumulated angle in degrees: only z grows, by speed times frame time, and it is never reset
    /// between spins.
    /// </summary>
    Vector3 rotationEuler;
    /// <summary>
    /// Degrees per second; it is 0 by default, so the wheel stands still until RotateWheel runs.
    /// </summary>
    int speed;

    // Start is called before the first frame update

    void Awake()
    {
        instance = this;
        Debug.Log("SpinValue called");
        PopUpManagerScript.instance.SpinBtn.interactable = true;
        PopUpManagerScript.instance.SpinChipCollectBtn.interactable = false;
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        rotationEuler += Vector3.forward * speed * Time.deltaTime;

        // The angle is negated, so the wheel turns toward negative z.
        Wheel.transform.rotation = Quaternion.Euler(-rotationEuler);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Only these ten object names update BonusVAl and any other collider is ignored; if none
        // enters, BonusVAl keeps its previous value.
        if (collision.gameObject.name == "10000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "5000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "9000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "1000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "3000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "8000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "2000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "7000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "4000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }

        else if (collision.gameObject.name == "6000Text")
        {
            BonusVAl = collision.gameObject.GetComponent<Text>().text;
        }
    }



    public void LerpToNearest()
    {
    }

    public void CallSpinCoroutine()
    {
        SpinPanelCloseBtn.GetComponent<Button>().interactable = false;
        Debug.Log("FunctionToSpin");
        // Started by name, so renaming RotateWheel breaks this call; the close button is not
        // re-enabled anywhere in this class.
        StartCoroutine("RotateWheel");
    }


    public IEnumerator RotateWheel()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            HeaderCanvasScript.instance.GameAudioSource.PlayOneShot(HeaderCanvasScript.instance.BonusWheelSound);
        }

        // Each speed holds for the wait that follows it: 90×0.1 + 180×0.2 + 270×0.3 + 360×0.4 +
        // 450×1.5 + 360×1.4 + 270×1.2 + 180×1.0 + 100×0.5 + 75×0.45 + 50×0.4 + 25×0.35 ≈ 2065.5
        // degrees, about 5.7 turns, varying slightly with frame timing.
        speed = 90;

        yield return new WaitForSeconds(0.1f);
        speed = 180;

        yield return new WaitForSeconds(0.2f);
        speed = 270;

        yield return new WaitForSeconds(0.3f);
        speed = 360;

        yield return new WaitForSeconds(0.4f);
        speed = 450;

        yield return new WaitForSeconds(1.5f);
        speed = 360;

        yield return new WaitForSeconds(1.4f);
        speed = 270;

        yield return new WaitForSeconds(1.2f);
        speed = 180;

        yield return new WaitForSeconds(1.0f);
        speed = 100;

        yield return new WaitForSeconds(0.5f);
        speed = 75;

        yield return new WaitForSeconds(0.45f);
        speed = 50;

        yield return new WaitForSeconds(0.4f);
        speed = 25;

        yield return new WaitForSeconds(0.35f);
        speed = 0;

        yield return new WaitForSeconds(0.05f);

        // Called by name after one more short delay, so the label last entered before speed
        // reached 0 is the one reported.
        Invoke("FunctionToStoreSpinVal", 0.05f);

        StopCoroutine("RotateWheel");

    }

    void FunctionToStoreSpinVal()
    {
        PopUpManagerScript.instance.FunctionToCallWinPopUp(BonusVAl);
    }
}
