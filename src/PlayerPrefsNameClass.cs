/*
 * Keeps one fixed set of string keys in a single static class, so every reader and writer of a
 * stored value spells its key the same way. Each field's value is the same text as the field's
 * name, so a key seen in storage leads straight back to its field.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so code uses the class by name and never creates an instance.
/// </summary>
public class PlayerPrefsNameClass  {

    /// <summary>
    /// These fields are static but neither const nor readonly, so assigning to one changes the key
    /// that every later caller uses for the rest of the run.
    /// </summary>
    public static string TemporaryGlobalCredit="TemporaryGlobalCredit";
    public static string TotalGameCredit = "TotalGameCredit";
    public static string TotalGameChips = "TotalGameChips";
    /// <summary>
    /// Changing a string value, not just the field name, leaves data stored under the old text
    /// unreachable, because lookups go by the string.
    /// </summary>
    public static string LRP_Meter_SpeedController = "LRP_Meter_SpeedController";
    public static string IsSocialLogIn = "IsSocialLogIn";
    public static string DeviceUDID = "DeviceUDID";
    public static string DeviceToken = "DeviceToken";
    public static string LastCheckedPriceChangeDate = "LastCheckedPriceChangeDate";
    public static string LastCheckedBoughtChipAmount = "LastCheckedBoughtChipAmount";
    public static string LastCheckedBoughtChipPrice = "LastCheckedBoughtChipPrice";
    /// <summary>
    /// The six bet-tier keys differ only in their leading word, so each tier keeps its own stored
    /// value.
    /// </summary>
    public static string OneThousandBetLRP_VAl = "OneThousandBetLRP_VAl";
    public static string TwoThousandBetLRP_VAl = "TwoThousandBetLRP_VAl";
    public static string ThreeThousandBetLRP_VAl = "ThreeThousandBetLRP_VAl";
    public static string FourThousandBetLRP_VAl = "FourThousandBetLRP_VAl";
    public static string FiveThousandBetLRP_VAl = "FiveThousandBetLRP_VAl";
    public static string TenThousandBetLRP_VAl = "TenThousandBetLRP_VAl";
    public static string DailyRewardLastDate = "DailyRewardLastDate";
    public static string SweepStakeLastRegDate = "SweepStakeLastRegDate";
    public static string LastDailyDayDiff = "LastDailyDayDiff";
    public static string RandomChipValue = "RandomChipValue";
    public static string SFXPrefs = "SFXPrefs";
    public static string MusicPrefs = "MusicPrefs";
    public static string FirstAppLaunchSignUpPrefs = "FirstAppLaunchSignUpPrefs";
    public static string UserName = "UserName";
    public static string UserLastName = "UserLastName";
    public static string UserEmail = "UserEmail";
    public static string UserPassword = "UserPassword";
    public static string UserLoggedIn = "UserLoggedIn";
    public static string CustomerId = "CustomerId";
    public static string QuoteId = "QuoteId";
    public static string CurrentAddresId = "CurrentAddresId";
    public static string CurrentOrderNumber = "CurrentOrderNumber";
    public static string CartFromDashboard = "CartFromDashboard";
    public static string TemporaryCoinsPurchased = "TemporaryCoinsPurchased";
    public static string TempAmountSpentInBuyingChips = "TempAmountSpentInBuyingChips";
    public static string RegisteringAndSavingGameChipCredit = "RegisteringAndSavingGameChipCredit";
    public static string UpdatedGameVersion = "UpdatedGameVersion";
    public static string MultiLineSlotWinChance = "MultiLineSlotWinChance";
    /// <summary>
    /// This key and MultiLineSlotWinChance are different strings, so they name two separate stored
    /// entries.
    /// </summary>
    public static string multiline_slot_winning_probability_controller = "multiline_slot_winning_probability_controller";
    public static string InApp_Offer_Status = "InApp_Offer_Status";
    public static string IsAssetDownloaded = "IsAssetDownloaded";
    public static string CurrentAssetBundleVersion = "CurrentAssetBundleVersion";
    public static string CurrentAssetBundleURL = "CurrentAssetBundleURL";
    public static string TotalChipSpentInMS = "TotalChipSpentInMS";
    public static string TotalChipWonInMS = "TotalChipWonInMS";
    /// <summary>
    /// TargetRTP and MinTargetRTP are independent keys, and nothing here keeps one value above the
    /// other.
    /// </summary>
    public static string TargetRTP = "TargetRTP";
    public static string MinTargetRTP = "MinTargetRTP";
    public static string MaxTurnLimit = "MaxTurnLimit";
    /// <summary>
    /// MaxTurnLimit and CurrentTurnLimit are separate entries, and no link between them is enforced
    /// here.
    /// </summary>
    public static string CurrentTurnLimit = "CurrentTurnLimit";

}
