/*
 * Stand-in for the game's web service: its in-memory data (nothing is persisted), seeded plainly here:
 * one demo account, the merch catalogue, the five in-app packages, the spin games, the US states and
 * the listen links. Accounts, carts, chip purchases and sweepstake entries grow as the requests come;
 * addresses and orders only take the next number.
 */
namespace ServerStandIn;

public class Store
{
    public class Account
    {
        public string CustomerId, Email, Password, FirstName, LastName, FacebookId, DeviceId;
        public int Chips, Credits, QuoteId, LastPurchaseChips;
        public decimal LastPurchasePrice;
        public string TemporaryCredit = "0";
        public string LastBonusTime, LastBonusReward, LastFbShareTime, LastFbShareReward, LastOfferSeen;
        public bool LoggedIn; // login answers is_new_customer 1 until the first one
        public Dictionary<string, string> Rtp;
        public List<Line> Cart = new List<Line>();
        public Dictionary<string, int> GameCounts = new Dictionary<string, int>();
        public bool Blocked => Service.BlockedEmails.Contains(Email);
    }

    public class Product
    {
        public string Id, Category, Sku, Name, Description, Type = "simple";
        public decimal Price;      // loyalty points, or US dollars when Usd
        public bool Usd;
        public int Stock = 25;
        public Dictionary<string, string> Colors = new Dictionary<string, string>(); // value_index -> label
        public Dictionary<string, string> Sizes = new Dictionary<string, string>();
    }

    public class Line
    {
        public int ItemId, Qty;
        public Product Product;
        public string Options;
    }

    public class Package
    {
        public string Id, Title, Chips;
        public DateTime OfferStart, OfferEnd;
    }

    public class SpinGame
    {
        public string Id, Title, Slug;
    }

    public const string ColorAttributeId = "92", SizeAttributeId = "180";

    public List<Account> Accounts = new List<Account>();
    public List<Product> Products = new List<Product>();
    public List<Package> Packages = new List<Package>();
    public List<SpinGame> SpinGames = new List<SpinGame>();
    public List<string> States = new List<string>();
    public Dictionary<string, DateTime> Sweepstakes = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
    public string[] SpotifyUrls = { "https://open.spotify.com/playlist/casino-lounge", "https://open.spotify.com/playlist/high-roller-hits" };
    public int CurrentSpotify = 1;
    public int AssetBundleVersion = 3;
    public int NextCustomer = 101, NextQuote = 5001, NextItem = 301, NextAddress = 201, NextOrder = 100000001;

    public Store()
    {
        Account demo = NewAccount("demo@example.com", "demo1234", "Demo", "Player");
        demo.Chips = 250000;
        demo.Credits = 5000;
        demo.LoggedIn = true; // an account that has played before

        AddProduct("3", "Gold Member Jacket", "Exclusive jacket for loyal players.", 6000m, false); // more than the demo has
        Product cap = AddProduct("4", "Casino Cap", "Embroidered cap in three sizes.", 1500m, false);
        cap.Type = "configurable";
        cap.Sizes = new Dictionary<string, string> { ["11"] = "S", ["12"] = "M", ["13"] = "L" };
        Product tee = AddProduct("4", "Lucky Seven T-Shirt", "Cotton T-shirt in three colours.", 2500m, false);
        tee.Type = "configurable";
        tee.Colors = new Dictionary<string, string> { ["4"] = "Red", ["5"] = "Black", ["6"] = "White" };
        Product hoodie = AddProduct("4", "Card Suit Hoodie", "Warm hoodie, card suits on the sleeve.", 35m, true);
        hoodie.Type = "configurable";
        hoodie.Colors = new Dictionary<string, string> { ["5"] = "Black", ["7"] = "Grey" };
        hoodie.Sizes = new Dictionary<string, string> { ["12"] = "M", ["13"] = "L" };
        AddProduct("5", "Poker Chip Key Ring", "Metal key ring.", 800m, false);
        AddProduct("5", "Playing Cards Deck", "Casino-grade deck of cards.", 12m, true).Stock = 0;
        AddProduct("5", "Dice Mug", "Ceramic mug.", 1200m, false);
        // Category "6" (music) is left empty.

        DateTime today = DateTime.Today;
        string[] chips = { "100000", "250000", "600000", "1500000", "5000000" };
        for (int i = 0; i < 5; i++)
        {
            Packages.Add(new Package { Id = "" + (i + 1), Title = "Package " + (i + 1), Chips = chips[i], OfferStart = today.AddDays(-60), OfferEnd = today.AddDays(-30) });
        }
        Packages[1].OfferStart = today.AddDays(-2); // Package 2 is on offer this week
        Packages[1].OfferEnd = today.AddDays(5);
        Packages[3].OfferStart = today.AddDays(-20); // Package 4's offer is over
        Packages[3].OfferEnd = today.AddDays(-10);

        SpinGames.Add(new SpinGame { Id = "1", Title = "Lucky Wheel", Slug = "lucky-wheel" });
        SpinGames.Add(new SpinGame { Id = "2", Title = "Treasure Spin", Slug = "treasure-spin" });
        SpinGames.Add(new SpinGame { Id = "3", Title = "Golden Reels", Slug = "golden-reels" });

        States.AddRange(("Alabama,Alaska,Arizona,Arkansas,California,Colorado,Connecticut,Delaware,District of Columbia,Florida,"
            + "Georgia,Hawaii,Idaho,Illinois,Indiana,Iowa,Kansas,Kentucky,Louisiana,Maine,Maryland,Massachusetts,Michigan,"
            + "Minnesota,Mississippi,Missouri,Montana,Nebraska,Nevada,New Hampshire,New Jersey,New Mexico,New York,"
            + "North Carolina,North Dakota,Ohio,Oklahoma,Oregon,Pennsylvania,Rhode Island,South Carolina,South Dakota,"
            + "Tennessee,Texas,Utah,Vermont,Virginia,Washington,West Virginia,Wisconsin,Wyoming").Split(','));
    }

    public Account NewAccount(string email, string password, string first, string last)
    {
        Account a = new Account { CustomerId = "" + NextCustomer++, Email = email, Password = password, FirstName = first, LastName = last, QuoteId = NextQuote++ };
        Accounts.Add(a);
        return a;
    }

    Product AddProduct(string category, string name, string description, decimal price, bool usd)
    {
        Product p = new Product { Id = "" + (1001 + Products.Count), Category = category, Name = name, Description = description, Price = price, Usd = usd };
        p.Sku = "SKU-" + p.Id;
        Products.Add(p);
        return p;
    }

    public Account ById(string customerId) => Accounts.FirstOrDefault(a => a.CustomerId == customerId);

    public Account ByEmail(string email) => Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));

    public Account ByQuote(string quoteId) => Accounts.FirstOrDefault(a => "" + a.QuoteId == quoteId);
}
