/*
 * Drives the blackjack table's buttons: bet chips, Deal, Hit, Stand, Double Down, Split,
 * Surrender, Insurance and the end-of-hand reset. It holds little game state of its own and mostly
 * switches button interactability and sets fields on the CardManagement and BlackJackModesLogic
 * singletons, which own the cards, sums, bet and play mode. A hand flows from a chip click (sets
 * Bet_Amount and mBetmode) to Deal, then through the action buttons, each of which disables the
 * actions that no longer apply. When the hand ends, DelayBeforeResetingHand waits two seconds,
 * then FunctionToResetHand clears the table and rebuilds the deck if it is running low. After that
 * the last chosen chip is placed again, so the next hand starts with the same bet. Every sound
 * first checks the SFX PlayerPrefs flag equals 1; GetInt returns 0 for a missing key, so sounds
 * stay silent until that flag is stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour placed in the scene; it reaches its collaborators only through their static
/// Instance or the fields, and expects them to be set up before its Start runs.
/// </summary>
public class ButtonClickScript : MonoBehaviour
{

    /// <summary>
    /// Set in Start rather than Awake, so any script that reads it before this component's Start
    /// runs sees null.
    /// </summary>
    public static ButtonClickScript Instance;

    /// <summary>
    /// The Animators of these three buttons are handed to CardManagement in Start; the buttons
    /// themselves are not used again in this class.
    /// </summary>
    public Button Hit;
    public Button Stand;
    public Button Again;

    public GameObject NomoneyPanel;
    public GameObject NoBetPanel;


    // Panels Position
    public Vector3 UserPanel_InitialPos;
    /// <summary>
    /// Captured once in Start, before any hand moves the panels, so that FunctionToResetHand can
    /// put all three card panels back where the scene placed them.
    /// </summary>
    public Vector3 AnotherCardPanel_InitialPos;
    public Vector3 oponentCardPanel_InitialPos;

    /// <summary>
    /// Registers the singleton and gives CardManagement the three button Animators. It records the
    /// panels' starting positions before building the first deck, so those positions are the
    /// untouched layout.
    /// </summary>
    void Start()
    {
        Instance = this;

        CardManagement.Instance.HitAnimator = Hit.gameObject.GetComponent<Animator>();
        CardManagement.Instance.StandAnimator = Stand.gameObject.GetComponent<Animator>();
        CardManagement.Instance.AgainAnimator = Again.gameObject.GetComponent<Animator>();

        //Panel Positions
        UserPanel_InitialPos = CardManagement.Instance.UserPanel.GetComponent<RectTransform>().position;
        AnotherCardPanel_InitialPos = CardManagement.Instance.AnothercardPanel.GetComponent<RectTransform>().position;
        oponentCardPanel_InitialPos = CardManagement.Instance.OpponentCardPanel.GetComponent<RectTransform>().position;

        // Builds the first deck; FunctionForCheckingShuffle calls the same method later to rebuild
        // it when it runs low.
        CardManagement.Instance.FunctionToCreatecardList();

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Called by name through Invoke from DelayBeforeResetingHand, so renaming it without changing
    /// that string stops the delayed reset from ever firing.
    /// </summary>
    void AgainButtonClickEvent()
    {
        // Hides the popup backdrop only when one is assigned, then runs the full table reset.
        if (CardManagement.Instance.PopUp_BG)
        {
            CardManagement.Instance.PopUp_BG.gameObject.SetActive(false);

        }
        FunctionToResetHand();
    }

    /// <summary>
    /// Returns the table to its pre-deal state. It resets the play and insurance modes and blanks
    /// every card slot in the three panels. It zeroes the sums, counters and bet, disables all
    /// action buttons and restores the panel positions. Finally it hides the chips and popups and
    /// either shuffles or re-enables betting. It is public, so code outside this class can trigger
    /// a reset directly as well as through the delayed Again path.
    /// </summary>
    public void FunctionToResetHand()
    {
        Debug.Log("Resethand");

        // Clearing the mode matters because HitButtonClick chooses its behaviour from
        // mGamePlayMode; a split or insurance mode left over would make the first Hit of the next
        // hand take the wrong branch.
        BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.NormalMode;
        BlackJackModesLogic.Instance.mInsuranceDealer = BlackJackModesLogic.InsuranceDealer.None;


        CardManagement.Instance.PopUp_BG.gameObject.SetActive(false);


        // Each card slot keeps its GameObject and is only blanked: value 0 and the transparent
        // sprite. So the panels keep the same number of children from hand to hand.
        for (int i = 0; i < CardManagement.Instance.OpponentCardPanel.childCount; i++)
        {
            CardManagement.Instance.OpponentCardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue = 0;
            CardManagement.Instance.OpponentCardPanel.GetChild(i).gameObject.GetComponent<Image>().sprite = CardManagement.Instance.TransparentImage;
        }

        for (int i = 0; i < CardManagement.Instance.AnothercardPanel.childCount; i++)
        {
            CardManagement.Instance.AnothercardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue = 0;
            CardManagement.Instance.AnothercardPanel.GetChild(i).gameObject.GetComponent<Image>().sprite = CardManagement.Instance.TransparentImage;
        }

        for (int i = 0; i < CardManagement.Instance.UserPanel.childCount; i++)
        {
            CardManagement.Instance.UserPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue = 0;
            CardManagement.Instance.UserPanel.GetChild(i).gameObject.GetComponent<Image>().sprite = CardManagement.Instance.TransparentImage;
        }
        // Both user totals are cleared, the main hand and the split hand shown on
        // AnothercardPanel.
        CardManagement.Instance.UserCardValueSumation = 0;
        CardManagement.Instance.AnotherCardValueSumation = 0;

        CardManagement.Instance.UserCardValueSumationText.text = "" + CardManagement.Instance.AnotherCardValueSumation;

        CardManagement.Instance.OponentCardValueSumation = 0;


        CardManagement.Instance.OponentCardValueSumationText.text = "" + CardManagement.Instance.OponentCardValueSumation;
        // Hit Button.
        CardManagement.Instance.HitButton.GetComponent<Button>().interactable = false;
        // Stand Button.
        CardManagement.Instance.StandButton.GetComponent<Button>().interactable = false;
        // Surrender Button.
        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        // Insurance Button.
        CardManagement.Instance.InsuranceButton.GetComponent<Button>().interactable = false;
        // Split Button.
        CardManagement.Instance.SplitButton.GetComponent<Button>().interactable = false;
        // DoubleDown Button
        CardManagement.Instance.DoubleDownButton.GetComponent<Button>().interactable = false;

        // Stopping BackGround Light Effect Animation
        CardManagement.Instance.InsuranceButton.GetComponent<Animation>().Stop("" + InsuranceBtn_Animation.Instance.InsuranceBtn_AnimationClip.name);



        // Resetting Positions
        CardManagement.Instance.UserPanel.GetComponent<RectTransform>().position = UserPanel_InitialPos;
        // Restores the positions captured in Start; the panels may have been moved during the
        // hand, for example when a split hand is brought forward.
        CardManagement.Instance.AnothercardPanel.GetComponent<RectTransform>().position = AnotherCardPanel_InitialPos;
        CardManagement.Instance.OpponentCardPanel.GetComponent<RectTransform>().position = oponentCardPanel_InitialPos;


        // Number Of Cards For User
        CardManagement.Instance.NumberOfcardsForUser = 0;
        // Resets the deal counters for both user hands, so the next deal fills their slots from
        // the start again.
        CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = 0;


        // The bet goes to 0 here; the bet is placed again afterwards by
        // FunctionForAdjustingBetAndBetButtonsAfterReset, either right away or once the shuffle
        // fade ends.
        CardManagement.Instance.Bet_Amount = 0;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;

        CardManagement.Instance.InsuranceText.text = "0";
        CardManagement.Instance.InsuranceText.gameObject.SetActive(false);

        // Removes the chip images shown on the table from the previous bet.
        BetChipsImageAssignOff(CardManagement.Instance.TransparentImage);
        CardManagement.Instance.PopUp_BG.gameObject.SetActive(false);


        // Deactivates every result image under the popup backdrop so none of them shows at the
        // start of the next hand.
        WinningNloosingPopUpOff();

        // Must run last, because on the no-shuffle path it immediately re-places the bet on top of
        // the values cleared above.
        FunctionForCheckingShuffle();


    }

    /// <summary>
    /// Deactivates every chip object in BetCoinsList that is currently active in the hierarchy; the
    /// sprite argument is not read by the loop.
    /// </summary>
    void BetChipsImageAssignOff(Sprite BetchipSprite)
    {

        for (int betchiplistCount = 0; betchiplistCount < CardManagement.Instance.BetCoinsList.Count; betchiplistCount++)
        {
            if (CardManagement.Instance.BetCoinsList[betchiplistCount].activeInHierarchy)
            {
                CardManagement.Instance.BetCoinsList[betchiplistCount].gameObject.SetActive(false);
            }
        }

    }


    /// <summary>
    /// Rebuilds the deck when fewer than 20 cards remain, for example with 19 left but not with 20.
    /// It also decides when betting reopens: immediately if no shuffle is needed, or only after the
    /// shuffle fade has finished.
    /// </summary>
    void FunctionForCheckingShuffle()
    {
        if (CardManagement.Instance.DeckOfAvailableCards.Count < 20)
        {
            Debug.Log("Shuffle");

            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
            {
                SoundsManager.the.BlackjackShuffle.Play();
            }

            // Started by its string name, which is what allows the StopCoroutine call inside it to
            // find it by the same name.
            StartCoroutine("FunctionTofadeShuffleImg");
            // The deck is rebuilt at once, even though the fade only starts after its 0.1 second
            // wait.
            CardManagement.Instance.FunctionToCreatecardList();
        }
        else
        {
            // No shuffle needed, so the chip and Deal buttons are re-enabled and the previous bet
            // placed again straight away.
            FunctionForAdjustingBetAndBetButtonsAfterReset();
        }

    }

    /// <summary>
    /// Shows the shuffle image over the popup backdrop and fades it in and then out over about 3.1
    /// seconds: a 0.1 second wait plus two 1.5 second loops. Betting is reopened only at the end,
    /// so the player cannot bet while the image is on screen.
    /// </summary>
    IEnumerator FunctionTofadeShuffleImg()
    {
        yield return new WaitForSeconds(0.1f);

        CardManagement.Instance.PopUp_BG.gameObject.SetActive(true);
        CardManagement.Instance.ShuffleImg.gameObject.SetActive(true);

        float AlphaStartVal = 1.0f;
        float AplphaEndval = 0.0f;

        // Color is a struct, so this is a copy; the image only changes because the loops assign
        // the copy back to the Image on every frame.
        Color ColorrefOfShuffleImg = CardManagement.Instance.ShuffleImg.GetComponent<Image>().color;

        ColorrefOfShuffleImg.a = AlphaStartVal;

        float elapsedTime = 0.0f;
        float _time = 1.5f;
        // Fade-in runs twice as fast as the loop: the factor 2 makes alpha reach 1 at 0.75
        // seconds. Mathf.Lerp clamps its factor, so alpha stays at 1 for the remaining 0.75
        // seconds. At 0.375 seconds the factor is 0.5 and alpha is 0.5.
        while (elapsedTime < (_time))
        {
            ColorrefOfShuffleImg.a = Mathf.Lerp(AplphaEndval, AlphaStartVal, (elapsedTime / (_time)) * 2);

            CardManagement.Instance.ShuffleImg.GetComponent<Image>().color = ColorrefOfShuffleImg;
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        elapsedTime = 0.0f;

        // Fade-out takes the whole 1.5 seconds linearly from alpha 1 to 0; at 0.75 seconds alpha
        // is 0.5. The loop ends on the first frame at or past 1.5 seconds, so the last alpha
        // written may be slightly above 0 before the image is hidden.
        while (elapsedTime < (_time))
        {
            ColorrefOfShuffleImg.a = Mathf.Lerp(AlphaStartVal, AplphaEndval, elapsedTime / (_time));

            CardManagement.Instance.ShuffleImg.GetComponent<Image>().color = ColorrefOfShuffleImg;
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        // Betting opens only now, after the deck rebuild and the animation, and the backdrop and
        // shuffle image are then hidden.
        FunctionForAdjustingBetAndBetButtonsAfterReset();
        CardManagement.Instance.PopUp_BG.gameObject.SetActive(false);
        CardManagement.Instance.ShuffleImg.gameObject.SetActive(false);
        StopCoroutine("FunctionTofadeShuffleImg");

    }

    /// <summary>
    /// Re-enables all six chip buttons and Deal, then places the last chosen bet again using
    /// mBetmode, which survives the reset. The matching chip's button is disabled, just as when
    /// that chip is clicked. Bet_Amount was zeroed in FunctionToResetHand, so adding the chip value
    /// gives the chip value itself, for example 0 + 5000 = 5000 in FiveKBet mode. If mBetmode
    /// matches none of the six branches, nothing is added and the bet stays at 0.
    /// </summary>
    void FunctionForAdjustingBetAndBetButtonsAfterReset()
    {
        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = true;
        // Deal Button.
        CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;


        if (CardManagement.Instance.mBetmode == CardManagement.BetMode.OneKBet)
        {
            CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = false;

            CardManagement.Instance.Bet_Amount = CardManagement.Instance.Bet_Amount + 1000;
            CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
            // The chip image is shown only when the available chips are strictly greater than the
            // bet. With TwoKBet and exactly 2000 chips available, the text still reads 2000 but no
            // chip image is placed.
            if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
            {
                CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.OneKBetChipShowSprite);
            }

        }
        else if (CardManagement.Instance.mBetmode == CardManagement.BetMode.TwoKBet)
        {
            CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = false;

            CardManagement.Instance.Bet_Amount = CardManagement.Instance.Bet_Amount + 2000;
            CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
            if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
            {
                CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.TwoKBetChipShowSprite);
            }
        }
        else if (CardManagement.Instance.mBetmode == CardManagement.BetMode.ThreeKBet)
        {
            CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = false;

            CardManagement.Instance.Bet_Amount = CardManagement.Instance.Bet_Amount + 3000;
            CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
            if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
            {
                CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.ThreeKBetChipShowSprite);
            }
        }
        else if (CardManagement.Instance.mBetmode == CardManagement.BetMode.FourKBet)
        {
            CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = false;

            CardManagement.Instance.Bet_Amount = CardManagement.Instance.Bet_Amount + 4000;
            CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
            if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
            {
                CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.FourKBetChipShowSprite);
            }
        }
        else if (CardManagement.Instance.mBetmode == CardManagement.BetMode.FiveKBet)
        {
            CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = false;

            CardManagement.Instance.Bet_Amount = CardManagement.Instance.Bet_Amount + 5000;
            CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
            if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
            {
                CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.FiveKBetChipShowSprite);
            }
        }
        else if (CardManagement.Instance.mBetmode == CardManagement.BetMode.TenKBet)
        {
            CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = false;

            CardManagement.Instance.Bet_Amount = CardManagement.Instance.Bet_Amount + 10000;
            CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
            if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
            {
                CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.TenKBetChipShowSprite);
            }
        }

    }

    /// <summary>
    /// Deactivates every child of the popup backdrop, which holds the win, loss, surrender and
    /// similar result images.
    /// </summary>
    void WinningNloosingPopUpOff()
    {
        for (int i = 0; i < CardManagement.Instance.PopUp_BG.transform.childCount; i++)
        {
            CardManagement.Instance.PopUp_BG.transform.GetChild(i).gameObject.SetActive(false);

        }
    }

    /// <summary>
    /// Resets the hand two seconds later by invoking AgainButtonClickEvent by name, so the result
    /// popup stays readable first. Two calls within that window queue two resets.
    /// </summary>
    public void DelayBeforeResetingHand()
    {
        Invoke("AgainButtonClickEvent", 2.0f);
    }

    /// <summary>
    /// Doubles the bet and deals exactly one more card into MyCard3DoubleDown, then asks
    /// CardManagement to check the result. The player may not then split, surrender, insure or
    /// double again.
    /// </summary>
    public void DoubleDownButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.DoubleDownSound.Play();
        }

        // Split Button.
        CardManagement.Instance.SplitButton.gameObject.GetComponent<Button>().interactable = false;
        // Insurance Button.
        CardManagement.Instance.InsuranceButton.gameObject.GetComponent<Button>().interactable = false;
        // Surrender Button.
        CardManagement.Instance.SurrenderButton.gameObject.GetComponent<Button>().interactable = false;
        // DoubleDown Button
        CardManagement.Instance.DoubleDownButton.gameObject.GetComponent<Button>().interactable = false;

        CardManagement.Instance.InsuranceButton.GetComponent<Animation>().Stop("" + InsuranceBtn_Animation.Instance.InsuranceBtn_AnimationClip.name);


        // FunctionToAlterBet receives the bet before it is doubled, that is the extra stake being
        // added. With a 3000 bet it is called with 3000, and Bet_Amount then becomes 6000.
        CardManagement.Instance.FunctionToAlterBet(CardManagement.Instance.Bet_Amount, true);
        CardManagement.Instance.Bet_Amount = 2 * CardManagement.Instance.Bet_Amount;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;

        // The card is dealt by a coroutine while the win check is called on the next line in the
        // same frame, so that check starts before the coroutine has run to its end.
        StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard3DoubleDown));
        CardManagement.Instance.FunctionForCheckingWinningConditionInDoubleDown();

    }
    /// <summary>
    /// Splits a pair into two hands. The second card's sprite and value move to AnotherCard1 and
    /// MyCard2 is cleared to be dealt again, with the mode set to SplitMyCard_AnotherCardDown so
    /// Hit plays the main hand first. Every action button is disabled until the delayed redeal
    /// re-enables Hit and Stand.
    /// </summary>
    public void SplitButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.SplitButtonSound.Play();
        }

        Debug.Log("SplitmodeOn");
        BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardDown;

        // Images
        CardManagement.Instance.AnotherCard1.GetComponent<UnityEngine.UI.Image>().sprite = CardManagement.Instance.MyCard2.GetComponent<UnityEngine.UI.Image>().sprite;
        CardManagement.Instance.MyCard2.GetComponent<UnityEngine.UI.Image>().sprite = CardManagement.Instance.TransparentImage;


        // Card Values
        CardManagement.Instance.AnotherCard1.GetComponent<CardValueScript>().CardValue = CardManagement.Instance.MyCard2.GetComponent<CardValueScript>().CardValue;
        CardManagement.Instance.MyCard2.GetComponent<CardValueScript>().CardValue = 0;

        // A card value of 1 is raised to 11 on each split hand's first card. For example, split
        // aces become 11 and 11 rather than 1 and 1.
        if (CardManagement.Instance.Mycard1.GetComponent<CardValueScript>().CardValue == 1)
        {
            CardManagement.Instance.Mycard1.GetComponent<CardValueScript>().CardValue = 11;
        }

        if (CardManagement.Instance.AnotherCard1.GetComponent<CardValueScript>().CardValue == 1)
        {
            CardManagement.Instance.AnotherCard1.GetComponent<CardValueScript>().CardValue = 11;
        }




        // Hit Button.
        CardManagement.Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
        // Stand Button.
        CardManagement.Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
        // Split Button.
        CardManagement.Instance.SplitButton.gameObject.GetComponent<Button>().interactable = false;
        // Insurance Button.
        CardManagement.Instance.InsuranceButton.gameObject.GetComponent<Button>().interactable = false;
        // Surrender Button.
        CardManagement.Instance.SurrenderButton.gameObject.GetComponent<Button>().interactable = false;
        // DoubleDown Button
        CardManagement.Instance.DoubleDownButton.gameObject.GetComponent<Button>().interactable = false;


        // Bet_Amount itself is not doubled on a split; the text adds " (X2)" to show the same
        // stake is riding on both hands. For example, a 2000 bet reads "2000 (X2)".
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount + " (X2)";
        // Charges the bet once more for the second hand, using the unchanged per-hand amount.
        CardManagement.Instance.FunctionToAlterBet(CardManagement.Instance.Bet_Amount, true);

        // Invoked by name one second later, so the string must match the method name below.
        Invoke("DelayBeforeSecondUserCardAfterSplit", 1.0f);

        Debug.Log("Now Enjoy Split Mode");

        CardManagement.Instance.InsuranceButton.GetComponent<Animation>().Stop("" + InsuranceBtn_Animation.Instance.InsuranceBtn_AnimationClip.name);

    }

    /// <summary>
    /// Deals the new second card into MyCard2, reopens only Hit and Stand, and starts
    /// CardManagement's split win-or-lose check for the main hand.
    /// </summary>
    void DelayBeforeSecondUserCardAfterSplit()
    {
        StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard2));
        // Split Button.
        CardManagement.Instance.SplitButton.gameObject.GetComponent<Button>().interactable = false;
        // Surrender Button.
        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;


        // Hit Button.
        CardManagement.Instance.HitButton.gameObject.GetComponent<Button>().interactable = true;
        // Stand Button.
        CardManagement.Instance.StandButton.gameObject.GetComponent<Button>().interactable = true;
        StartCoroutine(CardManagement.Instance.FunctioForCHeckingWinOrLooseConditionWhileSplitNorml());


    }


    /// <summary>
    /// Chip clicks replace the bet rather than add to it: clicking 1K after 5K leaves 1000, not
    /// 6000. The clicked chip's button is disabled and the other five enabled, so only one chip is
    /// selected at a time. Deal is enabled so the hand can start.
    /// </summary>
    public void OnekBetButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.OnekBetButtonSound.Play();
        }

        CardManagement.Instance.oneKBetAnimator.SetTrigger("DealTrigger");
        CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(false);


        if (CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable == false)
        {
            CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;
        }


        CardManagement.Instance.Bet_Amount = 1000;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;

        // mBetmode and the chip image change only when the available chips strictly exceed the
        // amount. If they do not, Bet_Amount and the text still show 1000, but mBetmode keeps its
        // previous value, and that previous value is the bet placed again after the next reset.
        if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.mBetmode = CardManagement.BetMode.OneKBet;
            CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.OneKBetChipShowSprite);
        }
        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = false;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = true;

    }
    /// <summary>
    /// Same as OnekBetButtonClick with a 2000 bet, the TwoKBet mode and its own sound, animator and
    /// sprite.
    /// </summary>
    public void TwoKBetButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.TwoKBetButtonSound.Play();
        }

        CardManagement.Instance.TwoKBetAnimator.SetTrigger("DealTrigger");
        CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(false);


        if (CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable == false)
        {
            CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;
        }


        CardManagement.Instance.Bet_Amount = 2000;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;

        if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.mBetmode = CardManagement.BetMode.TwoKBet;
            CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.TwoKBetChipShowSprite);
        }

        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = false;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Same as OnekBetButtonClick with a 3000 bet, the ThreeKBet mode and its own sound, animator
    /// and sprite.
    /// </summary>
    public void ThreeKBetButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.ThreekBetButtonSound.Play();
        }

        CardManagement.Instance.ThreeKBetAnimator.SetTrigger("DealTrigger");
        CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(false);


        if (CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable == false)
        {
            CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;
        }


        CardManagement.Instance.Bet_Amount = 3000;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
        if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.mBetmode = CardManagement.BetMode.ThreeKBet;
            CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.ThreeKBetChipShowSprite);
        }

        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = false;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Same as OnekBetButtonClick with a 4000 bet, the FourKBet mode and its own sound, animator
    /// and sprite.
    /// </summary>
    public void FourKBetButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.FourkBetButtonSound.Play();
        }

        CardManagement.Instance.FourKBetAnimator.SetTrigger("DealTrigger");
        CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(false);


        if (CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable == false)
        {
            CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;
        }


        CardManagement.Instance.Bet_Amount = 4000;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
        if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.mBetmode = CardManagement.BetMode.FourKBet;
            CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.FourKBetChipShowSprite);
        }

        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = false;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Same as OnekBetButtonClick with a 5000 bet, the FiveKBet mode and its own sound, animator
    /// and sprite.
    /// </summary>
    public void FiveKBetButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.FivekBetButtonSound.Play();
        }

        CardManagement.Instance.FiveKBetAnimator.SetTrigger("DealTrigger");
        CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(false);


        if (CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable == false)
        {
            CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;
        }


        CardManagement.Instance.Bet_Amount = 5000;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
        if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.mBetmode = CardManagement.BetMode.FiveKBet;
            CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.FiveKBetChipShowSprite);
        }

        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = false;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Same as OnekBetButtonClick with a 10000 bet, the TenKBet mode and its own sound, animator
    /// and sprite.
    /// </summary>
    public void TenKBetButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.TenkBetButtonSound.Play();
        }

        CardManagement.Instance.TenkAnimator.SetTrigger("DealTrigger");
        CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(false);


        if (CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable == false)
        {
            CardManagement.Instance.Deal_Button.GetComponent<Button>().interactable = true;
        }


        CardManagement.Instance.Bet_Amount = 10000;
        CardManagement.Instance.BetAmountText.text = "" + CardManagement.Instance.Bet_Amount;
        if (CardManagement.Instance.TotalBJChipsAvailable > CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.mBetmode = CardManagement.BetMode.TenKBet;
            CardManagement.Instance.BetChipsImageAssign(CardManagement.Instance.TenKBetChipShowSprite);
        }

        CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = true;
        CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Plays the deal feedback and hands the actual dealing to BlackJackModesLogic; no bet or
    /// button state is changed here.
    /// </summary>
    public void DealButtonClick()
    {

        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.DealButtonSound.Play();
        }

        CardManagement.Instance.DealAnimator.SetTrigger("DealTrigger");
        BlackJackModesLogic.Instance.DealButtonClickEvent();

    }

    /// <summary>
    /// Chooses the hit logic from the current play mode. The normal game and
    /// SplitMyCard_AnotherCardDown both draw for the user's main hand. The two SplitAnotherCard
    /// modes draw for the split hand, and InsuranceMode has its own path.
    /// SplitMyCard_AnotherCardUp, and any mode not listed, draws nothing, though the buttons below
    /// are still disabled.
    /// </summary>
    public void HitButtonClick()
    {

        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.HitButtonSound.Play();
        }

        CardManagement.Instance.HitAnimator.SetTrigger("DealTrigger");

        if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.NormalMode)
        {
            BlackJackModesLogic.Instance.HitFunctionality_WhenMyCardInfront();
        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardDown)
        {
            BlackJackModesLogic.Instance.HitFunctionality_WhenMyCardInfront();
        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp)
        {

        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardUp)
        {
            BlackJackModesLogic.Instance.HitFunctionality_WhenAnnotherCardInfront();
        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
        {
            BlackJackModesLogic.Instance.HitFunctionality_WhenAnnotherCardInfront();
        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.InsuranceMode)
        {
            BlackJackModesLogic.Instance.HitFunctionalityInInsuranceMode();
        }

        // After any hit, surrender, split, insurance and double down are no longer offered for
        // this hand.
        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.SplitButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.InsuranceButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.DoubleDownButton.GetComponent<Button>().interactable = false;


        CardManagement.Instance.InsuranceButton.GetComponent<Animation>().Stop("" + InsuranceBtn_Animation.Instance.InsuranceBtn_AnimationClip.name);

        // End Hit Functionality
    }

    /// <summary>
    /// Lets BlackJackModesLogic finish the user's turn, then closes surrender, split and insurance.
    /// Double Down is left untouched here.
    /// </summary>
    public void StandButtonClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.StandButtonSound.Play();
        }

        CardManagement.Instance.StandAnimator.SetTrigger("DealTrigger");
        BlackJackModesLogic.Instance.standButtonClickEVent();

        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.SplitButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.InsuranceButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.InsuranceButton.GetComponent<Animation>().Stop("" + InsuranceBtn_Animation.Instance.InsuranceBtn_AnimationClip.name);
    }

    /// <summary>
    /// Surrenders the hand. The opponent's first card is dealt into OponentCard1, half the bet goes
    /// back through FunctionToIncreaseGameChipsAfterWinning, for example 4000 * 0.5f = 2000, and
    /// the surrender popup shows. The table resets two seconds later.
    /// </summary>
    public void SureenderButtonClick()
    {

        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.SurenderButtonSound.Play();
        }

        // This reuses the Hit button's animator trigger rather than one of its own.
        CardManagement.Instance.HitAnimator.SetTrigger("DealTrigger");

        CardManagement.Instance.SplitButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.HitButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.StandButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        // OponentCardImage is pointed at OponentCard1 before the deal so that CardManagement's
        // later logic refers to the same slot that is filled here.
        CardManagement.Instance.OponentCardImage = CardManagement.Instance.OponentCard1;
        StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCardImage));
        CardManagement.Instance.FunctionToIncreaseGameChipsAfterWinning(CardManagement.Instance.Bet_Amount * 0.5f);
        CardManagement.Instance.PopUp_BG.gameObject.SetActive(true);
        CardManagement.Instance.SurrenderImg.gameObject.SetActive(true);
        Instance.DelayBeforeResetingHand();


    }

    /// <summary>
    /// Takes insurance at half the bet. With 3000 bet, the text reads "Insurance: 1500" and
    /// FunctionToAlterBet is called with 1500. All action buttons are disabled and the mode becomes
    /// InsuranceMode. The opponent's first card is then dealt and CardManagement checks the
    /// opponent's cards to settle the insurance.
    /// </summary>
    public void InsuranceButtonclick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.InsuranceButtonSound.Play();
        }

        CardManagement.Instance.InsuranceText.gameObject.SetActive(true);
        CardManagement.Instance.InsuranceText.text = "Insurance: " + CardManagement.Instance.Bet_Amount / 2;
        CardManagement.Instance.FunctionToAlterBet(CardManagement.Instance.Bet_Amount / 2, true);

        CardManagement.Instance.InsuranceButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.DoubleDownButton.GetComponent<Button>().interactable = false;

        CardManagement.Instance.HitButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.StandButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.SplitButton.GetComponent<Button>().interactable = false;
        CardManagement.Instance.InsuranceButton.GetComponent<Animation>().Stop("" + InsuranceBtn_Animation.Instance.InsuranceBtn_AnimationClip.name);

        // The mode is set before the card is dealt and the check is run, so both see InsuranceMode
        // and HitButtonClick would route to HitFunctionalityInInsuranceMode.
        BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.InsuranceMode;
        CardManagement.Instance.OponentCardImage = CardManagement.Instance.OponentCard1;
        StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCardImage));
        CardManagement.Instance.FunctionForCheckingOpponentCards_AfterInsuranceIsDone();

    }


}
