/*
 * The merch store: browse, cart, checkout in loyalty points and in US dollars, with the
 * empty category, empty cart, not enough points, exclusive product and colour and size branches.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MerchStoreTests
{
    // The demo player (5,000 points) logs in, opens the store and its first category (Accessories).
    static void EnterStore()
    {
        Play.Start();
        Play.Do("wait 2", "type _EmailLoginInput demo@example.com", "type _PasswordLoginInput demo1234",
            "call APIManager.SetEnumForAPICalling LogIn", "wait 2", "call DashBoardManagerSc.Dashboard_Reward_Button_Click", "wait 6");
    }

    static void Click(string product)
    {
        // Picks the first Item whose Name matches; First throws if no such product is among the
        // objects.
        Engine.Objects.Select(o => o.GetComponent<Item>()).First(i => i != null && i.Name == product).OnClick();
    }

    static string CartRows()
    {
        // Joins the active cart rows with "|", in the order Engine.Objects lists them.
        return string.Join("|", Engine.Objects.Where(o => o.name == "CartItemText" && o.activeInHierarchy).Select(o => o.GetComponent<Text>().text));
    }

    [Fact]
    public void BrowsingShowsTheProductPickedOrThatTheCategoryIsEmpty()
    {
        EnterStore();
        Assert.False(Play.Find("Loading_Panel").activeSelf);
        // With no name the call reaches the first item, in Accessories the Dice Mug at 1,200
        // points.
        Play.Do("call Item.OnClick");
        Assert.True(Play.Find("ProductDetails").activeSelf);
        Assert.Equal("Dice Mug", Play.Text("ProductNameText"));
        Assert.Equal("1,200 Points", Play.Text("ProductPriceText"));

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToSelectCategory Music", "wait 1");
        Assert.Equal("Sorry!!! There is no Product in this category right now..", Play.Text("WarningText"));
        // An empty category leaves no active Item object.
        Assert.Null(Engine.Objects.FirstOrDefault(o => o.GetComponent<Item>() != null && o.activeInHierarchy));
    }

    [Fact]
    public void CartListsTheAddedLineAndTotalAndEmptiesOnRemove()
    {
        EnterStore();
        Play.Do("call MerchStoreHeaderUIHandler.FunctionToShowCart", "wait 1");
        Assert.True(Play.Find("CartEmptyPanel").activeSelf);

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToBackToBrowse", "call Item.OnClick", "call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 1");
        // A row is the name, "  x" and the quantity, then the unit price with four decimals.
        Assert.Equal("Dice Mug  x1  1200.0000", CartRows());
        Assert.Equal("1,200 Points", Play.Text("TotalPriceText"));
        Assert.False(Play.Find("CartEmptyPanel").activeSelf);

        // The toggle marks the row for removal; afterwards the removable list is empty too, so
        // nothing stays marked.
        Play.Find("RemoveToggle").GetComponent<Toggle>().isOn = true;
        Play.Do("call DynamicScrollableCart.FunctionToRemoveSelectedItems", "wait 1");
        Assert.True(Play.Find("CartEmptyPanel").activeSelf);
        Assert.Empty(DynamicScrollableCart.instance.RemovableItemList);
    }

    [Fact]
    public void CheckoutInPointsShowsTheOrderAndTakesThePoints()
    {
        EnterStore();
        Play.Do("call Item.OnClick", "call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 1",
            "call MerchStoreHeaderUIHandler.FunctionToCheckOut", "wait 2",
            "type FirstNameInputField Demo", "type MailingAddress1InputField 1 Main Street", "type CityInputField Las Vegas",
            "call MerchStoreHeaderUIHandler.FunctionToSaveShippingAddress", "wait 1");
        // Once the address is saved the state dropdown holds 52 options.
        Assert.Equal(52, Play.Find("_StateDropDown").GetComponent<Dropdown>().options.Count);
        Assert.Equal("1,200 Points", Play.Text("RewardsText"));

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToPlaceOrder", "wait 2");
        Assert.True(Play.Find("ProductPurchaseSuccessful").activeSelf);
        // The first order gets id 100000001, and 5,000 points less 1,200 leaves 3,800, also saved
        // as TotalGameCredit.
        Assert.Equal("100000001", Play.Text("OrderIdValueText"));
        Assert.Equal("3,800", Play.Text("CreditsCountText"));
        Assert.Equal(3800, PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit));
    }

    [Fact]
    public void ExclusiveProductGoesInOnceAndNotEnoughPointsOnlyWarns()
    {
        EnterStore();
        Play.Do("call MerchStoreHeaderUIHandler.FunctionToSelectCategory Exclusives", "wait 1",
            "call Item.OnClick", "call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 2");
        // The jacket costs 6,000, more than the demo's 5,000 points.
        Assert.Equal("Gold Member Jacket  x1  6000.0000", CartRows());

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToBackToBrowse", "call Item.OnClick", "call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 2");
        // A second add of the exclusive jacket only warns; the row stays at x1.
        Assert.Equal("This Exclusive Product is already added to your cart.", Play.Text("WarningText"));

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToShowCart", "wait 1", "call MerchStoreHeaderUIHandler.FunctionToCheckOut", "wait 2");
        // Checkout over budget warns, keeps the shipping panel closed and leaves the cart as it
        // was.
        Assert.Equal("You don't have enough Loyalty Points to buy the products!", Play.Text("WarningText"));
        Assert.False(Play.Find("ShippingAddressPanel").activeSelf);
        Assert.Equal("Gold Member Jacket  x1  6000.0000", CartRows());
    }

    [Fact]
    public void ColourAndSizeOptionsGoWithTheProductIntoTheCart()
    {
        EnterStore();
        Play.Do("call MerchStoreHeaderUIHandler.FunctionToSelectCategory Apparel", "wait 1");
        Click("Casino Cap");
        // The cap offers sizes but no colours; the shirt offers colours but no sizes.
        Assert.True(Play.Find("SizeDropDown").activeSelf);
        Assert.False(Play.Find("ColorDropDown").activeSelf);
        // Value 1 is the second option, which shows in brackets in the row: M for the cap, Black
        // for the shirt.
        Play.Find("SizeDropDown").GetComponent<Dropdown>().value = 1;
        Play.Do("call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 1", "call MerchStoreHeaderUIHandler.FunctionToBackToBrowse");
        Click("Lucky Seven T-Shirt");
        Assert.False(Play.Find("SizeDropDown").activeSelf);
        Play.Find("ColorDropDown").GetComponent<Dropdown>().value = 1;
        Play.Do("call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 1");
        Assert.Equal("Casino Cap (M)  x1  1500.0000|Lucky Seven T-Shirt (Black)  x1  2500.0000", CartRows());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CheckoutInDollarsOrdersOnlyWhenThePaymentPageSaysPaid(bool paid)
    {
        EnterStore();
        // Set after EnterStore, because Play.Start resets PaymentPaid to false.
        ServerStandIn.Service.PaymentPaid = paid;
        Play.Do("call MerchStoreHeaderUIHandler.FunctionToSelectCategory Apparel", "wait 1", "call Item.OnClick",
            "call MerchStoreHeaderUIHandler.FunctionToBuyInUSD", "wait 1");
        // Price and shipping use different formats: two decimals for the price, one for shipping.
        Assert.Equal("$35.00", Play.Text("PurchaseAmountText"));
        Assert.Equal("$7.5", Play.Text("PurchaseShipChargeText"));

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToEnterUSDShippingAddress", "wait 1", "type USD_FirstNameInputField Demo",
            "type USD_MailingAddress1InputField 1 Main Street", "call MerchStoreHeaderUIHandler.FunctionToSaveShippingAddress", "wait 4");
        // Either way the loading and redirect panels close; the success panels and order id follow
        // the payment page, and the id stays empty when unpaid.
        Assert.False(Play.Find("Loading_Panel").activeSelf);
        Assert.False(Play.Find("USD_RedirectingToPaymentPanel").activeSelf);
        Assert.Equal(paid, Play.Find("ProductPurchaseSuccessful").activeSelf);
        Assert.Equal(paid, Play.Find("USD_PurchaseSuccessPanel").activeSelf);
        Assert.Equal(paid ? "100000001" : "", Play.Text("OrderIdValueText"));
    }

    [Fact]
    public void APointsOrderOfTwoCostsTwiceThePoints()
    {
        EnterStore();
        // Typing 2 into the quantity doubles the total to 2,400 points, and 5,000 less 2,400
        // leaves 2,600.
        Play.Do("call Item.OnClick", "type QTYDropDown 2", "call MerchStoreHeaderUIHandler.FunctionToAddToCart", "wait 1",
            "call MerchStoreHeaderUIHandler.FunctionToCheckOut", "wait 2",
            "type FirstNameInputField Demo", "type MailingAddress1InputField 1 Main Street", "type CityInputField Las Vegas",
            "call MerchStoreHeaderUIHandler.FunctionToSaveShippingAddress", "wait 1");
        Assert.Equal("2,400 Points", Play.Text("RewardsText"));

        Play.Do("call MerchStoreHeaderUIHandler.FunctionToPlaceOrder", "wait 2");
        Assert.Equal("2,600", Play.Text("CreditsCountText"));
    }
}
