/*
 * Stand-in for the game's web service: one answer per SOAP Service the game calls, computed from the
 * request parameters and the Store. Each answer is the JSON object the game's readers take apart
 * (FetchingDataClass and the scripts it hands on to), with the JSON types they expect: a reader using
 * .Str gets a string, .Number a number. Every answer carries "api_name" = the Service.
 */
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace ServerStandIn;

public class Api
{
    const string ClientTime = "dd/MM/yyyy HH:mm:ss"; // the form the game sends and cuts up
    const string OfferTime = "yyyy-MM-dd HH:mm:ss";  // the form of the in-app offer windows
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    readonly Store store;
    Dictionary<string, string> p;
    string host;
    Store.Account asker; // the account the latest request named: getChipPurchase names none

    public Api(Store store)
    {
        this.store = store;
    }

    public string Call(string service, Dictionary<string, string> parameters, string authority)
    {
        Dictionary<string, object> reply = new Dictionary<string, object> { ["api_name"] = service };
        lock (store)
        {
            p = parameters;
            host = "http://" + authority;
            foreach (KeyValuePair<string, object> kv in Answer(service))
            {
                reply[kv.Key] = kv.Value;
            }
        }
        return JsonSerializer.Serialize(reply, Json);
    }

    Dictionary<string, object> Answer(string service)
    {
        Store.Account a = store.ById(P("customer_id"));
        if (a != null) asker = a;
        switch (service)
        {
            case "customerCreate": return CustomerCreate();
            case "login": return Login();
            case "facebookUser": return FacebookUser();
            case "forgotPassword":
                return store.ByEmail(P("email")) != null
                    ? R("error", "0", "message", "Reset password link has been sent to " + P("email") + ".")
                    : R("error", "1", "message", "This email is not registered.");
            case "setcustomerbalance":
                if (a == null) return NoCustomer();
                a.Credits = Int(P("balance"));
                a.Chips = Int(P("game_chip"));
                a.TemporaryCredit = P("temporary_global_credit") == "" ? "0" : P("temporary_global_credit");
                return R("amount", a.Credits, "game_chip", "" + a.Chips, "temporary_global_credit", a.TemporaryCredit,
                    "is_block", a.Blocked ? 1 : 0, "loyalty_points_accumulation_value", "" + Accumulation(a));
            case "getcustomerbalance": return Balance(a);
            case "getCurrentAppVersion":
                return R("current_app_version", Service.AppVersion, "registration_offer", "50000", "installation_offer", "25000");
            case "upgradeAppVersion":
                return R("status", a != null && Dec(P("version_number")) == Dec(Service.AppVersion) ? 1 : 0);
            case "checkIsBlock":
                return R("status", a != null && a.Blocked ? 1 : 0);
            case "customerCurrentDeviceIdChecking":
                if (a == null) return NoCustomer();
                a.DeviceId ??= P("device_id");
                bool current = a.DeviceId == P("device_id");
                return R("current", current ? 1 : 0, "msg", current ? "This is current login device" : "This is not current login device",
                    "current_device_id", a.DeviceId);
            case "getLastBonusDetails":
                return R("last_bonus_time", a?.LastBonusTime, "last_bonus_reward", a?.LastBonusReward, "last_fbshare_bonus_time", a?.LastFbShareTime,
                    "last_fbshare_bonus_reward", a?.LastFbShareReward, "current_pst_time", Now());
            case "getLastFbshareBonusDetails":
                return R("last_fbshare_bonus_time", a?.LastFbShareTime, "last_fbshare_bonus_reward", a?.LastFbShareReward, "current_pst_time", Now());
            case "addBonusReward":
                if (a == null) return NoCustomer();
                a.LastBonusTime = ClientOrNow(P("last_bonus_time"));
                a.LastBonusReward = P("last_bonus_reward");
                a.Chips = Int(P("game_chip")) + Int(Digits(a.LastBonusReward));
                return R("last_bonus_time", a.LastBonusTime, "last_bonus_reward", a.LastBonusReward, "game_chip", "" + a.Chips);
            case "addFBShareBonus":
                if (a == null) return NoCustomer();
                a.LastFbShareTime = ClientOrNow(P("last_fbshare_bonus_time"));
                a.LastFbShareReward = P("last_fbshare_bonus_reward");
                a.Chips = Int(P("game_chip")) + Int(Digits(a.LastFbShareReward));
                return R("last_fbshare_bonus_time", a.LastFbShareTime, "last_fbshare_bonus_reward", a.LastFbShareReward, "game_chip", "" + a.Chips);
            case "addFbInviteBonus":
                return a == null ? R("status", 0, "message", "Customer not found.") : R("status", 1, "message", "Invite bonus added.");
            case "getChipPurchase":
                int tier = Tier(asker);
                return R("total_chip_amount", asker?.LastPurchaseChips ?? 0, "total_sale_amount", asker?.LastPurchasePrice ?? 0m,
                    "loyalty_points_accumulation_value", "" + Accumulation(asker), "multiline_slot_winning_probability", "" + (40 + 10 * tier),
                    "multiline_slot_winning_probability_controller", "" + tier);
            case "addChipPurchase":
                if (a == null) return NoCustomer();
                a.LastPurchaseChips = Int(P("chip_amount"));
                a.LastPurchasePrice = Dec(P("amount"));
                a.Chips += a.LastPurchaseChips;
                return R("message", "Successfully Added", "game_chip", a.Chips);
            case "packagesInAppList": return Packages();
            case "setUserLastOfferSeen":
                if (a == null) return NoCustomer();
                a.LastOfferSeen = Now();
                return R("result_code", "200", "last_offer_seen", a.LastOfferSeen);
            case "setRtpDetails":
                if (a == null) return NoCustomer();
                a.Rtp = new Dictionary<string, string>
                {
                    ["total_chip_spent"] = "" + Int(P("total_chip_spent")), ["total_chip_won"] = "" + Int(P("total_chip_won")),
                    ["min_target_rtp_no"] = "" + Int(P("min_target_rtp_no")), ["target_rtp_no"] = "92",
                    ["max_turn_limit_no"] = "" + (Service.TurnLimit > 0 ? Service.TurnLimit : Int(P("max_turn_limit_no"))), ["current_turn_limit_no"] = "" + Int(P("current_turn_limit_no")),
                };
                return R("result_code", "200", "message", "Successfully updated");
            case "saveGameDetails":
                if (a == null) return NoCustomer();
                a.GameCounts[P("game_name")] = a.GameCounts.GetValueOrDefault(P("game_name")) + Int(P("game_count"));
                return R("result_code", "200", "game_name", P("game_name"), "game_count", "" + a.GameCounts[P("game_name")]);
            case "getSpingames":
                return R("spingames_list", store.SpinGames.Select(g => R("spingames_official_id", g.Id, "title", g.Title, "image", host + "/media/spingames/" + g.Slug + ".png",
                    "game_url", host + "/spingames/" + g.Slug + "/index.html?customer_id=" + P("customer_id"), "status", "1", "content", g.Title)).ToList());
            case "getCurrentAssetBundle":
                return R("android_bundle_version", "" + store.AssetBundleVersion);
            case "getCategoryproducts": return Category();
            case "addtocart": return AddToCart(a ?? store.ByQuote(P("quote_id")));
            case "cartProdlist": return Cart(a ?? store.ByQuote(P("customer_quote_id")));
            case "removeItemFromCart":
                Store.Account owner = store.ByQuote(P("quote_id"));
                if (owner == null) return NoCustomer();
                HashSet<string> ids = P("item_ids").Split(',').Select(s => s.Trim()).ToHashSet();
                owner.Cart.RemoveAll(l => ids.Contains("" + l.ItemId));
                return Cart(owner);
            case "getStateList":
                return R("StateList", store.States.Select((s, i) => R("region_id", "" + (i + 1), "region_name", s)).ToList());
            case "EditorAddAddr":
                if (a == null) return NoCustomer();
                return R("addressid", "" + store.NextAddress++);
            case "placeOrder": return PlaceOrder(a);
            case "placeOrderEcommerce": return PlaceOrderUsd(a);
            case "getShippingRateForDisplay":
                return R("shipping_amount", Dec(P("total_order_amout")) >= 100m ? 0m : 7.5m);
            case "storeCreditAvailabilityCheck":
                if (a == null) return NoCustomer();
                return R("message", a.Credits >= Dec(P("grand_total")) ? "Points are available to buy" : "Points are not available to buy");
            case "getSweepstakes": return Sweepstakes();
            case "spotifydetails":
                return R("spotify_result", store.SpotifyUrls.Select((u, i) => R("spotify_id", "" + (i + 1), "url", u,
                    "is_current", i == store.CurrentSpotify ? "1" : "0", "website_id", "1")).ToList());
        }
        return R("result_code", "201", "error_msg", "Unknown service " + service);
    }

