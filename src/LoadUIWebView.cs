/*
 * Opens a hosted payment page in a UniWebView for the merch store's USD total, then reacts to
 * whichever page the view lands on. SettingUniWebView builds the charge URL, shows the loading
 * panels and starts the load. OnLoadComplete shows the view, and its show-finished callback
 * WebViewShown compares the current URL with the success, error, cancel and start addresses.
 * Matching pages schedule a delayed Hide through Invoke on the saved view.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoadUIWebView : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts reach the most recently awakened instance through it.
    /// </summary>
    public static LoadUIWebView instance;
    UniWebView _webView;
    /// <summary>
    /// Keeps the view passed to OnLoadComplete so the delayed hide methods, which take no
    /// arguments, can reach it.
    /// </summary>
    UniWebView _tempWebView;

    /// <summary>
    /// WebViewShown matches these by substring, so a page address only has to contain one of them.
    /// </summary>
    string StartingPageUrl = "https://www.casino-store.example/stripe/index.php?";
    string SuccessPageUrl = "https://www.casino-store.example/stripe/success.php?amount";
    string FailedPageUrl = "https://www.casino-store.example/stripe/error.php?error";
    string PaymentCancelPageUrl = "https://www.casino-store.example/stripe/cancel.php";

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    #region UNIWEBVIEW

    public void SettingUniWebView()
    {
        _webView = GetComponent<UniWebView>();

        _webView.OnLoadComplete += OnLoadComplete;
        _webView.OnReceivedMessage += OnReceivedMessage;
        _webView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;

        this._webView.insets = new UniWebViewEdgeInsets(0, 0, 0, 0);

        // The charge is shipping plus price, sent multiplied by 100: shipping 5 and price 20 give
        // amount=2500.
        double temp1 = MerchStoreHeaderUIHandler.instace.GetShipCharge + MerchStoreHeaderUIHandler.instace.USD_PriceIntText;
        Debug.Log("totalChargeableCost: " + temp1);
        double temp = 100 * temp1;
        this._webView.url = StartingPageUrl + "amount="+temp+"&email="+ PlayerPrefs.GetString(PlayerPrefsNameClass.UserEmail) + "&p=YOUR_PAYMENT_KEY";
        Debug.Log("Stripe Charge URL: " + StartingPageUrl);
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        MerchStoreHeaderUIHandler.instace.USD_RedirectingToPaymentPanel.SetActive(true);
        this._webView.Load();
        this._webView.SetShowSpinnerWhenLoading(true);
    }

    void Update()
    {
    }

    void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        if (success)
        {
            _tempWebView = webView;
            webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, WebViewShown);
        }
        else
        {
            Debug.LogError("Something wrong in web view loading: " + errorMessage);
            MerchStoreHeaderUIHandler.instace.USD_RedirectingToPaymentPanel.SetActive(false);
            // Invoke calls the method by name, so renaming the target breaks this delay without a
            // compile error.
            Invoke("DelayBeforeHiddingWebViewWithError", 1f);
        }
    }

    void DelayBeforeHiddingWebViewWithError()
    {
        _tempWebView.Hide(false, UniWebViewTransitionEdge.None, 0.4f);
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
    }

    void DelayBeforeHidingWebViewWithSuccess()
    {
        _tempWebView.Hide(false, UniWebViewTransitionEdge.None, 0.4f);
        MerchStoreHeaderUIHandler.instace.USD_PurchaseSuccessPanel.SetActive(true);
    }

    void DelayBeforeHidingWebViewWithFailure()
    {
        _tempWebView.Hide(false, UniWebViewTransitionEdge.None, 0.4f);
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
    }

    void WebViewShown()
    {
        // Checks stop at the first match, so a success page never reaches the start-page branch,
        // and the start page only hides the redirecting panel.
        if (_tempWebView.currentUrl.Contains(SuccessPageUrl))
        {
            // Marks the next API call as a USD order placement, and the success panel appears
            // three seconds later.
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.PlaceOrderUSD);
            Invoke("DelayBeforeHidingWebViewWithSuccess", 3f);
        }
        else if (_tempWebView.currentUrl.Contains(FailedPageUrl))
        {
            Invoke("DelayBeforeHidingWebViewWithFailure", 2f);
        }
        else if (_tempWebView.currentUrl.Contains(PaymentCancelPageUrl))
        {
            Invoke("DelayBeforeHidingWebViewWithFailure", 2f);
        }
        else if(_tempWebView.currentUrl.Contains(StartingPageUrl))
        {
            MerchStoreHeaderUIHandler.instace.USD_RedirectingToPaymentPanel.SetActive(false);
        }
    }

    void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log(message.path);
        if (String.Equals(message.path, "move"))
        {
        }
    }

    void OnEvalJavaScriptFinished(UniWebView webView, string result)
    {
        Debug.Log("WebView Result: " + result);
    }


    #endregion
}
