/*
 * Blackjack (the round and its options) and the rules they rest on: card totals with aces, the dealer
 * drawing to 17, payouts, split and insurance. Cards are dealt at random from the table's deck, so
 * a test arranges the deck the table draws from (CardManagement.DeckOfAvailableCards) before the
 * cards it wants: rebuilt by the table's own FunctionToCreatecardList, then left with one value.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each test seats a guest at a fresh table through Table, then rigs the deck with Deck before each
/// draw it cares about. Chips are read back from PlayerPrefs after each step to trace the stake and
/// the payout.
/// </summary>
public class BlackjackTests
{
    // A guest holding these chips sits down at the table.
    static void Table(int chips)
    {
        Play.Start();
        Play.Do("wait 2");
        // The chip balance is written before the table button is pressed, after the loading wait.
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, chips);
        Play.Do("call DashBoardManagerSc.Play_BlackJack_Button_Clikc", "wait 2");
    }

    // The next cards drawn are all of this value (aces count 11 as drawn).
    static void Deck(int value)
    {
        // Rebuilding first matters because an earlier Deck call has already removed every other
        // value: without it, Deck(7) after Deck(10) would leave no cards to keep.
        CardManagement.Instance.FunctionToCreatecardList();
        // Only cards of the given value stay in the deck, so whichever card the table draws next
        // has that value.
        CardManagement.Instance.DeckOfAvailableCards.RemoveAll(c => c.CardValue != value);
    }

    /// <summary>
    /// Read fresh on each access, so an assert sees the balance as it stands after the last
    /// command.
    /// </summary>
    static int Chips => PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips);

    [Fact]
    public void ARoundPaysTheWinnerAndTheHandIsReset()
    {
        Table(100000);
        Deck(10);
        // Two tens make 20, and the 1000 bet leaves the balance as soon as the cards are dealt:
        // 100000 - 1000 = 99000.
        Play.Do("call ButtonClickScript.OnekBetButtonClick", "call ButtonClickScript.DealButtonClick", "wait 1");
        Assert.Equal("20", Play.Text("UserCardValueSumationText"));
        Assert.Equal(99000, Chips);
        // Arranged after the deal, so only the dealer's later draw is a 7: 10 + 7 = 17, at which
        // the dealer stops.
        Deck(7);
        Play.Do("call ButtonClickScript.StandButtonClick", "wait 1.5");
        Assert.Equal("17", Play.Text("OponentCardValueSumationText"));
        Assert.True(Play.Find("YouWinImg").activeInHierarchy);
        // An even-money win returns the stake plus 1000: 99000 + 2000 = 101000.
        Assert.Equal(101000, Chips);
        Play.Do("wait 5");
        Assert.Equal("0", Play.Text("UserCardValueSumationText"));
        Assert.False(Play.Find("PopUp_BG").activeInHierarchy);
        // The chosen bet stays on the table for the next round while the hand and the popup are
        // cleared.
        Assert.Equal("1000", Play.Text("BetAmountText"));
    }

    [Fact]
    public void DealingMoreThanTheChipsShowsTheLowChipPanel()
    {
        Table(5000);
        Play.Do("call ButtonClickScript.TenKBetButtonClick", "call ButtonClickScript.DealButtonClick");
        Assert.True(Play.Find("LowChipPanel").activeInHierarchy);
        Assert.Equal("0", Play.Text("UserCardValueSumationText"));
        // The 10K bet is above the 5000 held, so nothing is dealt and nothing is taken.
        Assert.Equal(5000, Chips);
    }

    [Fact]
    public void BlackjackPaysTwoAndAHalfAPushReturnsTheBetABustLoses()
    {
        Table(100000);
        Deck(11);
        Play.Do("call ButtonClickScript.OnekBetButtonClick", "call ButtonClickScript.DealButtonClick");
        // The aces were already drawn by the deal, so the later cards are tens and make an ace
        // plus ten.
        Deck(10);
        Play.Do("wait 2");
        Assert.True(Play.Find("BlackjackPopUpImg").activeInHierarchy);
        // Blackjack returns two and a half times the stake: 99000 + 2500 = 101500.
        Assert.Equal(101500, Chips);

        Play.Do("wait 5");
        Deck(10);
        // All tens give both sides 20, so the stake comes back and the balance stays at 101500.
        Play.Do("call ButtonClickScript.DealButtonClick", "wait 1", "call ButtonClickScript.StandButtonClick", "wait 1.5");
        Assert.True(Play.Find("PushPopUp").activeInHierarchy);
        Assert.Equal(101500, Chips);

        Play.Do("wait 5");
        Deck(10);
        // A third ten makes 30, and the lost stake leaves 101500 - 1000 = 100500.
        Play.Do("call ButtonClickScript.DealButtonClick", "wait 1", "call ButtonClickScript.HitButtonClick", "wait 1");
        Assert.Equal("30", Play.Text("UserCardValueSumationText"));
        Assert.True(Play.Find("UnluckyImage").activeInHierarchy);
        Assert.Equal(100500, Chips);
    }

    [Fact]
    public void AcesDropToOneOnlyWhenTheHandWouldBustAndTheDealerDrawsOnSixteen()
    {
        Table(100000);
        Deck(11);
        Play.Do("call ButtonClickScript.OnekBetButtonClick", "call ButtonClickScript.DealButtonClick", "wait 1");
        // Two aces count 11 + 1.
        Assert.Equal("12", Play.Text("UserCardValueSumationText"));
        Deck(10);
        Play.Do("call ButtonClickScript.HitButtonClick");
        // The ten would bust at 22, so the first ace drops to 1 as well: 1 + 1 + 10 = 12.
        Assert.Equal("12", Play.Text("UserCardValueSumationText"));
        Deck(4);
        Play.Do("call ButtonClickScript.HitButtonClick");
        Assert.Equal("16", Play.Text("UserCardValueSumationText"));
        // The dealer's ace and a 5 make 16, so it draws another 5 to reach 21, and the 1000 stake
        // is lost.
        Deck(5);
        Play.Do("call ButtonClickScript.StandButtonClick", "wait 3");
        Assert.Equal("21", Play.Text("OponentCardValueSumationText"));
        Assert.True(Play.Find("UnluckyImage").activeInHierarchy);
        Assert.Equal(99000, Chips);
    }

    [Fact]
    public void DoubleDownDoublesStakeAndWinAndSurrenderReturnsHalf()
    {
        Table(100000);
        Deck(5);
        Play.Do("call ButtonClickScript.OnekBetButtonClick", "call ButtonClickScript.DealButtonClick", "wait 1");
        Deck(10);
        Play.Do("call ButtonClickScript.DoubleDownButtonClick");
        // The stake doubles to 2000 from two fives, and the drawn ten makes 20.
        Assert.Equal("2000", Play.Text("BetAmountText"));
        Assert.Equal(98000, Chips);
        Play.Do("wait 2.5");
        Assert.True(Play.Find("LuckyImage").activeInHierarchy);
        // The doubled win returns 4000: 98000 + 4000 = 102000.
        Assert.Equal(102000, Chips);

        Play.Do("wait 5");
        Deck(10);
        Play.Do("call ButtonClickScript.DealButtonClick", "wait 1", "call ButtonClickScript.SureenderButtonClick");
        Assert.True(Play.Find("SurrenderImg").activeInHierarchy);
        // Surrender gives back half of the 1000 stake: 102000 - 1000 + 500.
        Assert.Equal(101500, Chips);
    }

    [Fact]
    public void SplitPlaysEachHandAgainstTheDealer()
    {
        Table(100000);
        Deck(10);
        Play.Do("call ButtonClickScript.OnekBetButtonClick", "call ButtonClickScript.DealButtonClick", "wait 1");
        Assert.True(Play.Find("SplitButton").GetComponent<UnityEngine.UI.Button>().interactable);
        Play.Do("call ButtonClickScript.SplitButtonClick", "wait 1.5");
        // The split hand takes a second stake of 1000: 100000 - 2000 = 98000.
        Assert.Equal(98000, Chips);
        Assert.Equal("20", Play.Text("UserCardValueSumationText"));
        Deck(9);
        Play.Do("call ButtonClickScript.StandButtonClick", "wait 1");
        Assert.Equal("19", Play.Text("UserCardValueSumationText"));
        Deck(9);
        Play.Do("call ButtonClickScript.StandButtonClick", "wait 4");
        Assert.Equal("19", Play.Text("OponentCardValueSumationText"));
        // 20 beats the dealer's 19 and pays 2000, and 19 pushes and returns 1000: 98000 + 3000 =
        // 101000.
        Assert.Equal(101000, Chips);

        // The first hand busts: the second is still played out against the dealer.
        Play.Do("wait 6");
        Deck(8);
        Play.Do("call ButtonClickScript.DealButtonClick", "wait 1", "call ButtonClickScript.SplitButtonClick", "wait 1.5");
        Deck(10);
        Play.Do("call ButtonClickScript.HitButtonClick", "wait 2");
        Assert.Equal("18", Play.Text("UserCardValueSumationText"));
        Deck(9);
        Play.Do("call ButtonClickScript.StandButtonClick", "wait 2");
        Assert.Equal("17", Play.Text("OponentCardValueSumationText"));
        Assert.True(Play.Find("YouWinImg").activeInHierarchy);
        // 8 + 8 + 10 busts and loses, while 8 + 10 = 18 beats the dealer's 8 + 9 = 17 and pays
        // 2000: 99000 + 2000.
        Assert.Equal(101000, Chips);

        // Split aces, the first hand busts and the second's first two cards make 21: the dealer plays
        // at once, hit and stand stay off.
        Play.Do("wait 6");
        Deck(11);
        Play.Do("call ButtonClickScript.DealButtonClick", "wait 1", "call ButtonClickScript.SplitButtonClick", "wait 1.5");
        Deck(10);
        Play.Do("call ButtonClickScript.HitButtonClick", "wait 1", "call ButtonClickScript.HitButtonClick", "wait 2");
        Assert.False(Play.Find("HitButton").GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.False(Play.Find("StandButton").GetComponent<UnityEngine.UI.Button>().interactable);
    }

    [Fact]
    public void InsurancePaysOnADealerBlackjackAndIsLostOtherwise()
    {
        Table(100000);
        Deck(10);
        Play.Do("call ButtonClickScript.OnekBetButtonClick", "call ButtonClickScript.DealButtonClick", "wait 0.3");
        Deck(11);
        Play.Do("wait 1");
        // The dealer's upcard is drawn after the player's tens, so arranging aces then gives the
        // dealer an ace and offers insurance.
        Assert.True(Play.Find("InsuranceButton").GetComponent<UnityEngine.UI.Button>().interactable);
        Deck(10);
        Play.Do("call ButtonClickScript.InsuranceButtonclick", "wait 1");
        Assert.Equal("Insurance: 500", Play.Text("InsuranceText"));
        Assert.True(Play.Find("UnluckyImage").activeInHierarchy);
        // Half the stake is insured at 500. The dealer's ace plus ten takes the 1000 bet, and
        // insurance paying two to one restores 100000.
        Assert.Equal(100000, Chips);

        // No dealer blackjack: the hole card stays down until the player, hitting to 21, stands.
        Play.Do("wait 5");
        Deck(10);
        Play.Do("call ButtonClickScript.DealButtonClick");
        Deck(5);
        Play.Do("wait 0.3");
        Deck(11);
        Play.Do("wait 1");
        Deck(9);
        Play.Do("call ButtonClickScript.InsuranceButtonclick");
        // The hole card, a 9, stays hidden, so only the ace's 11 shows.
        Assert.Equal("11", Play.Text("OponentCardValueSumationText"));
        Deck(6);
        Play.Do("call ButtonClickScript.HitButtonClick");
        Deck(10);
        Play.Do("wait 2");
        Assert.Equal("20", Play.Text("OponentCardValueSumationText"));
        Assert.True(Play.Find("YouWinImg").activeInHierarchy);
        // 10 + 5 + 6 = 21 beats the dealer's ace plus 9 = 20. With the 500 insurance lost, the
        // result is 100000 - 1500 + 2000 = 100500.
        Assert.Equal(100500, Chips);
    }
}
