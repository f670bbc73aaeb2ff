/*
 * Two-page rules viewer inside one ScrollRect: the panel's content is swapped between two content
 * objects, and the arrow buttons and the "x of 2" label follow the current page. Enabling the
 * panel always resets it to page 1, scrolled to the top.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipStakesRulesPanelSc : MonoBehaviour
{

    public GameObject SweepStakesContentPanel;
    public GameObject SweepStakesContent1;
    public GameObject SweepStakesContent2;

    public Sprite arrowForward;

    public Sprite arrowInvert;

    public Button NextBtn;
    public Button PreviousBtn;

    public Text PageDescText;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnEnable()
    {
        SweepStakesContent1.SetActive(true);
        SweepStakesContent2.SetActive(false);

        // The ScrollRect scrolls only the RectTransform set as its content, so that must be
        // switched together with the visible page.
        SweepStakesContentPanel.GetComponent<ScrollRect>().content = SweepStakesContent1.GetComponent<RectTransform>();

        PreviousBtn.gameObject.SetActive(false);
        NextBtn.gameObject.SetActive(true);
        // 1 is the top of the vertical scroll range.
        SweepStakesContentPanel.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
        PageDescText.text = "1 of 2";
    }
    private void OnDisable()
    {

    }

    public void SweepStakesArrowClick(Button _arrowBtn)
    {
        // Buttons are matched by GameObject name, so if both arrows share a name the Next branch
        // always wins; any other name does nothing.
        if (_arrowBtn.gameObject.name == NextBtn.gameObject.name)
        {
            SweepStakesContent1.SetActive(false);
            SweepStakesContent2.SetActive(true);

            SweepStakesContentPanel.GetComponent<ScrollRect>().content = SweepStakesContent2.GetComponent<RectTransform>();

            PreviousBtn.gameObject.SetActive(true);
            NextBtn.gameObject.SetActive(false);

            SweepStakesContentPanel.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;

            PageDescText.text = "2 of 2";
        }
        else if (_arrowBtn.gameObject.name == PreviousBtn.gameObject.name)
        {
            SweepStakesContent1.SetActive(true);
            SweepStakesContent2.SetActive(false);

            SweepStakesContentPanel.GetComponent<ScrollRect>().content = SweepStakesContent1.GetComponent<RectTransform>();

            PreviousBtn.gameObject.SetActive(false);
            NextBtn.gameObject.SetActive(true);

            SweepStakesContentPanel.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;

            PageDescText.text = "1 of 2";
        }
    }
}
