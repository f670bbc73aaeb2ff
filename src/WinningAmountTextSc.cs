/*
 * Animates a winning-amount label each time its GameObject is enabled. After 0.5 s, two coroutines
 * run side by side on the same Text and Outline. One fades both alphas from 0 to 1 over 0.5 s. The
 * other moves the label toward LerpTarget for 1.5 s, then fades both alphas back to 0 over 1.5 s,
 * restores the starting position and deactivates the object, so enabling it again replays the
 * effect.
 */
using UnityEngine;
using System.Collections;

public class WinningAmountTextSc : MonoBehaviour
{
    public UnityEngine.UI.Text LerpTarget;

    private Vector3 _TextInitialPos;

    // Use this for initialization
    void Start()
    {
        // Start runs only once, so the position recorded here is the one every run returns to.
        _TextInitialPos = this.gameObject.GetComponent<RectTransform>().position;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        Invoke("DelayBeforeWinningTextEffect", .5f);
    }

    private void DelayBeforeWinningTextEffect()
    {
        // The fade-in finishes at 0.5 s, well before the fade-out begins after the 1.5 s move, so
        // the two coroutines never write the colour at the same time.
        StartCoroutine("FunctionForLerpingWinningText");
        StartCoroutine("FunctionForWinningTextFading");
    }

    IEnumerator FunctionForWinningTextFading()
    {
        float elapsedTime = 0;
        float _time = 0.5f;
        float AlphaStartVal = 0.0f;
        float AplphaEndval = 1.0f;
        Color ColorOfWinnignText = this.gameObject.GetComponent<UnityEngine.UI.Text>().color;
        ColorOfWinnignText.a = AlphaStartVal;
        Color ColorOfBorder = this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor;
        ColorOfBorder.a = AlphaStartVal;
        while (elapsedTime < _time)
        {
            ColorOfWinnignText.a = Mathf.Lerp(AlphaStartVal, AplphaEndval, (elapsedTime / _time));
            this.gameObject.GetComponent<UnityEngine.UI.Text>().color = ColorOfWinnignText;
            ColorOfBorder.a = Mathf.Lerp(AlphaStartVal, AplphaEndval, (elapsedTime / _time));
            this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = ColorOfBorder;
            elapsedTime += Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator FunctionForLerpingWinningText()
    {
        float elapsedTime = 0;
        float _time = 1.5f;
        float AlphaStartVal = 0.0f;
        float AplphaEndval = 1.0f;
        Color ColorOfWinnignText = this.gameObject.GetComponent<UnityEngine.UI.Text>().color;
        ColorOfWinnignText.a = AplphaEndval;
        Color ColorOfBorder = this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor;
        ColorOfBorder.a = AplphaEndval;
        while (elapsedTime < _time)
        {
            // Each frame lerps from the current position rather than the start, with t growing
            // from 0 to 1. At t = 0.5, one frame closes half of the remaining gap.
            this.GetComponent<RectTransform>().position = Vector2.Lerp(this.gameObject.GetComponent<RectTransform>().position, LerpTarget.gameObject.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        elapsedTime = 0;
        while (elapsedTime < _time)
        {
            ColorOfWinnignText.a = Mathf.Lerp(AplphaEndval, AlphaStartVal, (elapsedTime / _time));
            this.gameObject.GetComponent<UnityEngine.UI.Text>().color = ColorOfWinnignText;
            ColorOfBorder.a = Mathf.Lerp(AplphaEndval, AlphaStartVal, (elapsedTime / _time));
            this.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = ColorOfBorder;
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        // The position is reset before deactivating so the next enable starts from the recorded
        // spot.
        this.gameObject.GetComponent<RectTransform>().position = _TextInitialPos;
        this.gameObject.SetActive(false);
    }
}