    Dictionary<string, object> CustomerCreate()
    {
        if (P("email") == "" || P("password") == "") return R("result_code", "201", "error_msg", "An email and a password are required.");
        if (store.ByEmail(P("email")) != null) return R("result_code", "201", "error_msg", "An account already exists for this email");
        Store.Account a = store.NewAccount(P("email"), P("password"), P("first_name"), P("last_name"));
        a.Chips = Int(P("game_chip"));
        a.Credits = Int(P("loyalty_points"));
        a.DeviceId = P("device_id");
        return R("result_code", "200", "firstname", a.FirstName, "lastname", a.LastName, "email", a.Email);
    }

    Dictionary<string, object> Login()
    {
        Store.Account a = store.ByEmail(P("email"));
        if (a == null || a.Password == "" || a.Password != P("password")) return R("result_code", "201", "error_msg", "Invalid login or password.");
        a.DeviceId = P("device_id");
        Dictionary<string, object> r = Profile(a);
        r["is_block"] = a.Blocked ? 1 : 0;
        r["is_new_customer"] = a.LoggedIn ? 0 : 1;
        a.LoggedIn = true;
        return r;
    }

    Dictionary<string, object> FacebookUser()
    {
        string facebookId = P("facebook_id");
        Store.Account a = store.Accounts.FirstOrDefault(x => facebookId != "" && x.FacebookId == facebookId) ?? (P("email") != "" ? store.ByEmail(P("email")) : null);
        bool isNew = a == null;
        if (isNew)
        {
            a = store.NewAccount(P("email"), "", P("first_name"), P("last_name"));
            a.Chips = Int(P("game_chip"));
            a.Credits = Int(P("loyalty_points"));
        }
        a.FacebookId = facebookId;
        a.DeviceId = P("device_id");
        Dictionary<string, object> r = Profile(a);
        r["is_block_customer"] = a.Blocked ? 1 : 0;
        r["is_new_customer"] = isNew ? 1 : 0;
        return r;
    }

