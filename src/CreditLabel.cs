/*
 * The classic slot's (t1classic) balance label: OnStartCreditShow writes the given chip count into
 * it with thousands separators.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditLabel : MonoBehaviour
{
    public static CreditLabel instance;

    public Text creditText;

    void Awake()
    {
        instance = this;
    }

    public void OnStartCreditShow(int _credit)
    {
        creditText.text = _credit.ToString("n0");
    }
}
