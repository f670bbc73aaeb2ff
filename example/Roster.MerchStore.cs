/*
 * MerchStoreDesign, the merch store: its header, the product grid (one cell per product), the
 * detail panels with their dropdowns, the cart list, the shipping address forms (loyalty points
 * and US dollar twins), the order confirmation and success panels, and the payment web view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        static void MerchStore()
        {
            MainCamera();
            GameObject store = Obj("MerchStoreCanvas");
            store.AddComponent<Canvas>();
            MerchStoreHeaderUIHandler ui = store.AddComponent<MerchStoreHeaderUIHandler>();
            ui.ProductCategorySwitchPanel = Obj("ProductCategorySwitchPanel", store);

            // The product grid: a cell holds an Item (its Id on the child "Id").
            ui.ProductGroup = Obj("ProductGroup", store);
            DynamicScrollableGridFromWeb products = store.AddComponent<DynamicScrollableGridFromWeb>();
            products.scrollRect = Add<ScrollRect>("ProductScroll", ui.ProductGroup);
            products.grid = Add<GridLayoutGroup>("ProductGrid", products.scrollRect.gameObject);
            products.item = Engine.Prefab("ProductItem");
            products.item.AddComponent<Item>();
            Label("Id", products.item);

            GameObject details = ui.ProductDetails = Obj("ProductDetails", store, false);
            ui.ProductNameText = Label("ProductNameText", details);
            ui.ProductPriceText = Label("ProductPriceText", details);
            ui.ColorDropDown = DropDown("ColorDropDown", details, string.Empty);
            ui.SizeDropDown = DropDown("SizeDropDown", details, string.Empty);
            ui.QTYDropDown = DropDown("QTYDropDown", details, "1");
            GameObject usdDetails = ui.ProductDetailsUSD = Obj("ProductDetailsUSD", store, false);
            ui.USD_ProductNameText = Label("USD_ProductNameText", usdDetails);
            ui.USD_ProductPriceText = Label("USD_ProductPriceText", usdDetails);
            ui.USD_QTYDropDown = DropDown("USD_QTYDropDown", usdDetails, "1");
            // The quantity dropdowns offer 1 to 5.
            foreach (Dropdown quantity in new[] { ui.QTYDropDown, ui.USD_QTYDropDown })
                for (int i = 1; i <= 5; i++) quantity.options.Add(new Dropdown.OptionData("" + i));

            // The cart: one row per line (its text and remove toggle), the total, the empty-cart panel.
            ui.AddToCartProductPanel = Obj("AddToCartProductPanel", store, false);
            DynamicScrollableCart cart = store.AddComponent<DynamicScrollableCart>();
            cart.grid = Add<GridLayoutGroup>("CartGrid", ui.AddToCartProductPanel);
            cart.TotalPriceText = Label("TotalPriceText", ui.AddToCartProductPanel);
            cart.item = Engine.Prefab("CartItem");
            Label("CartItemText", cart.item);
            Add<Toggle>("RemoveToggle", cart.item);

            GameObject address = ui.ShippingAddressPanel = Obj("ShippingAddressPanel", store, false);
            ui.FirstNameInputField = Field("FirstNameInputField", address);
            ui.LastNameInputField = Field("LastNameInputField", address);
            ui.MobileInputField = Field("MobileInputField", address);
            ui.MailingAddress1InputField = Field("MailingAddress1InputField", address);
            ui.MailingAddress2InputField = Field("MailingAddress2InputField", address);
            ui.ZipcodeInputField = Field("ZipcodeInputField", address);
            ui.CityInputField = Field("CityInputField", address);
            ui._StateDropDown = DropDown("_StateDropDown", address, "Select State");
            GameObject usdAddress = ui.USD_ShippingAddressPanel = Obj("USD_ShippingAddressPanel", store, false);
            ui.USD_FirstNameInputField = Field("USD_FirstNameInputField", usdAddress);
            ui.USD_LastNameInputField = Field("USD_LastNameInputField", usdAddress);
            ui.USD_MobileInputField = Field("USD_MobileInputField", usdAddress);
            ui.USD_MailingAddress1InputField = Field("USD_MailingAddress1InputField", usdAddress);
            ui.USD_MailingAddress2InputField = Field("USD_MailingAddress2InputField", usdAddress);
            ui.USD_ZipcodeInputField = Field("USD_ZipcodeInputField", usdAddress);
            ui.USD_CityInputField = Field("USD_CityInputField", usdAddress);
            ui.USD_StateDropDown = DropDown("USD_StateDropDown", usdAddress, "Select State");

            // The order confirmation: its button shows the total in points on "RewardsText".
            ui.BuyProductConfirmationPanel = Obj("BuyProductConfirmationPanel", store, false);
            ui.ProductConfirmBtn = Btn("ProductConfirmBtn", ui.BuyProductConfirmationPanel).gameObject;
            Label("RewardsText", ui.ProductConfirmBtn);
            ui.ProductPurchaseSuccessful = Obj("ProductPurchaseSuccessful", store, false);
            ui.OrderIdValueText = Label("OrderIdValueText", ui.ProductPurchaseSuccessful);

            // The US dollar payment page opens in the web view on this object.
            store.AddComponent<UniWebView>();
            store.AddComponent<LoadUIWebView>();
            store.AddComponent<RewardStorePopUpManageScript>();
            store.AddComponent<CheckCustomerbalanceCheck>();
        }

        // A dropdown whose caption (its child text) shows caption.
        static Dropdown DropDown(string name, GameObject parent, string caption)
        {
            Dropdown dropDown = Add<Dropdown>(name, parent);
            dropDown.captionText = Label("Label", dropDown.gameObject, caption);
            return dropDown;
        }
    }
}