    // The account as login and facebookUser answer it; the bonus times only once there are some.
    Dictionary<string, object> Profile(Store.Account a)
    {
        Dictionary<string, object> r = R("result_code", "200", "customerid", a.CustomerId, "firstname", a.FirstName, "lastname", a.LastName,
            "email", a.Email, "quote_id", "" + a.QuoteId, "TotalGameCredits", a.Credits, "game_chip", "" + a.Chips,
            "temporary_global_credit", a.TemporaryCredit, "is_new_customer", 0);
        if (a.LastBonusTime != null)
        {
            r["last_bonus_time"] = a.LastBonusTime;
            r["last_bonus_reward"] = a.LastBonusReward;
        }
        if (a.LastFbShareTime != null)
        {
            r["last_fbshare_bonus_time"] = a.LastFbShareTime;
            r["last_fbshare_bonus_reward"] = a.LastFbShareReward;
        }
        return r;
    }

    Dictionary<string, object> Balance(Store.Account a)
    {
        if (a == null) return NoCustomer();
        Store.Package offer = store.Packages.FirstOrDefault(OnOffer);
        return R("amount", a.Credits, "game_chip", "" + a.Chips, "temporary_global_credit", a.TemporaryCredit,
            "rtp_details", a.Rtp != null ? a.Rtp : (object)"No Data Found",
            "daily_chippackage_offer_is_active", offer != null ? "1" : "0", "offer_package_id", offer?.Id,
            "daily_chip_package_offer_duration", "24", "last_offer_seen", a.LastOfferSeen, "current_time", Now());
    }

