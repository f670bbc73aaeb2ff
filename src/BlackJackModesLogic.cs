/*
 * Runs the blackjack round for the table UI: it checks and places the bet, deals the opening
 * cards, and routes hit and stand presses to CardManagement. The next card slot to fill is picked
 * from CardManagement's counters: NumberOfcardsForUser for the main hand and
 * NumberOfcardsForUserAtAnotherCardPanel for the second panel. mGamePlayMode decides which checks
 * run after a hit and how the dealer's cards are shown on stand. Start must run first, because it
 * sets the static Instance. DealButtonClickEvent sets NormalMode, and the opening deal finishes
 * through three delayed Invoke steps. The last of those enables the action buttons and runs the
 * result, split and insurance checks.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlackJackModesLogic : MonoBehaviour {
    /// <summary>
    /// Chooses the branch taken by the hit and stand handlers. DealButtonClickEvent sets
    /// NormalMode, and each other value sends play to its own CardManagement routines.
    /// </summary>
    public enum GamePlayMode
    {
        None,
        NormalMode,
        SplitMyCard_AnotherCardUp,
        SplitMyCard_AnotherCardDown,
        SplitAnotherCard_MyCardUp,
        SplitAnotherCard_MyCardDown,
        InsuranceMode
    }
    public enum InsuranceDealer
    {
        None,
        NoBlackJack,
        BlackJack
    }
    /// <summary>
    /// Starts as None, the enum's first member, until the first valid deal sets NormalMode.
    /// </summary>
    public GamePlayMode mGamePlayMode;
    public InsuranceDealer mInsuranceDealer;
    /// <summary>
    /// Static access point set in Start. Code that reads it before this component's Start has run
    /// gets null.
    /// </summary>
    public static BlackJackModesLogic Instance;
    void Start () {
        Instance = this;
        // Resets the round counter that DealButtonClickEvent increments once per accepted deal.
        DashboardScript.instance.CurrentGameCount = 0;
    }
    void Update () {
		
	}
    /// <summary>
    /// Starts a round only when chips are positive and the bet is above zero and no larger than the
    /// chips. For example, with 5000 chips a 2000 bet deals, while a bet of 0 or 6000 opens the
    /// low-chip popup instead. On success the chip buttons and the deal button are locked, so the
    /// bet cannot change or a second deal overlap while the cards arrive.
    /// </summary>
    public void DealButtonClickEvent()
    {

        if (CardManagement.Instance.TotalBJChipsAvailable > 0 && CardManagement.Instance.Bet_Amount <= CardManagement.Instance.TotalBJChipsAvailable && CardManagement.Instance.Bet_Amount > 0)
        {
            Instance.mGamePlayMode = GamePlayMode.NormalMode;
            Debug.Log("Available Cards: " + CardManagement.Instance.DeckOfAvailableCards.Count);
            // Hands the bet to CardManagement with the flag true before any card is dealt.
            CardManagement.Instance.FunctionToAlterBet(CardManagement.Instance.Bet_Amount, true);
            // Locks every bet chip button so Bet_Amount stays fixed for the rest of the round.
            CardManagement.Instance.OneKBetChipBtn.GetComponent<Button>().interactable = false;
            CardManagement.Instance.TwoKBetChipBtn.GetComponent<Button>().interactable = false;
            CardManagement.Instance.ThreeKBetChipBtn.GetComponent<Button>().interactable = false;
            CardManagement.Instance.FourKBetChipBtn.GetComponent<Button>().interactable = false;
            CardManagement.Instance.FiveKBetChipBtn.GetComponent<Button>().interactable = false;
            CardManagement.Instance.TenKBetChipBtn.GetComponent<Button>().interactable = false;

            // Each pass handles exactly one step, so the four steps run in order. The first player
            // card is dealt at once, and the others are scheduled 0.3, 0.6 and 0.9 seconds later
            // so they appear one after another.
            for (int i=1;i<=4;i++)
            {
                
                if (i == 1)
                {
                    StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.Mycard1));
                    // The counter goes up here, as soon as the first card coroutine starts.
                    CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
                }
                if (i==2)
                {
                    // The counter reaches 2 now, although MyCard2 only arrives 0.3 seconds later.
                    // Hit reads this counter, so it already points at MyCard3.
                    Invoke("DelayForComingUserSeconCard", 0.3f);
                    CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
                }
                if (i==3)
                {
                    // Invoke finds the method by its name string. Renaming the target method makes
                    // this step fail without a compile error.
                    Invoke("DelayForComingOpponentFirstCard", 0.6f);
                 
                }
                if (i==4)
                {
                    Invoke("DelayForComingOpponentSecondCard", 0.9f);
                }
            }
            CardManagement.Instance.Deal_Button.gameObject.GetComponent<Button>().interactable = false;
            // Counts the round on the dashboard only after the deal is accepted.
            DashboardScript.instance.CurrentGameCount++;
            Debug.Log("" + DashboardScript.instance.CurrentGameCount);
        }
        else
        {
            // The popup manager reads the enum first, so it must be set before
            // FunctionToManagePopUps is called.
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.LowChipPanel;
            PopUpManagerScript.instance.FunctionToManagePopUps();
        }
    }

    /// <summary>
    /// Second scheduled step, at 0.3 s: fills the player's second slot.
    /// </summary>
    void DelayForComingUserSeconCard()
    {
        StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard2));
    }
    /// <summary>
    /// Third step, at 0.6 s. The dealer's first visible card goes into OponentCard2, because
    /// OponentCard1 is kept for the face-down card.
    /// </summary>
    void DelayForComingOpponentFirstCard()
    {
        StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCard2));
    }
    /// <summary>
    /// Final step of the opening deal, at 0.9 s. It shows a card back in OponentCard1 and unlocks
    /// hit, stand and surrender. Double down is unlocked only if TotalBJChipsAvailable is still at
    /// least Bet_Amount; for example, 3000 chips with a 2000 bet enables it, but 1000 chips does
    /// not. It then runs the result, split and insurance checks, in that order, after the buttons
    /// are enabled.
    /// </summary>
    void DelayForComingOpponentSecondCard()
    {
        Debug.Log("********************* ______________ BackCard Set");
        // This face-down slot is later filled with a drawn card by standButtonClickEVent.
        CardManagement.Instance.OponentCard1.GetComponent<Image>().sprite = CardManagement.Instance.BackCard;
        CardManagement.Instance.HitButton.GetComponent<Button>().interactable = true;
        CardManagement.Instance.StandButton.GetComponent<Button>().interactable = true;
        CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = true;
        Debug.Log("CardManagement.Instance.TotalBJChipsAvailable Count: " + CardManagement.Instance.TotalBJChipsAvailable);
        if (CardManagement.Instance.TotalBJChipsAvailable >= CardManagement.Instance.Bet_Amount)
        {
            CardManagement.Instance.DoubleDownButton.GetComponent<Button>().interactable = true;
        }
        CardManagement.Instance.FunctinoToCheckResultAfterDealerIsDoneDealingCards();
        CardManagement.Instance.FunctionForSplitFunctionality();
        CardManagement.Instance.FunctionToOnInsuranceButton();
    }
    /// <summary>
    /// Deals one card to the main hand, using the slot whose number is one more than
    /// NumberOfcardsForUser. For example, a count of 2 fills MyCard3 and moves the count to 3, and
    /// a count of 10 fills MyCard11. At a count of 11 or more no card is dealt, but the mode checks
    /// below still run.
    /// </summary>
    public void HitFunctionality_WhenMyCardInfront()
    {

        if (CardManagement.Instance.NumberOfcardsForUser == 2)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard3));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if(CardManagement.Instance.NumberOfcardsForUser == 3)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard4));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if(CardManagement.Instance.NumberOfcardsForUser == 4)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard5));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 5)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard6));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 6)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard7));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 7)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard8));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 8)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard9));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 9)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard10));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 10)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard11));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }

        // NormalMode checks win or loss directly, and SplitMyCard_AnotherCardDown starts its split
        // check as a coroutine. Other modes run no check here.
        if (mGamePlayMode== GamePlayMode.NormalMode)
        {
            CardManagement.Instance.FunctioForCHeckingWinOrLooseConditionWhileHiting();
        }
        else 
            if(mGamePlayMode== GamePlayMode.SplitMyCard_AnotherCardDown)
        {
            Debug.Log("SplitModeForMycard Mode");
            StartCoroutine( CardManagement.Instance.FunctioForCHeckingWinOrLooseConditionWhileSplitNorml());
        }
        else
            if(mGamePlayMode== GamePlayMode.SplitMyCard_AnotherCardUp)
        {

        }
        
        
    }
    /// <summary>
    /// Deals one card to the second panel in the same way as the main hand: a count of 1 fills
    /// AnotherCard2, up to a count of 10 filling AnotherCard11. standButtonClickEVent resets this
    /// count to 1 when play moves to this panel, so the first hit there fills AnotherCard2.
    /// </summary>
    public void HitFunctionality_WhenAnnotherCardInfront()
    {
        if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 1)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard2));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 2)
        {
            Debug.Log("AnotherCard2");
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard3));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 3)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard4));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 4)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard5));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 5)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard6));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 6)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard7));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 7)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard8));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 8)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard9));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 9)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard10));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel == 10)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.AnotherCard11));
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
        }
        // Only the two SplitAnotherCard modes run a check after this hit. In both, surrender is
        // locked once the second panel has been hit.
        if (mGamePlayMode == GamePlayMode.SplitAnotherCard_MyCardUp)
        {
            StartCoroutine(CardManagement.Instance.FunctionToCheckAnotherCardHandWhenHittingAndMyCardUp());
            CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        }
        else if (mGamePlayMode == GamePlayMode.SplitAnotherCard_MyCardDown)
        {
            StartCoroutine(CardManagement.Instance.FunctionToCheckAnotherHandWhenHittingAndMyCardDown());
            CardManagement.Instance.SurrenderButton.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Uses the same main-hand slot mapping as HitFunctionality_WhenMyCardInfront, from MyCard3 at
    /// a count of 2 up to MyCard11 at 10. It then starts the insurance-mode hand check after every
    /// press, even when the count is past 10 and no card was dealt.
    /// </summary>
    public void HitFunctionalityInInsuranceMode()
    {
        if (CardManagement.Instance.NumberOfcardsForUser == 2)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard3));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 3)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard4));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 4)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard5));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 5)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard6));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 6)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard7));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 7)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard8));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 8)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard9));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 9)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard10));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        else if (CardManagement.Instance.NumberOfcardsForUser == 10)
        {
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.MyCard11));
            CardManagement.Instance.NumberOfcardsForUser = CardManagement.Instance.NumberOfcardsForUser + 1;
        }
        StartCoroutine(CardManagement.Instance.FunctionToCheckUserCardsInInsuranceMode());
    }


    /// <summary>
    /// Ends the player's turn in a way that depends on mGamePlayMode. Most branches reveal the
    /// dealer's face-down OponentCard1 and start that mode's dealer routine. In
    /// SplitMyCard_AnotherCardDown it moves play to the second panel instead.
    /// </summary>
    public void standButtonClickEVent()
    {
        if (mGamePlayMode == GamePlayMode.NormalMode)
        {
            // Draws into OponentCard1, the slot showing the card back, and then points
            // OponentCardImage at OponentCard3 before the dealer routine runs.
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCard1));
            CardManagement.Instance.OponentCardImage = CardManagement.Instance.OponentCard3;
            // Hit and stand are locked so the player cannot act while the dealer plays.
            CardManagement.Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            CardManagement.Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
            CardManagement.Instance.FunctionToShowDealerCardsInNormalMode();
        }
        else if(mGamePlayMode==GamePlayMode.SplitMyCard_AnotherCardDown)
        {
            // The dealer is not revealed in this branch. Resetting the second panel's count to 1
            // makes the next hit there fill AnotherCard2, and the coroutine swaps the two panels'
            // places.
            CardManagement.Instance.NumberOfcardsForUserAtAnotherCardPanel = 1;
            StartCoroutine(CardManagement.Instance.LerpUserPanelToAnotherPanelPlaceAndViceversa());
            CardManagement.Instance.HitButton.GetComponent<Button>().interactable = false;
            CardManagement.Instance.StandButton.GetComponent<Button>().interactable = false;
            
        }
        else
            if(mGamePlayMode== GamePlayMode.SplitMyCard_AnotherCardUp)
        {

            
        }
        else if (mGamePlayMode==GamePlayMode.SplitAnotherCard_MyCardUp)
        {
            // OponentCardImage is set to OponentCard1 first, because the draw below reads it to
            // reveal the face-down card.
            CardManagement.Instance.OponentCardImage = CardManagement.Instance.OponentCard1;
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCardImage));
            CardManagement.Instance.FunctionToShowDealerCardsInSplitMode_ForAnotherCardAndAutoStand();
            CardManagement.Instance.HitButton.GetComponent<Button>().interactable = false;
            CardManagement.Instance.StandButton.GetComponent<Button>().interactable = false;
        }
        else
            if(mGamePlayMode== GamePlayMode.SplitAnotherCard_MyCardDown)
        {
            Debug.Log("StandButtonClickAtSplitMode");
            // Same reveal order as the branch above, but with the dealer routine for this split
            // layout.
            CardManagement.Instance.OponentCardImage = CardManagement.Instance.OponentCard1;
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCardImage));
            CardManagement.Instance.FunctionToShowDealerCardsInSplitMode_AnotherCardInMainPlaceUserCardInAnothersPlace();

            CardManagement.Instance.HitButton.GetComponent<Button>().interactable = false;
            CardManagement.Instance.StandButton.GetComponent<Button>().interactable = false;

        }
        else
            if(mGamePlayMode== GamePlayMode.InsuranceMode)
        {
            // Reveals the face-down card with the same steps as the split branches. This branch
            // leaves the hit and stand buttons unchanged.
            CardManagement.Instance.OponentCardImage = CardManagement.Instance.OponentCard1;
            StartCoroutine(CardManagement.Instance.FunctionForChoosingFromCardList(CardManagement.Instance.OponentCardImage));
            CardManagement.Instance.FunctionToShowDealerCardsInInsuranceMode();
        }
    }
	
}
