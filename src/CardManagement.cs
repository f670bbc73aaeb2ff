using Random = UnityEngine.Random;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CardManagement : MonoBehaviour
{
    public Animator DealAnimator, MoneyDemoAnimator, oneKBetAnimator, TwoKBetAnimator, ThreeKBetAnimator, FourKBetAnimator, FiveKBetAnimator, TenkAnimator, HeatButtonAnimator, StandButtonAnimator, DoubleDownAnimator,HitAnimator,StandAnimator,AgainAnimator,Dealer_Win_Anim,Player_Win_Anim,Push_Anim,Surrender_Anim;

    public static CardManagement Instance;

    [HideInInspector]
    public Vector3 ChosenDeckCardInitialPos;

    /// <summary>
    /// Holds all possible card Sprites, basically holds the deck of cards for all 4 sets
    /// </summary>
    public Sprite[] DeckOfCardTextureArray;

    /// <summary>
    /// Image used for randomly choosing the card.
    /// </summary>
    public Image ChosenDeckCard;

    /// <summary>
    ///  This Image card is added to 1st Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image Mycard1;

    /// <summary>
    /// This Image card is added to 2nd Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard2;

    /// <summary>
    /// This Image card is added to 3rd Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard3;

    /// <summary>
    /// This Image card is added to 4th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard4;

    /// <summary>
    /// This Image card is added to 5th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard5;

    /// <summary>
    /// This Image card is added to 6th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard6;

    /// <summary>
    /// This Image card is added to 7th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard7;

    /// <summary>
    /// This Image card is added to 8th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard8;

    /// <summary>
    /// This Image card is added to 9th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard9;

    /// <summary>
    /// This Image card is added to 10th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard10;

    /// <summary>
    /// This Image card is added to 11th Empty place Added for card in User's(player's) Hand.
    /// </summary>
    public Image MyCard11;

    /// <summary>
    /// This Image card is added to 3rd Empty place Added for card in User's(player's) Hand After DoubeDown button OnClick.
    /// </summary>
    public Image MyCard3DoubleDown;

    /// <summary>
    ///  This Image card is added to 1st Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard1;

    /// <summary>
    ///  This Image card is added to 2nd Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard2;

    /// <summary>
    ///  This Image card is added to 3rd Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard3;

    /// <summary>
    ///  This Image card is added to 4th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard4;

    /// <summary>
    ///  This Image card is added to 5th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard5;

    /// <summary>
    ///  This Image card is added to 6th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard6;

    /// <summary>
    ///  This Image card is added to 7th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard7;

    /// <summary>
    ///  This Image card is added to 8th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard8;

    /// <summary>
    ///  This Image card is added to 9th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard9;

    /// <summary>
    ///   This Image card is added to 10th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard10;

    /// <summary>
    ///   This Image card is added to 11th Empty place Added for card in oponnent's Hand.
    /// </summary>
    public Image OponentCard11;

    /// <summary>
    /// Image card with Back of Card Sprite Used for OponentCard3 (3rd card in oponnent panel) till OponentCard11
    /// </summary>
    public Sprite BackCard;

    /// <summary>
    ///  This Image card is added to 1st Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard1;

    /// <summary>
    ///  This Image card is added to 2nd Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard2;

    /// <summary>
    ///  This Image card is added to 3rd Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard3;

    /// <summary>
    ///  This Image card is added to 4th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard4;

    /// <summary>
    ///  This Image card is added to 5th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard5;

    /// <summary>
    ///  This Image card is added to 6th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard6;

    /// <summary>
    ///  This Image card is added to 7th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard7;

    /// <summary>
    ///  This Image card is added to 8th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard8;

    /// <summary>
    ///  This Image card is added to 9th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard9;

    /// <summary>
    ///  This Image card is added to 10th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard10;

    /// <summary>
    ///  This Image card is added to 11th Empty place Added for card in Other User's  Hand while doing Split.
    /// </summary>
    public Image AnotherCard11;

    // Other card References
    //------------------------
    [HideInInspector]
    public string OpponentCardTag = "OpponentCard";

    /// <summary>
    /// This Text Holds value of User's Total card value
    /// </summary>
    public Text UserCardValueSumationText;

    /// <summary>
    /// This Text Holds value of Dealer's Total card value
    /// </summary>
    public Text OponentCardValueSumationText;

    //BUTTONS
    public Button Deal_Button, HitButton, StandButton, SplitButton, SurrenderButton, InsuranceButton,DoubleDownButton;

    /// <summary>
    /// This int value holds user's total card value
    /// </summary>
    public int UserCardValueSumation;

    /// <summary>
    ///  This int value holds OTHER USER's total card value
    /// </summary>
    public int AnotherCardValueSumation;

    /// <summary>
    ///  This int value holds OTHER USER's total card value After Stand In SPLIT MODE
    /// </summary>
    public int AnotherCardValueSumationAfterStandAtSplitMode;

    /// <summary>
    /// This int value holds dealer's total card value
    /// </summary>
    public int OponentCardValueSumation;

    /// <summary>
    /// A Small BG image which comes while user's loss, win or push.
    /// </summary>
    public Image PushPopUp;

    /// <summary>
    /// This int value holds User's Total number of card when Hit button onClick
    /// </summary>
    public int NumberOfcardsForUser;

    /// <summary>
    /// This int value holds Other User's(In case Split ) Total number of card when Hit button onClick
    /// </summary>
    public int NumberOfcardsForUserAtAnotherCardPanel;

    /// <summary>
    /// This holds the user card panel.
    /// </summary>
    public Transform UserPanel;

    /// <summary>
    /// This Holds Other user's(In case of split) panel 
    /// </summary>
    public Transform AnothercardPanel;

    /// <summary>
    /// This Holds the Dealer's panel
    /// </summary>
    public Transform OpponentCardPanel;

    /// <summary>
    /// This is a hidden image which holds user's new position
    /// </summary>
    public Image LerpTargetImage;

    /// <summary>
    /// Another Hidden image , Holds user's/Dealer's New position As the card is too big in scale , we have used Image instead of RectTransform
    /// </summary>
    public Image UserTargetImage;

    /// <summary>
    /// Another Hidden image , Holds user's/Dealer's New position , For specific purpose
    /// </summary>
    public Image UsertargetImgWhileSplitting;

    /// <summary>
    /// Another Hidden image , Holds After ANOTHER POSTION after swap
    /// </summary>
    public Image AnotherTargetImg;

    /// <summary>
    /// The Pop-up Image which comes when Player wins
    /// </summary>
    public Image LuckyImage;

    /// <summary>
    ///  The Pop-up Image which comes when Player wins
    /// </summary>
    public Image YouWinImg;

    /// <summary>
    ///  The Pop-up Image which comes when Player Loses
    /// </summary>
    public Image UnluckyImage;

    /// <summary>
    ///  The Pop-up Image which comes when Player WINS With Blackjack
    /// </summary>
    public Image BlackjackPopUpImg;

    /// <summary>
    /// This Image hold the dealer's second card which gets chosen by Random Choosing Card
    /// </summary>
    public Image OponentCardImage;

    /// <summary>
    /// His Image comes When No of card is 2, for Early surrender
    /// </summary>
    public Image SurrenderImg;

    /// <summary>
    /// This img comes once the total no. of of chips is less than BET amount.
    /// </summary>
    public Image ShuffleImg;

    /// <summary>
    /// A transparent image just for Null
    /// </summary>
    public Sprite TransparentImage;

    /// <summary>
    /// black bg substitute image
    /// </summary>
    public Image PopUp_BG;

    /// <summary>
    /// The Total amount of chips availaible for placing a bet
    /// </summary>
    public int TotalMoney;

    /// <summary>
    /// This text Holds the BET amount
    /// </summary>
    public Text TotalBetText;

    /// <summary>
    /// This Int Holds The BET amount
    /// </summary>
    public int TotalBet;

    /// <summary>
    /// This text Holds the Place ur BET amtext.
    /// </summary>
    public Text BetAmountText;

    /// <summary>
    /// This Text shows Insurance possibility text
    /// </summary>
    public Text InsuranceText;

    /// <summary>
    ///  This Int Holds The BET amount
    /// </summary>
    public int Bet_Amount;

    public Sprite[] BetChipShowImageContainer;

    public Sprite OneKBetChipShowSprite, TwoKBetChipShowSprite, ThreeKBetChipShowSprite, FourKBetChipShowSprite, FiveKBetChipShowSprite, TenKBetChipShowSprite;
    public Button OneKBetChipBtn, TwoKBetChipBtn, ThreeKBetChipBtn, FourKBetChipBtn, FiveKBetChipBtn, TenKBetChipBtn;

    /// <summary>
    ///  The Text Thatt shows before placing a bet
    /// </summary>
    public Text PlaceUrBettext;

    /// <summary>
    /// A List container of images which are used for Placing Bet-Down.
    /// </summary>
    public List<GameObject> BetCoinsList;

    public enum BetMode
    {
        None=0,
        OneKBet,
        TwoKBet,
        ThreeKBet,
        FourKBet,
        FiveKBet,
        TenKBet
    }

    public BetMode mBetmode = BetMode.None;

    public List<CardClass> DeckOfAvailableCards = new List<CardClass>();

    public List<CardClass> DeckOfUsedCard = new List<CardClass>();

    public int TotalBJChipsAvailable;//hold total chip count to be used to increase or dec. while bet-down or bet-up

    public List<GameObject> WinningTexts;//This holds Winning text like "Win:200"

    #region unity_Methods
    void Awake()
    {

    }

    void Start()
    {
        Instance = this; //Making the static method point to instance game-object
        DealAnimator = Deal_Button.gameObject.GetComponent<Animator>();
        MoneyDemoAnimator = GameObject.Find("MoneyDemoButton").GetComponent<Animator>();
        oneKBetAnimator = OneKBetChipBtn.GetComponent<Animator>();
        TwoKBetAnimator = TwoKBetChipBtn.GetComponent<Animator>();
        ThreeKBetAnimator = ThreeKBetChipBtn.GetComponent<Animator>();
        FourKBetAnimator = FourKBetChipBtn.GetComponent<Animator>();
        FiveKBetAnimator = FiveKBetChipBtn.GetComponent<Animator>();
        TenkAnimator= TenKBetChipBtn.GetComponent<Animator>();
        Dealer_Win_Anim= UnluckyImage.GetComponent<Animator>();
        Player_Win_Anim = LuckyImage.GetComponent<Animator>();
        Push_Anim= PushPopUp.GetComponent<Animator>();
        Surrender_Anim = SurrenderImg.GetComponent<Animator>();
        ChosenDeckCardInitialPos = ChosenDeckCard.GetComponent<RectTransform>().position;
    }
    #endregion

    #region public_methods
    /// <summary>
    /// this fun modifies the betting amount as per the current betting amount.
    /// </summary>
    /// <param name="_bet"></param>
    public void FunctionToAlterBet(int _bet,bool _deduction)
    {
        if (_deduction)
        {
            TotalBJChipsAvailable = (TotalBJChipsAvailable - _bet);
            APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.BetValue;
            DashboardScript.instance.CurrentBetVal = _bet;
            BlackJack_CreditScript.Instance.FunctionForTempCreditBlackJack(_bet);
        }
        else
        {
            TotalBJChipsAvailable = (TotalBJChipsAvailable + _bet);
        }
        TotalMoney = (TotalBJChipsAvailable);
        ChipsManagerScript.mChipManagerScript.Save(TotalBJChipsAvailable);
        DashboardScript.instance.TotalChipCount = ChipsManagerScript.mChipManagerScript.Load();
        DashboardScript.instance.ShowTotalChips_Text.text = string.Empty + DashboardScript.instance.TotalChipCount.ToString("n0");

        DashboardScript.instance.TotalCreditCount = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();
        DashboardScript.instance.ShowTotalCredits_Text.text = DashboardScript.instance.TotalCreditCount.ToString("n0");
    }
    /// <summary>
    /// This fun modifies the betting amount after user wins.
    /// </summary>
    /// <param name="_winAmount"></param>
    public void FunctionToIncreaseGameChipsAfterWinning(float _winAmount)
    {
        TotalBJChipsAvailable = (TotalBJChipsAvailable + (int)_winAmount);
        TotalMoney = (TotalBJChipsAvailable);
        Debug.Log("updated chip amount :  " + TotalBJChipsAvailable);
        if ((int)_winAmount > 0)//this section will execute only if user wins.
        {
            HeaderCanvasScript.instance.InitiateChipAnimation((int)_winAmount);
            APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.ChipEarned;
            DashboardScript.instance.CurrentChipWonVal = (int)_winAmount;
            ChipsManagerScript.mChipManagerScript.Save(TotalBJChipsAvailable);
            DashboardScript.instance.FunctionForShowChips();
            foreach (GameObject winningText in WinningTexts)
            {
                if (!winningText.activeInHierarchy)
                {
                    winningText.GetComponent<Text>().text = "+ " + _winAmount;
                    winningText.SetActive(true);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// This invokes the animation of dealer's cards while a round is complete.
    /// </summary>
    public void FunctionToShowDealerCardsInNormalMode()
    {
        InvokeRepeating("functionForCheckingWinerNLooserAfterUserStands", 0.7f, 0.7f);
        Instance.HitButton.interactable = false;
        Instance.StandButton.interactable = false;
        Instance.SurrenderButton.interactable = false;
        Instance.SplitButton.interactable = false;
        Instance.InsuranceButton.interactable = false;
        Instance.DoubleDownButton.interactable = false;
    }
    /// <summary>
    /// This invokes the animation of dealer's cards while a CURRENT round is complete in case of split bet.
    /// </summary>
    public void FunctionToShowDealerCardsInSplitMode_UserCardMainPlace()
    {
        InvokeRepeating("FunctionToShowDealerCardsInSplitMode_WhenUserPanelAtMainPlace", 0.7f, 0.7f);
    }
    /// <summary>
    ///This invokes the animation AFTER THE ANIMATION while Split Mode.
    /// </summary>
    public void FunctionToShowDealerCardsInSplitMode_AnotherCardInMainPlaceUserCardInAnothersPlace()
    {
        InvokeRepeating("FunctionToShowDealerCardsInSplitMode_WhenanotherPanelisAtMainPlace", 0.7f, 0.7f);
    }
    /// <summary>
    /// This invokes the animation of dealer's cards while a round is complete.
    /// </summary>
    public void FunctionForInvokeRepeatingAtSplitModeSecondSlot()
    {
        InvokeRepeating("FunctionforChoosingWinnerNlooserAtsplitmodeSecondSlot", 0.7f, 0.7f);
        Instance.HitButton.interactable = false;
        Instance.StandButton.interactable = false;
        Instance.SurrenderButton.interactable = false;
        Instance.SplitButton.interactable = false;
        Instance.InsuranceButton.interactable = false;
    }
    /// <summary>
    ///  This invokes the animation of dealer's cards while a round is complete.
    /// </summary>
    public void FunctionToShowDealerCardsInSplitMode_ForAnotherCardAndAutoStand()
    {
        InvokeRepeating("FunctionForAutoStandAtSplitModeInCaseOfAnotherCardPanel", 0.7f, 0.7f);
        Instance.HitButton.interactable = false;
        Instance.StandButton.interactable = false;
        Instance.SurrenderButton.interactable = false;
        Instance.SplitButton.interactable = false;
        Instance.InsuranceButton.interactable = false;
    }
    /// <summary>
    ///  This invokes the animation of dealer's cards while a round is complete IN CASE OF INSURANCE MODE.
    /// </summary>
    public void FunctionToShowDealerCardsInInsuranceMode()
    {
        InvokeRepeating("FunctionForAutoStandInInsuranceMode", 0.7f, 0.7f);
        Instance.HitButton.interactable = false;
        Instance.StandButton.interactable = false;
        Instance.SurrenderButton.interactable = false;
        Instance.SplitButton.interactable = false;
        Instance.InsuranceButton.interactable = false;
    }
    /// <summary>
    /// This fun checks before or after dealer opensup the first card which is turned down initially.
    /// This is for dealer's number of cards are less that 17 and animates with cards.
    /// </summary>
    public void functionForCheckingWinerNLooserAfterUserStands()
    {
        Debug.Log("************************* OponentCardValueSumation: " + OponentCardValueSumation);
        if (OponentCardValueSumation < 17)
        {
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
            if (OponentCardImage == OponentCard1)
            {
                OponentCardImage = OponentCard3;
            }
            else if (OponentCardImage == OponentCard3)
            {
                OponentCardImage = OponentCard4;
            }
            else if (OponentCardImage == OponentCard4)
            {
                OponentCardImage = OponentCard5;

            }
            else if (OponentCardImage == OponentCard5)
            {
                OponentCardImage = OponentCard6;
            }
            else if (OponentCardImage == OponentCard6)
            {
                OponentCardImage = OponentCard7;
            }
            else if (OponentCardImage == OponentCard7)
            {
                OponentCardImage = OponentCard8;
            }
            else if (OponentCardImage == OponentCard8)
            {
                OponentCardImage = OponentCard9;
            }
            else if (OponentCardImage == OponentCard9)
            {
                OponentCardImage = OponentCard10;
            }
            else if (OponentCardImage == OponentCard10)
            {
                OponentCardImage = OponentCard11;
            }

            if (UserCardValueSumation == 21)
            {

                int CardValueSumaiton = (Mycard1.GetComponent<CardValueScript>().CardValue + MyCard2.GetComponent<CardValueScript>().CardValue);

                if ((CardValueSumaiton == 21) && (OponentCardValueSumation < 21))
                {
                    Invoke("DelayForComingBlackjackPopUp", 0.5f);
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2.5f);
                    CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
                }
                else if ((CardValueSumaiton == 21) && (OponentCardValueSumation == 21))
                {
                    Invoke("DelayForComingPushPopUp", 0.5f);
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                    CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
                }
                else if ((UserCardValueSumation == 21) && (OponentCardValueSumation == 21))
                {
                    Invoke("DelayForComingPushPopUp", 0.5f);
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                    CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
                }
            }
        }
        else if (OponentCardValueSumation >= 17 && OponentCardValueSumation <= 21)
        {
            if (OponentCardValueSumation > UserCardValueSumation)
            {
                Invoke("DelayForComingUnuckyPopUp", 0.5f);
                FunctionToIncreaseGameChipsAfterWinning(0);
                CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
            }
            else if (OponentCardValueSumation == UserCardValueSumation)
            {
                Invoke("DelayForComingPushPopUp", 0.5f);
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
            }
            else if (OponentCardValueSumation < UserCardValueSumation)
            {
                Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
            }
        }
        else if (OponentCardValueSumation > 21)
        {
            Invoke("DelayForComingLuckyPopUp", 0.5f);
            Debug.Log("DealerBust");
            FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
            CancelInvoke("functionForCheckingWinerNLooserAfterUserStands");
        }
    }
    /// <summary>
    /// This fun checks before or after dealer opensup the first card which is turned down initially
    /// Here all cards animate one by one till 11 cards are shown.
    /// </summary>
    void FunctionforChoosingWinnerNlooserAtsplitmodeSecondSlot()
    {
        if (OponentCardValueSumation < 17)
        {
            if (OponentCardImage == OponentCard1)
            {
                OponentCardImage = OponentCard3;
            }
            else if (OponentCardImage == OponentCard3)
            {
                OponentCardImage = OponentCard4;
            }
            else if (OponentCardImage == OponentCard4)
            {
                OponentCardImage = OponentCard5;

            }
            else if (OponentCardImage == OponentCard5)
            {
                OponentCardImage = OponentCard6;
            }
            else if (OponentCardImage == OponentCard6)
            {
                OponentCardImage = OponentCard7;
            }
            else if (OponentCardImage == OponentCard7)
            {
                OponentCardImage = OponentCard8;
            }
            else if (OponentCardImage == OponentCard8)
            {
                OponentCardImage = OponentCard9;
            }
            else if (OponentCardImage == OponentCard9)
            {
                OponentCardImage = OponentCard10;
            }
            else if (OponentCardImage == OponentCard10)
            {
                OponentCardImage = OponentCard11;
            }
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
        }
        else if (OponentCardValueSumation >= 17 && OponentCardValueSumation <= 21)
        {
            if (OponentCardValueSumation < AnotherCardValueSumation)
            {
                if (NumberOfcardsForUserAtAnotherCardPanel == 2 && AnotherCardValueSumation == 21)
                {
                    Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                }
                else
                {
                    Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                }
                CancelInvoke("FunctionforChoosingWinnerNlooserAtsplitmodeSecondSlot");
            }
            else if (OponentCardValueSumation > AnotherCardValueSumation)
            {
                Invoke("DelayForComingUnuckyPopUp", 0.5f);
                Debug.Log("BadLuck");
                FunctionToIncreaseGameChipsAfterWinning(0);
                CancelInvoke("FunctionforChoosingWinnerNlooserAtsplitmodeSecondSlot");
            }
            else if (OponentCardValueSumation == AnotherCardValueSumation)
            {
                Invoke("DelayForComingPushPopUp", 0.5f);
                Debug.Log("BadLuck");
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                CancelInvoke("FunctionforChoosingWinnerNlooserAtsplitmodeSecondSlot");
            }
        }
        else if (OponentCardValueSumation > 21)
        {
            Invoke("DelayForComingLuckyPopUp", 0.5f);
            Debug.Log("Lucky");
            FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
            CancelInvoke("FunctionforChoosingWinnerNlooserAtsplitmodeSecondSlot");
        }
    }
    /// <summary>
    /// This fun checks before or after dealer opensup the first card which is turned down initially
    /// Here all cards animate one by one till 11 cards are shown.
    /// </summary>
    void FunctionToShowDealerCardsInSplitMode_WhenUserPanelAtMainPlace()
    {
        if (OponentCardValueSumation < 17)
        {
            if (OponentCardImage == OponentCard1)
            {
                OponentCardImage = OponentCard3;
            }
            else if (OponentCardImage == OponentCard3)
            {
                OponentCardImage = OponentCard4;
            }
            else if (OponentCardImage == OponentCard4)
            {
                OponentCardImage = OponentCard5;

            }
            else if (OponentCardImage == OponentCard5)
            {
                OponentCardImage = OponentCard6;
            }
            else if (OponentCardImage == OponentCard6)
            {
                OponentCardImage = OponentCard7;
            }
            else if (OponentCardImage == OponentCard7)
            {
                OponentCardImage = OponentCard8;
            }
            else if (OponentCardImage == OponentCard8)
            {
                OponentCardImage = OponentCard9;
            }
            else if (OponentCardImage == OponentCard9)
            {
                OponentCardImage = OponentCard10;
            }
            else if (OponentCardImage == OponentCard10)
            {
                OponentCardImage = OponentCard11;
            }
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
        }
        else if (OponentCardValueSumation >= 17 && OponentCardValueSumation <= 21)
        {
            if (OponentCardValueSumation < UserCardValueSumation)
            {
                Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                Debug.Log("Lucky");
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenUserPanelAtMainPlace");
            }
            else if (OponentCardValueSumation > UserCardValueSumation)
            {
                Invoke("DelayForComingUnuckyPopUp", 0.5f);
                Debug.Log("BadLuck");
                FunctionToIncreaseGameChipsAfterWinning(0);
                CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenUserPanelAtMainPlace");
            }
            else if (OponentCardValueSumation == UserCardValueSumation)
            {
                Invoke("DelayForComingPushPopUp", 0.5f);
                Debug.Log("BadLuck");
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenUserPanelAtMainPlace");
            }
        }
        else if (OponentCardValueSumation > 21)
        {
            Invoke("DelayForComingLuckyPopUp", 0.5f);
            Debug.Log("Lucky");
            FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
            CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenUserPanelAtMainPlace");
        }
    }

    void FunctionToShowDealerCardsInSplitMode_WhenanotherPanelisAtMainPlace()
    {
        if (OponentCardValueSumation < 17)
        {
            if (OponentCardImage == OponentCard1)
            {
                OponentCardImage = OponentCard3;
            }
            else if (OponentCardImage == OponentCard3)
            {
                OponentCardImage = OponentCard4;
            }
            else if (OponentCardImage == OponentCard4)
            {
                OponentCardImage = OponentCard5;

            }
            else if (OponentCardImage == OponentCard5)
            {
                OponentCardImage = OponentCard6;
            }
            else if (OponentCardImage == OponentCard6)
            {
                OponentCardImage = OponentCard7;
            }
            else if (OponentCardImage == OponentCard7)
            {
                OponentCardImage = OponentCard8;
            }
            else if (OponentCardImage == OponentCard8)
            {
                OponentCardImage = OponentCard9;
            }
            else if (OponentCardImage == OponentCard9)
            {
                OponentCardImage = OponentCard10;
            }
            else if (OponentCardImage == OponentCard10)
            {
                OponentCardImage = OponentCard11;
            }
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
        }
        else if (OponentCardValueSumation >= 17 && OponentCardValueSumation <= 21)
        {
            if (OponentCardValueSumation < AnotherCardValueSumation)
            {
                PopUp_BG.gameObject.SetActive(true);
                YouWinImg.gameObject.SetActive(true);
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlaceWhenUserStands");
                CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenanotherPanelisAtMainPlace");
            }
            else if (OponentCardValueSumation == AnotherCardValueSumation)
            {
                PopUp_BG.gameObject.SetActive(true);
                PushPopUp.gameObject.SetActive(true);
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                Invoke("DelayForComingPushPopAtSpliMode", 1.5f);
                StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlaceWhenUserStands");
                CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenanotherPanelisAtMainPlace");
            }
            else if (OponentCardValueSumation > AnotherCardValueSumation)
            {
                PopUp_BG.gameObject.SetActive(true);
                UnluckyImage.gameObject.SetActive(true);
                FunctionToIncreaseGameChipsAfterWinning(0);
                Invoke("DelayForComingUnuckyPopUpAtSplitMode", 1.5f);
                StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlaceWhenUserStands");
                CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenanotherPanelisAtMainPlace");
            }
        }
        else if (OponentCardValueSumation > 21)
        {
            PopUp_BG.gameObject.SetActive(true);
            LuckyImage.gameObject.SetActive(true);
            FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
            Invoke("DelayForComingLuckyPopUpAtSplitMode", 1.5f);
            StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlaceWhenUserStands");
            CancelInvoke("FunctionToShowDealerCardsInSplitMode_WhenanotherPanelisAtMainPlace");
        }
    }
    /// <summary>
    /// This fun checks before or after dealer opensup the first card which is turned down initially
    /// Here all cards animate one by one till 11 cards are shown.
    /// </summary>
    public void FunctionForAutoStandAtSplitModeInCaseOfAnotherCardPanel()
    {
        if (OponentCardValueSumation < 17)
        {
            

            if (OponentCardImage == OponentCard1)
            {
                OponentCardImage = OponentCard3;
            }
            else if (OponentCardImage == OponentCard3)
            {
                OponentCardImage = OponentCard4;
            }
            else if (OponentCardImage == OponentCard4)
            {
                OponentCardImage = OponentCard5;

            }
            else if (OponentCardImage == OponentCard5)
            {
                OponentCardImage = OponentCard6;
            }
            else if (OponentCardImage == OponentCard6)
            {
                OponentCardImage = OponentCard7;
            }
            else if (OponentCardImage == OponentCard7)
            {
                OponentCardImage = OponentCard8;
            }
            else if (OponentCardImage == OponentCard8)
            {
                OponentCardImage = OponentCard9;
            }
            else if (OponentCardImage == OponentCard9)
            {
                OponentCardImage = OponentCard10;
            }
            else if (OponentCardImage == OponentCard10)
            {
                OponentCardImage = OponentCard11;
            }
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
    
            
        }
        else if (OponentCardValueSumation >= 17 && OponentCardValueSumation <= 21)
        {


            if (OponentCardValueSumation < AnotherCardValueSumation)
            {
                if (BlackJackModesLogic.Instance.mGamePlayMode != BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
                {
                    Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                    Debug.Log("Lucky");
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                }
                else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
                {
                    PopUp_BG.gameObject.SetActive(true);
                    YouWinImg.gameObject.SetActive(true);
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                    Invoke("DelayForComingLuckyPopUpAtSplitMode", 0.5f);
                    BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp;
                    StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace");
                    Debug.Log("Lucky");
                }
                CancelInvoke("FunctionForAutoStandAtSplitModeInCaseOfAnotherCardPanel");
            }
            else if (OponentCardValueSumation > AnotherCardValueSumation)
            {
                
                if (BlackJackModesLogic.Instance.mGamePlayMode != BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
                {
                    Invoke("DelayForComingUnuckyPopUp", 0.5f);
                    Debug.Log("BadLuck");
                    FunctionToIncreaseGameChipsAfterWinning(0);
                }
                else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
                {
                    PopUp_BG.gameObject.SetActive(true);
                    UnluckyImage.gameObject.SetActive(true);
                    Invoke("DelayForComingUnuckyPopUpAtSplitMode", 1.1f);
                    Debug.Log("BadLuck");
                    FunctionToIncreaseGameChipsAfterWinning(0);
                    BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp;
                    StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace");
                }
                CancelInvoke("FunctionForAutoStandAtSplitModeInCaseOfAnotherCardPanel");
            }
            else if (OponentCardValueSumation == AnotherCardValueSumation)
            {
                if (BlackJackModesLogic.Instance.mGamePlayMode != BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
                {
                    Invoke("DelayForComingPushPopUp", 0.5f);
                    Debug.Log("PUSH");
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                }
                else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
                {
                    PopUp_BG.gameObject.SetActive(true);
                    PushPopUp.gameObject.SetActive(true);
                    Invoke("DelayForComingPushPopAtSpliMode", 1.1f);
                    Debug.Log("PUSH");
                    FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                    BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp;
                    StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace");
                }
                CancelInvoke("FunctionForAutoStandAtSplitModeInCaseOfAnotherCardPanel");
            }
        }
        else if (OponentCardValueSumation > 21)
        {
            if (BlackJackModesLogic.Instance.mGamePlayMode != BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
            {
                Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                Debug.Log("Lucky");
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
            }
            else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
            {
                PopUp_BG.gameObject.SetActive(true);
                YouWinImg.gameObject.SetActive(true);
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                Invoke("DelayForComingLuckyPopUpAtSplitMode", 0.5f);
                Debug.Log("Lucky");
                BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp;
                StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace");
            }
            CancelInvoke("FunctionForAutoStandAtSplitModeInCaseOfAnotherCardPanel");
        }
    }
    public void FunctionForAutoStandInInsuranceMode()
    {
        if (OponentCardValueSumation < 17)
        {


            if (OponentCardImage == OponentCard1)
            {
                OponentCardImage = OponentCard3;
            }
            else if (OponentCardImage == OponentCard3)
            {
                OponentCardImage = OponentCard4;
            }
            else if (OponentCardImage == OponentCard4)
            {
                OponentCardImage = OponentCard5;

            }
            else if (OponentCardImage == OponentCard5)
            {
                OponentCardImage = OponentCard6;
            }
            else if (OponentCardImage == OponentCard6)
            {
                OponentCardImage = OponentCard7;
            }
            else if (OponentCardImage == OponentCard7)
            {
                OponentCardImage = OponentCard8;
            }
            else if (OponentCardImage == OponentCard8)
            {
                OponentCardImage = OponentCard9;
            }
            else if (OponentCardImage == OponentCard9)
            {
                OponentCardImage = OponentCard10;
            }
            else if (OponentCardImage == OponentCard10)
            {
                OponentCardImage = OponentCard11;
            }
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
        }
        else if (OponentCardValueSumation >= 17 && OponentCardValueSumation <= 21)
        {
            if (OponentCardValueSumation < UserCardValueSumation)
            {
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
                Invoke("DelayForComingLuckyPopUpAsYouWin", 0.5f);
                CancelInvoke("FunctionForAutoStandInInsuranceMode");
            }
            else if (OponentCardValueSumation == UserCardValueSumation)
            {
                FunctionToIncreaseGameChipsAfterWinning(Bet_Amount);
                Invoke("DelayForComingPushPopUp", 0.5f);
                CancelInvoke("FunctionForAutoStandInInsuranceMode");
            }
            else if (OponentCardValueSumation > UserCardValueSumation)
            {
                FunctionToIncreaseGameChipsAfterWinning(0);
                Invoke("DelayForComingUnuckyPopUp", 0.5f);
                CancelInvoke("FunctionForAutoStandInInsuranceMode");
            }
        }
        else if (OponentCardValueSumation > 21)
        {
            FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 2);
            Invoke("DelayForComingLuckyPopUp", 0.5f);
            CancelInvoke("FunctionForAutoStandInInsuranceMode");
        }
    }

    void DelayForComingLuckyPopUp()
    {
       if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.PlayerWinsSound.Play();
        }
        PushPopUp.gameObject.SetActive(false);
        UnluckyImage.gameObject.SetActive(false);
        YouWinImg.gameObject.SetActive(false);
        PopUp_BG.gameObject.SetActive(true);

        LuckyImage.gameObject.SetActive(true);


        ButtonClickScript.Instance.DelayBeforeResetingHand();
    }
    void DelayForComingLuckyPopUpAsYouWin()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.PlayerWinsSound.Play();
        }
        PushPopUp.gameObject.SetActive(false);
        UnluckyImage.gameObject.SetActive(false);
        LuckyImage.gameObject.SetActive(false);
        PopUp_BG.gameObject.SetActive(true);

        YouWinImg.gameObject.SetActive(true);


        ButtonClickScript.Instance.DelayBeforeResetingHand();
    }
    void DelayForComingUnuckyPopUp()
    {
       if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.DealerWinsSound.Play();
        }
        PushPopUp.gameObject.SetActive(false);
        LuckyImage.gameObject.SetActive(false);
        YouWinImg.gameObject.SetActive(false);
        PopUp_BG.gameObject.SetActive(true);

        UnluckyImage.gameObject.SetActive(true);


        ButtonClickScript.Instance.DelayBeforeResetingHand();
    }
    void DelayForComingLuckyPopUpAtSplitMode()
    {
    }
    void DelayForComingUnuckyPopUpAtSplitMode()
    {
    }
    void DelayForComingPushPopUp()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.PushPopUpSound.Play();
        }
        LuckyImage.gameObject.SetActive(false);
        UnluckyImage.gameObject.SetActive(false);
        YouWinImg.gameObject.SetActive(false);
        PopUp_BG.gameObject.SetActive(true);

        PushPopUp.gameObject.SetActive(true);


        ButtonClickScript.Instance.DelayBeforeResetingHand();
    }
    void DelayForComingBlackjackPopUp()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.BlackjackWinPopupSound.Play();
        }
        LuckyImage.gameObject.SetActive(false);
        UnluckyImage.gameObject.SetActive(false);
        YouWinImg.gameObject.SetActive(false);
        PushPopUp.gameObject.SetActive(false);

        PopUp_BG.gameObject.SetActive(true);

        BlackjackPopUpImg.gameObject.SetActive(true);


        ButtonClickScript.Instance.DelayBeforeResetingHand();
    }
    void DelayForComingPushPopAtSpliMode()
    {
    }
    #endregion
    #region win_or_loose_section
    /// <summary>
    /// This fn has a win or loose condition in NORMAL Betting AFTER HITING .
    /// </summary>
    public void FunctioForCHeckingWinOrLooseConditionWhileHiting()
    {
        if (UserCardValueSumation > 21)
        {
            StartCoroutine(FunctionForChoosingFromCardList(OponentCard1));
            FunctionToIncreaseGameChipsAfterWinning(0);
            Invoke("DelayForComingUnuckyPopUp", 0.5f);
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;

        }
        else if (UserCardValueSumation == 21)
        {

            OponentCardImage = OponentCard1;
            FunctionToShowDealerCardsInNormalMode();


        }
    }
    /// <summary>
    /// This fn has a win or loose condition in NORMAL Betting AFTER INSURANCE MODE.
    /// </summary>
    public void FunctionForCheckingOpponentCards_AfterInsuranceIsDone()
    {
        if (Instance.OponentCardValueSumation == 21)
        {
            Invoke("DelayForComingUnuckyPopUp", 0.5f);
            FunctionToIncreaseGameChipsAfterWinning(Bet_Amount * 1.5f);
        }
        else
        {
            HitButton.GetComponent<Button>().interactable = true;
            StandButton.GetComponent<Button>().interactable = true;
            DoubleDownButton.GetComponent<Button>().interactable = true;
            FunctionForSplitFunctionality();
        }
    }
    /// <summary>
    /// This fn has a win or loose condition in NORMAL Betting AFTER DoubleDown mode.
    /// </summary>
    public void FunctionForCheckingWinningConditionInDoubleDown()
    {
        if (UserCardValueSumation > 21)
        {
            StartCoroutine(FunctionForChoosingFromCardList(OponentCard1));
            FunctionToIncreaseGameChipsAfterWinning(0);
            Invoke("DelayForComingUnuckyPopUp", 0.5f);
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
        }
        else
        {
            OponentCardImage = OponentCard1;
            FunctionToShowDealerCardsInNormalMode();
        }
    }
    /// <summary>
    /// This fn has a win or loose condition in NORMAL Betting
    /// </summary>
    public IEnumerator FunctioForCHeckingWinOrLooseConditionWhileSplitNorml()
    {
        yield return new WaitForSeconds(0f);
        Debug.Log("**************************    Usercardvalsum      " + UserCardValueSumation);
        if (UserCardValueSumation > 21)
        {
            PopUp_BG.gameObject.SetActive(true);
            UnluckyImage.gameObject.SetActive(true);
            FunctionToIncreaseGameChipsAfterWinning(0);
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
            Invoke("DelaybeforeLerping",1f);
        }
        else if (UserCardValueSumation == 21)
        {
            
            Instance.NumberOfcardsForUserAtAnotherCardPanel = 1;
            StartCoroutine(Instance.LerpUserPanelToAnotherPanelPlaceAndViceversa());
            Instance.HitButton.GetComponent<Button>().interactable = false;
            Instance.StandButton.GetComponent<Button>().interactable = false;
        }
        StopCoroutine("FunctioForCHeckingWinOrLooseConditionWhileSplitNorml");
    }

    /// <summary>
    /// This fn invokes x and y axes lerping after specific time for an effect
    /// </summary>
    void DelaybeforeLerping()
    {
        TotalMoney = TotalMoney - TotalBet;
        NumberOfcardsForUserAtAnotherCardPanel = 1;
        HitButton.gameObject.SetActive(true);
        StartCoroutine("LerpingUserUpwardsAfterLoosing");
        StartCoroutine("LerpingAnotherPanelToUserPanelPosition");
    }
    /// <summary>
    /// This fn has a win or loose condition while doing SPLIT in  NORMAL Betting AND ANOTHER CARD DOWN WHILE SPLITTING AND ACCESING MYCARD. 
    /// </summary>
    public void FunctioForCHeckingWinOrLooseConditionWhileHitingAtSplitAnotherCardMode()
    {
        if (UserCardValueSumation > 21)
        {
            PopUp_BG.gameObject.SetActive(true);
            UnluckyImage.gameObject.SetActive(true);
            FunctionToIncreaseGameChipsAfterWinning(0);
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
        }
    }
    /// <summary>
    /// This CALLS WHEN "HITTED" AND ANOTHER CARD IS DOWN 
    /// </summary>
    /// <returns></returns>
    public IEnumerator FunctionToCheckAnotherHandWhenHittingAndMyCardDown()
    {
        yield return new WaitForSeconds(0f);
        if (AnotherCardValueSumation > 21)
        {
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
            yield return new WaitForSeconds(1f);
            PopUp_BG.gameObject.SetActive(true);
            UnluckyImage.gameObject.SetActive(true);
            FunctionToIncreaseGameChipsAfterWinning(0);
            StartCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace");
        }
        else if (AnotherCardValueSumation == 21)
        {
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
            yield return new WaitForSeconds(1f);
            Debug.Log("***********  Anothercard_AutoStand  ********");
            OponentCardImage = OponentCard1;
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
            FunctionToShowDealerCardsInSplitMode_ForAnotherCardAndAutoStand();
        }
        StopCoroutine("FunctioForCHeckingWinOrLooseConditionWhileHitingForAnotherCard");
    }
    /// <summary>
    /// This CALLS IN INSURANCE MODE BEFORE OPENING UP OF OPONENT'S DOWN CARD. 
    /// </summary>
    public IEnumerator FunctionToCheckUserCardsInInsuranceMode()
    {
        yield return new WaitForSeconds(0f);
        if (UserCardValueSumation > 21)
        {
            OponentCardImage = OponentCard1;
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
            StandButton.gameObject.GetComponent<Button>().interactable = false;
            HitButton.gameObject.GetComponent<Button>().interactable = false;
            FunctionToIncreaseGameChipsAfterWinning(0);
            Invoke("DelayForComingUnuckyPopUp", 0.5f);
        }
        else if (UserCardValueSumation == 21)
        {
            OponentCardImage = OponentCard1;
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
            StandButton.gameObject.GetComponent<Button>().interactable = false;
            HitButton.gameObject.GetComponent<Button>().interactable = false;
            FunctionToShowDealerCardsInInsuranceMode();
        }
    }
    /// <summary>
    /// This fn has a win or loose condition while doing SPLIT in  Split Betting AND MYCARD DOWN WHILE SPLITTING AND ACCESING ANOTHERCARD
    /// </summary>
    public IEnumerator FunctionToCheckAnotherCardHandWhenHittingAndMyCardUp()
    {
        yield return new WaitForSeconds(0f);
        if (AnotherCardValueSumation > 21)
        {
            StartCoroutine(FunctionForChoosingFromCardList(OponentCard1));
            Invoke("DelayForComingUnuckyPopUp", 0.5f);
            FunctionToIncreaseGameChipsAfterWinning(0);
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
        }
        else if (AnotherCardValueSumation == 21)
        {
            Debug.Log("***********  Anothercard_AutoStand  ********");
            OponentCardImage = OponentCard1;
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
            FunctionToShowDealerCardsInSplitMode_ForAnotherCardAndAutoStand();
        }
        StopCoroutine("FunctioForCheckingWinConditionForAnotherCardInSplitMode");
    }
    /// <summary>
    ///  This fn has a win or loose condition while doing SPLIT in  NORMAL Betting AND ANOTHER CARD DOWN WHILE SPLITTING AND ACCESING MYCARD.
    /// </summary>
    public void FunctioForCHeckingWinOrLooseConditionWhileHitingAtSpliModeNormal()
    {
        if (UserCardValueSumation > 21)
        {
            PopUp_BG.gameObject.SetActive(true);
            UnluckyImage.gameObject.SetActive(true);
            FunctionToIncreaseGameChipsAfterWinning(0);
            Instance.StandButton.gameObject.GetComponent<Button>().interactable = false;
            Instance.HitButton.gameObject.GetComponent<Button>().interactable = false;
        }
    }
    /// <summary>
    /// This fn has a win or loose condition while doing Split in normal mode and user cards is 2 items-cnt in EITHER CASE
    /// </summary>
    void FunctionToCheckNormalWinCondition_ForAnotherCard()
    {
        if (NumberOfcardsForUserAtAnotherCardPanel == 2 && AnotherCardValueSumation == 21)
        {
            Instance.OponentCardImage = Instance.OponentCard1;
            StartCoroutine(Instance.FunctionForChoosingFromCardList(Instance.OponentCardImage));
            Instance.FunctionToShowDealerCardsInSplitMode_AnotherCardInMainPlaceUserCardInAnothersPlace();
            HitButton.gameObject.GetComponent<Button>().interactable = false;
            StandButton.gameObject.GetComponent<Button>().interactable = false;
            SurrenderButton.gameObject.GetComponent<Button>().interactable = false;
            InsuranceButton.gameObject.GetComponent<Button>().interactable = false;
        }
    }
    #endregion
    #region unity_update
    void Update()
    {
       

    }

    #endregion
    #region normal_methods
    /// <summary>
    /// Lerps x and y axes of a panel (card1&2,card3,card4.....)
    /// </summary>
    /// <returns></returns>
    IEnumerator LerpingUserUpwardsAfterLoosing()
    {
        float elapsedTime = 0.0f;
        float _time = 0.5f;
        while (elapsedTime < _time)
        {
            Instance.UserPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.UserPanel.GetComponent<RectTransform>().position, Instance.LerpTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        yield return new WaitForSeconds(0f);
        StopCoroutine("LerpingUserUpwardsAfterLoosing");
    }
    /// <summary>
    /// This fn lerps y axis of another card panel no 1 till it reaches the user panel position
    /// </summary>
    /// <returns></returns>
    IEnumerator LerpingAnotherPanelToUserPanelPosition()
    {
        float elapsedTime = 0.0f;
        float _time = 0.5f;
        while (elapsedTime < _time)
        {
            Instance.AnothercardPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.AnothercardPanel.GetComponent<RectTransform>().position, Instance.UserTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;
            yield return null;
        }



        yield return new WaitForSeconds(0f);
        if (Instance.NumberOfcardsForUserAtAnotherCardPanel == 1)
        {
            
            BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardUp;
            StartCoroutine(FunctionForChoosingFromCardList(AnotherCard2));
            Instance.NumberOfcardsForUserAtAnotherCardPanel = Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
            Instance.HitButton.GetComponent<Button>().interactable = true;
            Instance.StandButton.GetComponent<Button>().interactable = true;
            Debug.Log("Enjoy Split");
        }
        Instance.HitButton.gameObject.GetComponent<Button>().interactable = true;
        Instance.StandButton.gameObject.GetComponent<Button>().interactable = true;
        FunctionForCheckingUsersCardValueWhileChoosingCardsAtSplitMode();
        StopCoroutine("LerpingAnotherPanelToUserPanelPosition");
    }
    /// <summary>
    /// This fn Lerps panel no 1 to panel no 2 IN CASE OF SPLIT ACTUATED BY ANOTHERCARD
    /// </summary>
    public IEnumerator LerpUserPanelToAnotherPanelPlaceAndViceversa()
    {
        float elapsedTime = 0.0f;
        float _time = 0.5f;

        while (elapsedTime < _time)
        {
            Instance.UserPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.UserPanel.GetComponent<RectTransform>().position, Instance.AnotherTargetImg.GetComponent<RectTransform>().position, (elapsedTime / _time));
            Instance.AnothercardPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.AnothercardPanel.GetComponent<RectTransform>().position, Instance.UserTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown;

        if (Instance.NumberOfcardsForUserAtAnotherCardPanel == 1)
        {
            StartCoroutine(FunctionForChoosingFromCardList(AnotherCard2));
            Instance.NumberOfcardsForUserAtAnotherCardPanel = Instance.NumberOfcardsForUserAtAnotherCardPanel + 1;
            Debug.Log("Enjoy Split");
        }
        Instance.HitButton.gameObject.GetComponent<Button>().interactable = true;
        Instance.StandButton.gameObject.GetComponent<Button>().interactable = true;
        FunctionToCheckNormalWinCondition_ForAnotherCard();
        StopCoroutine("LerpUserPanelToAnotherPanelPlaceAndViceversa");
    }
    /// <summary>
    /// This fn lets the panel 2 to panel 1.Usually invoked AFTER ANIMATION AFTER RANDOM CARD CHOOSE
    /// </summary>
    IEnumerator AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace()
    {
        float elapsedTime = 0.0f;

        float _time = 0.5f;
        while (elapsedTime < _time)
        {
            Instance.AnothercardPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.AnothercardPanel.GetComponent<RectTransform>().position, Instance.LerpTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            Instance.UserPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.UserPanel.GetComponent<RectTransform>().position, Instance.UserTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        if(BlackJackModesLogic.Instance.mGamePlayMode==BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
        {
            BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp;
            OponentCardImage = OponentCard1;
            StartCoroutine(FunctionForChoosingFromCardList(OponentCardImage));
            FunctionToShowDealerCardsInSplitMode_UserCardMainPlace();
        }
        else
        {
            //Have to call fun to re-calc the total card value of user panel after card reorientation.
            FunctionToAddUserAndOpponentCardValues();
            FunctionToShowDealerCardsInSplitMode_UserCardMainPlace();
        }
        StopCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlace");
    }
    /// <summary>
    /// This fn lets the panel 2 to panel 1 Usually invoked WHEN USER CLICKS STAND.According to type of win.
    /// </summary>
    IEnumerator AnotherPanelToLerpTargetPanelAndUserPanelToItsPlaceWhenUserStands()
    {
        float elapsedTime = 0.0f;

        float _time = 0.5f;
        Instance.HitButton.GetComponent<Button>().interactable = false;
        Instance.StandButton.GetComponent<Button>().interactable = false;

   
        while (elapsedTime < _time)
        {
            Instance.AnothercardPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.AnothercardPanel.GetComponent<RectTransform>().position, Instance.LerpTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            Instance.UserPanel.GetComponent<RectTransform>().position = Vector2.Lerp(Instance.UserPanel.GetComponent<RectTransform>().position, Instance.UserTargetImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        BlackJackModesLogic.Instance.mGamePlayMode = BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp;
        //Have to call fun to re-calc the total card value of user panel after card reorientation.
        FunctionToAddUserAndOpponentCardValues();
        FunctionToShowDealerCardsInSplitMode_UserCardMainPlace();

        StopCoroutine("AnotherPanelToLerpTargetPanelAndUserPanelToItsPlaceWhenUserStands");
    }
    /// <summary>
    /// Creates a new list of cards which has card value 1-13(ACE,Kings,queens,jack,10....)
    /// </summary>
    public void FunctionToCreatecardList()
    {
        DeckOfAvailableCards.Clear();
        Debug.Log("DeckOfAvailableCardsCount" + DeckOfAvailableCards.Count);
        for (int i = 1; i <= 13; i++)
        {
            CardClass mCard = new CardClass();
            if (i == 11 || i == 12 || i == 13)
            {
                mCard.CardValue = 10;
            }
            else if (i == 1)
            {
                mCard.CardValue = 11;
            }
            else
            {
                mCard.CardValue = i;
            }
            mCard.Suitvalue = 1;
            mCard.IsAvailable = true;
            mCard.CardTexture = DeckOfCardTextureArray[(i - 1) * 4];
            mCard.IsOponentCard = 1;
            DeckOfAvailableCards.Add(mCard);

        }
        for (int i = 1; i <= 13; i++)
        {
            CardClass mCard = new CardClass();
            if (i == 11 || i == 12 || i == 13)
            {
                mCard.CardValue = 10;
            }
            else if (i == 1)
            {
                mCard.CardValue = 11;
            }
            else
            {
                mCard.CardValue = i;
            }
            mCard.Suitvalue = 2;
            mCard.IsAvailable = true;
            mCard.CardTexture = DeckOfCardTextureArray[1 + (i - 1) * 4];
            mCard.IsOponentCard = 1;
            DeckOfAvailableCards.Add(mCard);
        }
        for (int i = 1; i <= 13; i++)
        {
            CardClass mCard = new CardClass();
            if (i == 11 || i == 12 || i == 13)
            {
                mCard.CardValue = 10;
            }
            else if (i == 1)
            {
                mCard.CardValue = 11;

            }
            else
            {
                mCard.CardValue = i;
            }
            mCard.Suitvalue = 3;
            mCard.IsAvailable = true;
            mCard.CardTexture = DeckOfCardTextureArray[2 + (i -1) * 4];
            mCard.IsOponentCard = 1;
            DeckOfAvailableCards.Add(mCard);
        }
        for (int i = 1; i <= 13; i++)
        {
            CardClass mCard = new CardClass();
            if (i == 11 || i == 12 || i == 13)
            {
                mCard.CardValue = 10;
            }
            else if (i == 1)
            {
                mCard.CardValue = 11;
            }
            else
            {
                mCard.CardValue = i;
            }
            mCard.Suitvalue = 4;
            mCard.IsAvailable = true;
            mCard.CardTexture = DeckOfCardTextureArray[3 + (i - 1) * 4];
            mCard.IsOponentCard = 1;
            DeckOfAvailableCards.Add(mCard);
        }
    }
    /// <summary>
    /// Chooses random card from CardList.Randomly selects a card from a list and animates to target panel
    /// </summary>
    /// <param name="CardImage"></param>
    /// <returns></returns>
    public IEnumerator FunctionForChoosingFromCardList(Image CardImage)
    {
        if (CardImage.gameObject.name == "OponentCard1" && BlackJackModesLogic.Instance.mInsuranceDealer == BlackJackModesLogic.InsuranceDealer.NoBlackJack)
        {
            CardClass cObj = OponentCard1.GetComponent<CardValueScript>().mCardObj;
            CardImage.GetComponent<Image>().sprite = cObj.CardTexture;
            CardImage.GetComponent<CardValueScript>().CardValue = cObj.CardValue;
            FunctionToAddUserAndOpponentCardValues();
            yield break;
        }
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.CardsSound.Play();
        }
        int RandomCardIndex = Random.Range(0, DeckOfAvailableCards.Count);
        Debug.Log("CardImage Tag: " + CardImage.gameObject.name);
        CardClass mcard = DeckOfAvailableCards[RandomCardIndex];
        if (mcard.CardValue != 10 && OponentCard2.GetComponent<CardValueScript>().CardValue == 11 &&
            BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.InsuranceMode &&  BlackJackModesLogic.Instance.mInsuranceDealer==BlackJackModesLogic.InsuranceDealer.None)
        {
            BlackJackModesLogic.Instance.mInsuranceDealer = BlackJackModesLogic.InsuranceDealer.NoBlackJack;
            CardImage.GetComponent<CardValueScript>().mCardObj = mcard;
            DeckOfAvailableCards.Remove(mcard);
            DeckOfUsedCard.Add(mcard);
            Debug.Log("Opponent Second Card Details: " + CardImage.GetComponent<CardValueScript>().mCardObj.ToString());
            yield break;
        }
        CardImage.GetComponent<CardValueScript>().CardValue = mcard.CardValue;
        DeckOfAvailableCards.Remove(mcard);
        DeckOfUsedCard.Add(mcard);
        if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.NormalMode)
        {
            FunctionToAddUserAndOpponentCardValues();
        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardDown)
        {
            FunctionToAddUserAndOpponentCardValues();
        }
        else if(BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitMyCard_AnotherCardUp)
        {
            FunctionToAddUserAndOpponentCardValues();
        }
        else if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardUp)
        {
            FunctionForAddingAnotherCardAndOpponentCardValues();
        }
        else if(BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.SplitAnotherCard_MyCardDown)
        {
            FunctionForAddingAnotherCardAndOpponentCardValues();
        }else if(BlackJackModesLogic.Instance.mGamePlayMode==BlackJackModesLogic.GamePlayMode.InsuranceMode)
        {
            FunctionToAddUserAndOpponentCardValues();
        }

        if (CardImage.gameObject.name == OponentCard1.gameObject.name)
        {
            Debug.Log("******************************************** " + OponentCard1.gameObject.name);
            CardImage.GetComponent<Image>().sprite = mcard.CardTexture;

        }
        else
        {
            float elapsedTime = 0f;
            float _time = 0.2f;
            ChosenDeckCard.gameObject.SetActive(true);
            while (elapsedTime < _time)
            {
                ChosenDeckCard.GetComponent<RectTransform>().position = Vector2.Lerp(ChosenDeckCard.GetComponent<RectTransform>().position, CardImage.GetComponent<RectTransform>().position, (elapsedTime / _time));
                elapsedTime += Time.deltaTime;
                yield return null;
            }
            ChosenDeckCard.gameObject.SetActive(false);
            ChosenDeckCard.GetComponent<RectTransform>().position = ChosenDeckCardInitialPos;
            CardImage.GetComponent<Image>().sprite = mcard.CardTexture;

        }
        yield return new WaitForSeconds(0f);
        StopCoroutine("FunctionForChoosingFromCardList");
    }
    /// <summary>
    /// This fn is invoked  once all cards are dealt and then index 2 and 3 card gets invoked.
    /// </summary>
    public void FunctinoToCheckResultAfterDealerIsDoneDealingCards()
    {
        if (BlackJackModesLogic.Instance.mGamePlayMode == BlackJackModesLogic.GamePlayMode.NormalMode)
        {
            FunctionForCheckingUsersCardValueWhileChoosingCardsNormally();
        }
    }
    /// <summary>
    /// Calculates the total card according to card value of all cards.
    /// </summary>
    public void FunctionToAddUserAndOpponentCardValues()
    {

        UserCardValueSumation = 0;
        for (int i = 0; i < UserPanel.childCount; i++)
        {
            UserCardValueSumation = UserCardValueSumation + (UserPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
        }
        UserCardValueSumationText.text = string.Empty + UserCardValueSumation;

        if (UserCardValueSumation > 21)
        {
            if (Mycard1.GetComponent<CardValueScript>().CardValue == 11 || MyCard2.GetComponent<CardValueScript>().CardValue == 11 || MyCard3.GetComponent<CardValueScript>().CardValue == 11 ||
                MyCard3DoubleDown.GetComponent<CardValueScript>().CardValue == 11 ||
                MyCard4.GetComponent<CardValueScript>().CardValue == 11 || MyCard5.GetComponent<CardValueScript>().CardValue == 11 || MyCard6.GetComponent<CardValueScript>().CardValue == 11 ||
                MyCard7.GetComponent<CardValueScript>().CardValue == 11 || MyCard8.GetComponent<CardValueScript>().CardValue == 11 || MyCard9.GetComponent<CardValueScript>().CardValue == 11 ||
                MyCard10.GetComponent<CardValueScript>().CardValue == 11 || MyCard11.GetComponent<CardValueScript>().CardValue == 11)
            {
                if (Mycard1.GetComponent<CardValueScript>().CardValue == 11)
                {
                    Mycard1.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard2.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard2.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard3.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard3.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard3DoubleDown.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard3DoubleDown.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard4.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard4.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard5.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard5.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard6.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard6.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard7.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard7.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard8.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard8.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard9.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard9.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard10.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard10.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (MyCard11.GetComponent<CardValueScript>().CardValue == 11)
                {
                    MyCard11.GetComponent<CardValueScript>().CardValue = 1;
                }
                UserCardValueSumation = 0;
                for (int i = 0; i < UserPanel.childCount; i++)
                {
                    UserCardValueSumation = UserCardValueSumation + (UserPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
                }
                UserCardValueSumationText.text = string.Empty + UserCardValueSumation;
            }
        }
        OponentCardValueSumation = 0;
        for (int i = 0; i < OpponentCardPanel.childCount; i++)
        {
            OponentCardValueSumation = OponentCardValueSumation + (OpponentCardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
        }
        OponentCardValueSumationText.text = string.Empty + OponentCardValueSumation;
        if (OponentCardValueSumation > 21)
        {
            if (OponentCard2.GetComponent<CardValueScript>().CardValue == 11 || OponentCard1.GetComponent<CardValueScript>().CardValue == 11 || OponentCard3.GetComponent<CardValueScript>().CardValue == 11 ||
                OponentCard4.GetComponent<CardValueScript>().CardValue == 11 || OponentCard5.GetComponent<CardValueScript>().CardValue == 11 || OponentCard6.GetComponent<CardValueScript>().CardValue == 11 ||
                OponentCard7.GetComponent<CardValueScript>().CardValue == 11 || OponentCard8.GetComponent<CardValueScript>().CardValue == 11 || OponentCard9.GetComponent<CardValueScript>().CardValue == 11 || OponentCard10.GetComponent<CardValueScript>().CardValue == 11 || OponentCard11.GetComponent<CardValueScript>().CardValue == 11)
            {
                if (OponentCard2.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard2.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard1.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard1.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard3.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard3.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard4.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard4.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard5.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard5.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard6.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard6.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard7.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard7.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard8.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard8.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard9.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard9.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard10.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard10.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard11.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard11.GetComponent<CardValueScript>().CardValue = 1;
                }
                OponentCardValueSumation = 0;
                for (int i = 0; i < OpponentCardPanel.childCount; i++)
                {
                    OponentCardValueSumation = OponentCardValueSumation + (OpponentCardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
                }
                OponentCardValueSumationText.text = string.Empty + OponentCardValueSumation;
            }
        }
    }

    public void FunctionForAddingAnotherCardAndOpponentCardValues()
    {
        AnotherCardValueSumation = 0;
        for (int i = 0; i < AnothercardPanel.childCount; i++)
        {
            AnotherCardValueSumation = AnotherCardValueSumation + (AnothercardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
        }
        UserCardValueSumationText.text = string.Empty + AnotherCardValueSumation;

        if (AnotherCardValueSumation > 21)
        {
            if (AnotherCard1.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard2.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard3.GetComponent<CardValueScript>().CardValue == 11 ||
                AnotherCard4.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard5.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard6.GetComponent<CardValueScript>().CardValue == 11 ||
                AnotherCard7.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard8.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard9.GetComponent<CardValueScript>().CardValue == 11 ||
                AnotherCard10.GetComponent<CardValueScript>().CardValue == 11 || AnotherCard11.GetComponent<CardValueScript>().CardValue == 11)
            {
                if (AnotherCard1.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard1.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard2.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard2.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard3.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard3.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard4.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard4.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard5.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard5.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard6.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard6.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard7.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard7.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard8.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard8.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard9.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard9.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard10.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard10.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (AnotherCard11.GetComponent<CardValueScript>().CardValue == 11)
                {
                    AnotherCard11.GetComponent<CardValueScript>().CardValue = 1;
                }
                AnotherCardValueSumation = 0;
                for (int i = 0; i < AnothercardPanel.childCount; i++)
                {
                    AnotherCardValueSumation = AnotherCardValueSumation + (AnothercardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
                }
                UserCardValueSumationText.text = string.Empty + AnotherCardValueSumation;
            }
        }
        OponentCardValueSumation = 0;
        for (int i = 0; i < OpponentCardPanel.childCount; i++)
        {
            OponentCardValueSumation = OponentCardValueSumation + (OpponentCardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
        }
        OponentCardValueSumationText.text = string.Empty + OponentCardValueSumation;
        if (OponentCardValueSumation > 21)
        {
            if (OponentCard2.GetComponent<CardValueScript>().CardValue == 11 || OponentCard1.GetComponent<CardValueScript>().CardValue == 11 || OponentCard3.GetComponent<CardValueScript>().CardValue == 11 ||
                OponentCard4.GetComponent<CardValueScript>().CardValue == 11 || OponentCard5.GetComponent<CardValueScript>().CardValue == 11 || OponentCard6.GetComponent<CardValueScript>().CardValue == 11 ||
                OponentCard7.GetComponent<CardValueScript>().CardValue == 11 || OponentCard8.GetComponent<CardValueScript>().CardValue == 11 || OponentCard9.GetComponent<CardValueScript>().CardValue == 11 ||
                OponentCard10.GetComponent<CardValueScript>().CardValue == 11 || OponentCard11.GetComponent<CardValueScript>().CardValue == 11)
            {
                if (OponentCard2.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard2.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard1.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard1.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard3.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard3.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard4.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard4.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard5.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard5.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard6.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard6.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard7.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard7.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard8.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard8.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard9.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard9.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard10.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard10.GetComponent<CardValueScript>().CardValue = 1;
                }
                else if (OponentCard11.GetComponent<CardValueScript>().CardValue == 11)
                {
                    OponentCard11.GetComponent<CardValueScript>().CardValue = 1;
                }
                OponentCardValueSumation = 0;
                for (int i = 0; i < OpponentCardPanel.childCount; i++)
                {
                    OponentCardValueSumation = OponentCardValueSumation + (OpponentCardPanel.GetChild(i).gameObject.GetComponent<CardValueScript>().CardValue);
                }
                OponentCardValueSumationText.text = string.Empty + OponentCardValueSumation;
            }
        }
    }
    private void FunctionForCheckingUsersCardValueWhileChoosingCardsNormally()
    {
        int CardValueSumaiton = (Mycard1.GetComponent<CardValueScript>().CardValue + MyCard2.GetComponent<CardValueScript>().CardValue);
        if (CardValueSumaiton == 21)
        {
            TotalMoney = (int)(TotalMoney + Bet_Amount * 1.5);
            Debug.Log("BLACKJACK");
            OponentCardImage = OponentCard1;
            FunctionToShowDealerCardsInNormalMode();
            return;
        }
    }
    private void FunctionForCheckingUsersCardValueWhileChoosingCardsAtSplitMode()
    {
        int CardValueSumaiton = (AnotherCard1.GetComponent<CardValueScript>().CardValue + AnotherCard2.GetComponent<CardValueScript>().CardValue);
        if (CardValueSumaiton == 21)
        {
            TotalMoney = (int)(TotalMoney + Bet_Amount * 1.5);
            Debug.Log("BLACKJACK");
            Instance.OponentCardImage = Instance.OponentCard1;
            StartCoroutine(Instance.FunctionForChoosingFromCardList(Instance.OponentCardImage));
            Instance.FunctionForInvokeRepeatingAtSplitModeSecondSlot();


            return;
        }
    }
    public void FunctionForSplitFunctionality()
    {
        if (Mycard1.GetComponent<CardValueScript>().CardValue == MyCard2.GetComponent<CardValueScript>().CardValue ||
            (Mycard1.GetComponent<CardValueScript>().CardValue==11 && MyCard2.GetComponent<CardValueScript>().CardValue == 1) || (Mycard1.GetComponent<CardValueScript>().CardValue == 1 && MyCard2.GetComponent<CardValueScript>().CardValue == 11))
        {
            Debug.Log("Let'z Split");
            if (Instance.TotalBJChipsAvailable >= Instance.Bet_Amount)
            {
                SplitButton.GetComponent<Button>().interactable = true;
            }
        }
    }
    public void FunctionToOnInsuranceButton()
    {
        Debug.Log("Insurance ON");
        if(OponentCard2.GetComponent<CardValueScript>().CardValue==11 && Instance.TotalBJChipsAvailable >= Instance.Bet_Amount)
        {
            InsuranceButton.GetComponent<Button>().interactable = true;
            InsuranceBtn_Animation.Instance.FunctionToCallAnimation();
        }
    }
    #endregion
    #region animations _for_bet
    public void BetChipsImageAssign(Sprite BetchipSprite)
    {
        for (int i = 0; i< BetCoinsList.Count; i++)
        {
            BetCoinsList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < BetCoinsList.Count; i++)
        {
            if (!BetCoinsList[i].activeInHierarchy)
            {
                BetCoinsList[i].GetComponent<Image>().sprite = BetchipSprite;
                BetCoinsList[i].gameObject.SetActive(true);
                break;
            }

        }
    }
    #endregion
}