    Dictionary<string, object> Packages()
    {
        return R("current_time", DateTime.Now.ToString(OfferTime, Inv), "package_list", store.Packages.Select(k => R(
            "packageinapp_id", k.Id, "title", k.Title, "package_id", k.Id, "offered_chip", k.Chips, "is_offer", OnOffer(k) ? "1" : "0",
            "status", "1", "start_time", k.OfferStart.ToString(OfferTime, Inv), "end_time", k.OfferEnd.AddDays(1).AddSeconds(-1).ToString(OfferTime, Inv))).ToList());
    }

    static bool OnOffer(Store.Package k) => DateTime.Today >= k.OfferStart && DateTime.Today <= k.OfferEnd;

    Dictionary<string, object> Category()
    {
        IEnumerable<Store.Product> list = store.Products.Where(x => x.Category == P("category_id"));
        list = P("order_by_direction").ToUpperInvariant() == "DESC" ? list.OrderByDescending(x => x.Name) : list.OrderBy(x => x.Name);
        return R("total", list.Count(), "category_id", P("category_id"), "products", list.Select(ProductJson).ToList());
    }

    Dictionary<string, object> ProductJson(Store.Product x)
    {
        // A configurable product is chosen by the attributes it has options for.
        List<object> attributes = new List<object>();
        if (x.Colors.Count > 0) attributes.Add(R("attribute_id", Store.ColorAttributeId, "attribute_code", "color", "values", Values(x.Colors)));
        if (x.Sizes.Count > 0) attributes.Add(R("attribute_id", Store.SizeAttributeId, "attribute_code", "size", "values", Values(x.Sizes)));
        return R("entity_id", x.Id, "type_id", x.Type, "name", x.Name, "description", x.Description,
            "price", Money(x.Price), "image", Image(x), "is_in_stock", x.Stock > 0 ? "1" : "0", "is_ecommerce", x.Usd ? "1" : "0",
            "attributes", attributes);
    }

    static List<object> Values(Dictionary<string, string> options)
    {
        return options.Select(o => (object)R("value_index", o.Key, "label", o.Value)).ToList();
    }

    string Image(Store.Product x) => host + "/media/catalog/product/" + x.Sku.ToLowerInvariant() + ".png";

    Dictionary<string, object> AddToCart(Store.Account a)
    {
        Store.Product product = store.Products.FirstOrDefault(x => x.Id == P("product_id"));
        if (a == null || product == null) return R("add_to_cart_status", 0, "result_code", "201", "error_msg", "Product or customer not found.");
        int qty = Math.Max(1, Int(P("qty")));
        Store.Line line = a.Cart.FirstOrDefault(l => l.Product == product && l.Options == P("option_ids"));
        if (product.Stock < qty + (line?.Qty ?? 0)) return R("add_to_cart_status", 0, "result_code", "201", "error_msg", "The requested quantity is not available.");
        if (line == null) a.Cart.Add(new Store.Line { ItemId = store.NextItem++, Product = product, Qty = qty, Options = P("option_ids") });
        else line.Qty += qty;
        return Cart(a);
    }

    // The cart as addtocart, cartProdlist and removeItemFromCart answer it: "202" when it is empty.
    Dictionary<string, object> Cart(Store.Account a)
    {
        if (a == null) return NoCustomer();
        return R("add_to_cart_status", 1, "result_code", a.Cart.Count > 0 ? "200" : "202",
            "base_subtotal", Money(a.Cart.Sum(l => l.Product.Price * l.Qty)), "products", a.Cart.Select(l => R(
                "item_id", "" + l.ItemId, "product_id", l.Product.Id, "name", l.Product.Name + OptionText(l),
                "qty", "" + l.Qty, "price", Money(l.Product.Price))).ToList());
    }

