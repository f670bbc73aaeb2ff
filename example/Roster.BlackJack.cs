/*
 * NewblackJackScene, the blackjack table: the deck of 52 cards, the player's, the split hand's and
 * the dealer's card places (each an image holding its card value), the bet chips, the action
 * buttons with their animators, the result popups and the two sliding side menus.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        /// <summary>
        /// All the table's scripts sit on the one BlackJackCanvas object, so a "call" naming any of
        /// them finds its component here, while the slider and the per-object scripts live on their
        /// own children.
        /// </summary>
        static void BlackJack()
        {
            MainCamera();
            GameObject table = Obj("BlackJackCanvas");
            table.AddComponent<Canvas>();
            CardManagement cards = table.AddComponent<CardManagement>();
            table.AddComponent<BlackJackModesLogic>();
            ButtonClickScript clicks = table.AddComponent<ButtonClickScript>();
            table.AddComponent<BlackjackManager>();
            table.AddComponent<BlackJackGameDetailScript>();
            table.AddComponent<BlackJack_CreditScript>();
            Btn("MoneyDemoButton", table).gameObject.AddComponent<Animator>();

            // Ranks 1 to 13, four suits each: card (rank - 1) * 4 + suit - 1.
            cards.DeckOfCardTextureArray = new Sprite[52];
            // Card i gets rank i / 4 + 1 and suit i % 4 + 1: i = 0 loads Card_1_1, i = 5 loads
            // Card_2_2 (rank 2, suit 2, index (2 - 1) * 4 + 2 - 1 = 5), and i = 51 loads
            // Card_13_4.
            for (int i = 0; i < 52; i++) cards.DeckOfCardTextureArray[i] = Art("Card_" + (i / 4 + 1) + "_" + (i % 4 + 1));
            cards.ChosenDeckCard = Img("ChosenDeckCard", table);

            GameObject user = Obj("UserPanel", table), another = Obj("AnothercardPanel", table), dealer = Obj("OpponentCardPanel", table);
            cards.UserPanel = user.transform;
            cards.AnothercardPanel = another.transform;
            cards.OpponentCardPanel = dealer.transform;
            // The three panels get eleven places each, in the same order as the numbered fields
            // below; the dealer's places keep the OponentCard spelling, like their fields.
            Image[] mine = Hand(user, "MyCard"), split = Hand(another, "AnotherCard"), his = Hand(dealer, "OponentCard");
            // Only the first player place is renamed, so Find and show know it as Mycard1, not as
            // the MyCard1 that Hand gave it; the other ten keep their Hand names.
            mine[0].gameObject.name = "Mycard1";
            cards.Mycard1 = mine[0]; cards.MyCard2 = mine[1]; cards.MyCard3 = mine[2]; cards.MyCard4 = mine[3];
            cards.MyCard5 = mine[4]; cards.MyCard6 = mine[5]; cards.MyCard7 = mine[6]; cards.MyCard8 = mine[7];
            cards.MyCard9 = mine[8]; cards.MyCard10 = mine[9]; cards.MyCard11 = mine[10];
            // The double-down place is a twelfth card place on the player panel, outside the Hand
            // array, added after the eleven so it comes last among the panel's children.
            cards.MyCard3DoubleDown = CardPlace("MyCard3DoubleDown", user);
            cards.AnotherCard1 = split[0]; cards.AnotherCard2 = split[1]; cards.AnotherCard3 = split[2]; cards.AnotherCard4 = split[3];
            cards.AnotherCard5 = split[4]; cards.AnotherCard6 = split[5]; cards.AnotherCard7 = split[6]; cards.AnotherCard8 = split[7];
            cards.AnotherCard9 = split[8]; cards.AnotherCard10 = split[9]; cards.AnotherCard11 = split[10];
            cards.OponentCard1 = his[0]; cards.OponentCard2 = his[1]; cards.OponentCard3 = his[2]; cards.OponentCard4 = his[3];
            cards.OponentCard5 = his[4]; cards.OponentCard6 = his[5]; cards.OponentCard7 = his[6]; cards.OponentCard8 = his[7];
            cards.OponentCard9 = his[8]; cards.OponentCard10 = his[9]; cards.OponentCard11 = his[10];
            // OponentCardImage is the same Image as OponentCard1, not a separate object, so
            // anything set through one shows on the other.
            cards.OponentCardImage = his[0];

            // The action and bet buttons; their animators play the press (trigger DealTrigger).
            cards.Deal_Button = Pressed("Deal_Button", table);
            // The chained assignments give CardManagement and ButtonClickScript the very same Hit
            // and Stand buttons, so disabling one through either script affects both.
            cards.HitButton = clicks.Hit = Pressed("HitButton", table);
            cards.StandButton = clicks.Stand = Pressed("StandButton", table);
            clicks.Again = Pressed("AgainButton", table);
            cards.SplitButton = Btn("SplitButton", table);
            cards.SurrenderButton = Btn("SurrenderButton", table);
            cards.DoubleDownButton = Btn("DoubleDownButton", table);
            cards.InsuranceButton = Btn("InsuranceButton", table);
            cards.InsuranceButton.gameObject.AddComponent<Animation>();
            cards.InsuranceButton.gameObject.AddComponent<InsuranceBtn_Animation>();
            // The seven action buttons start not interactable, so show marks them "(disabled)"
            // until a script enables them; the chip buttons and AgainButton are not in this loop.
            foreach (Button button in new[] { cards.Deal_Button, cards.HitButton, cards.StandButton, cards.SplitButton, cards.SurrenderButton, cards.DoubleDownButton, cards.InsuranceButton })
                button.interactable = false;
            // Six chip buttons, each with the Animator that Pressed adds.
            cards.OneKBetChipBtn = Pressed("OneKBetChipBtn", table);
            cards.TwoKBetChipBtn = Pressed("TwoKBetChipBtn", table);
            cards.ThreeKBetChipBtn = Pressed("ThreeKBetChipBtn", table);
            cards.FourKBetChipBtn = Pressed("FourKBetChipBtn", table);
            cards.FiveKBetChipBtn = Pressed("FiveKBetChipBtn", table);
            cards.TenKBetChipBtn = Pressed("TenKBetChipBtn", table);

            cards.UserCardValueSumationText = Label("UserCardValueSumationText", table, "0");
            cards.OponentCardValueSumationText = Label("OponentCardValueSumationText", table, "0");
            cards.BetAmountText = Label("BetAmountText", table, "0");
            cards.TotalBetText = Label("TotalBetText", table, "0");
            cards.InsuranceText = Label("InsuranceText", table, "0", false);
            cards.PlaceUrBettext = Label("PlaceUrBettext", table, "PLACE YOUR BET");
            cards.BetCoinsList = new List<GameObject>();
            // The list keeps creation order, so index 0 is BetCoin1 and index 5 is BetCoin6.
            for (int i = 1; i <= 6; i++) cards.BetCoinsList.Add(Img("BetCoin" + i, table, false).gameObject);
            // The three winning texts share this one label as their LerpTarget.
            Text winTarget = Label("WinningTextTarget", table);
            cards.WinningTexts = new List<GameObject>();
            for (int i = 1; i <= 3; i++)
            {
                Text win = Label("WinningText" + i, table, string.Empty, false);
                win.gameObject.AddComponent<Outline>();
                win.gameObject.AddComponent<WinningAmountTextSc>().LerpTarget = winTarget;
                cards.WinningTexts.Add(win.gameObject);
            }

            // The result popups over a dark backdrop; an animation event on them hides them again.
            cards.PopUp_BG = Img("PopUp_BG", table, false);
            // Because the popups are children of PopUp_BG, hiding the backdrop hides every popup
            // in it too, since a child is active in the hierarchy only while its parent is.
            cards.PopUp_BG.gameObject.AddComponent<AnimationEventSc>();
            GameObject popUps = cards.PopUp_BG.gameObject;
            // Only these four popups get an Animator; YouWinImg, BlackjackPopUpImg and ShuffleImg
            // below are plain images.
            cards.LuckyImage = Animated("LuckyImage", popUps);
            cards.UnluckyImage = Animated("UnluckyImage", popUps);
            cards.PushPopUp = Animated("PushPopUp", popUps);
            cards.SurrenderImg = Animated("SurrenderImg", popUps);
            cards.YouWinImg = Img("YouWinImg", popUps, false);
            cards.BlackjackPopUpImg = Img("BlackjackPopUpImg", popUps, false);
            cards.ShuffleImg = Img("ShuffleImg", popUps, false);

            // The side menus slide between their collapsed markers off the table's edges and their
            // expanded markers (left where the engine puts them, at the origin).
            GameObject menus = Obj("SideMenus", table);
            BlackJackBottomSliderScript slider = menus.AddComponent<BlackJackBottomSliderScript>();
            slider.LeftSideMenuPanel = Obj("LeftSideMenuPanel", menus);
            slider.RightSideMenuPanel = Obj("RightSideMenuPanel", menus);
            slider.LeftExpandBtn = Btn("LeftExpandBtn", menus);
            slider.RightExpandBtn = Btn("RightExpandBtn", menus);
            slider.LeftExpandedImage = Art("LeftExpandedImage");
            slider.LeftCollapsedImage = Art("LeftCollapsedImage");
            slider.RightExpandedImage = Art("RightExpandedImage");
            slider.RightCollapsedImage = Art("RightCollapsedImage");
            slider.LeftCollapsedRef = Obj("LeftCollapsedRef", menus);
            // The collapsed markers sit at x = -300 and x = +300, symmetric about the origin, so
            // both menus travel the same distance.
            slider.LeftCollapsedRef.transform.position = new Vector3(-300f, 0f, 0f);
            slider.RightCollapsedRef = Obj("RightCollapsedRef", menus);
            slider.RightCollapsedRef.transform.position = new Vector3(300f, 0f, 0f);
        }

        // Eleven card places (an image holding its card value) named prefix1..prefix11.
        static Image[] Hand(GameObject panel, string prefix)
        {
            // places[i] is named prefix plus i + 1, so places[0] is prefix1 and places[10] is
            // prefix11.
            Image[] places = new Image[11];
            for (int i = 0; i < 11; i++) places[i] = CardPlace(prefix + (i + 1), panel);
            return places;
        }

        static Image CardPlace(string name, GameObject panel)
        {
            Image place = Img(name, panel);
            // Every card place carries a CardValueScript, including the double-down place, which
            // is made here too.
            place.gameObject.AddComponent<CardValueScript>();
            return place;
        }

        // A button whose animator plays its press.
        static Button Pressed(string name, GameObject parent)
        {
            Button button = Btn(name, parent);
            // The Animator is what separates a Pressed button from a plain Btn one.
            button.gameObject.AddComponent<Animator>();
            return button;
        }

        static Image Animated(string name, GameObject parent)
        {
            Image image = Img(name, parent, false);
            // The image gets an Animator, like the popups built through it.
            image.gameObject.AddComponent<Animator>();
            return image;
        }
    }
}