    // "{"92":"4"}" -> " (Red)", from the option_ids the game sends.
    static string OptionText(Store.Line l)
    {
        if (string.IsNullOrEmpty(l.Options)) return "";
        try
        {
            Dictionary<string, JsonElement> chosen = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(l.Options);
            List<string> labels = chosen.Select(c => (c.Key == Store.ColorAttributeId ? l.Product.Colors : l.Product.Sizes).GetValueOrDefault(c.Value.ToString(), c.Value.ToString())).ToList();
            return " (" + string.Join(", ", labels) + ")";
        }
        catch (JsonException)
        {
            return "";
        }
    }

    Dictionary<string, object> PlaceOrder(Store.Account a)
    {
        if (a == null || a.Cart.Count == 0) return R("result_code", "201", "error_msg", "The cart is empty.");
        decimal total = a.Cart.Sum(l => l.Product.Price * l.Qty);
        if (a.Credits < total) return R("result_code", "201", "message", "Points are not available to buy");
        a.Credits -= (int)total;
        a.Cart.ForEach(l => l.Product.Stock -= l.Qty);
        a.Cart.Clear();
        a.QuoteId = store.NextQuote++;
        return R("order_increment_id", "" + store.NextOrder++, "quote_id", a.QuoteId);
    }

    // Each line of "products" names a product and, for a configurable one, a value of each of its options.
    Dictionary<string, object> PlaceOrderUsd(Store.Account a)
    {
        if (a == null) return NoCustomer();
        try
        {
            foreach (JsonElement line in JsonDocument.Parse(P("products")).RootElement.EnumerateArray())
            {
                Store.Product product = store.Products.FirstOrDefault(x => x.Id == line.GetProperty("product_id").GetString());
                JsonElement chosen = product?.Type == "configurable" ? line.GetProperty("super_attribute") : default;
                if (product == null || product.Colors.Count > 0 && !chosen.TryGetProperty(Store.ColorAttributeId, out _)
                    || product.Sizes.Count > 0 && !chosen.TryGetProperty(Store.SizeAttributeId, out _))
                    return R("result_code", "201", "error_msg", "Product or option not found.");
            }
        }
        catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
        {
            return R("result_code", "201", "error_msg", "The products could not be read.");
        }
        return R("order_increment_id", "" + store.NextOrder++);
    }

    Dictionary<string, object> Sweepstakes()
    {
        string email = P("email");
        bool known = store.Sweepstakes.TryGetValue(email, out DateTime last);
        if (known && DateTime.Now - last < TimeSpan.FromHours(24)) return R("status", 0, "message", "You can register only one time within 24hours.");
        store.Sweepstakes[email] = DateTime.Now;
        DateTime draw = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddSeconds(-1); // end of this month
        return R("status", 1, "message", known ? "Successfully updated" : "Successfully Added", "end_date_time", draw.ToString("MM/dd/yyyy HH:mm:ss", Inv));
    }

    // Loyalty tier 1..4 from the account's last chip purchase, as the game's own tiers split it.
    static int Tier(Store.Account a)
    {
        int chips = a?.LastPurchaseChips ?? 0;
        return chips <= 100000 ? 1 : chips <= 1000000 ? 2 : chips <= 10000000 ? 3 : 4;
    }

    static int Accumulation(Store.Account a) => new[] { 200, 180, 160, 150 }[Tier(a) - 1];

    Dictionary<string, object> NoCustomer() => R("result_code", "201", "error_msg", "Customer not found.");

    string P(string key) => p.TryGetValue(key, out string v) ? v.Trim() : "";

    static string Now() => DateTime.Now.ToString(ClientTime, Inv);

    static string ClientOrNow(string time) => DateTime.TryParseExact(time, ClientTime, Inv, DateTimeStyles.None, out _) ? time : Now();

    static string Money(decimal d) => d.ToString("0.0000", Inv);

    static string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());

    static decimal Dec(string s) => decimal.TryParse(s, NumberStyles.Float, Inv, out decimal d) ? d : 0m;

    static int Int(string s) => (int)Dec(s);

    static Dictionary<string, object> R(params object[] kv)
    {
        Dictionary<string, object> r = new Dictionary<string, object>();
        for (int i = 0; i + 1 < kv.Length; i += 2)
        {
            r[(string)kv[i]] = kv[i + 1];
        }
        return r;
    }
}
