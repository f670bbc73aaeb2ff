/*
 * 01_Loading_Scene: the splash and every persistent manager (each keeps itself with
 * DontDestroyOnLoad in Awake): the SOAP package, the API manager and its connectivity probe, the
 * header and bottom canvases, the popup canvas, the balance, bonus, offer and purchase managers.
 * A second load of this scene builds them again and the copies destroy themselves.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        /// <summary>
        /// Builds each object as its own scene root unless a parent is given, in an order where an
        /// object exists before any field that points at it is set: the SOAP object before the API
        /// manager, and the header texts, chip icon and meter before the dashboard and credit
        /// manager.
        /// </summary>
        static void Loading()
        {
            MainCamera();

            // One object carries both SOAP components; the API manager below keeps it as its
            // soapobject, so it is built first.
            GameObject soap = Obj("SoapPackage");
            soap.AddComponent<SoapObject>();
            soap.AddComponent<PluginPrefabScript>();

            // The header: balances, the loyalty meter, the chips that fly to the balance.
            GameObject header = Obj("HeaderCanvas");
            header.AddComponent<Canvas>();
            HeaderCanvasScript headerScript = header.AddComponent<HeaderCanvasScript>();
            headerScript.GameAudioSource = header.AddComponent<AudioSource>();
            Image chipsIcon = Img("ChipsIcon", header);
            // The icon is both tagged and the flight target of every chip built below.
            chipsIcon.gameObject.tag = "ChipsDestination";
            Text chipsText = Label("TotalChipsText", header, "0");
            Text creditsText = Label("TotalCreditsText", header, "0");
            // Five inactive chips named GameChip1 to GameChip5 (by i + 1), each flying to the icon
            // at speed 10; the count matches the five GameChip fields filled next, so changing one
            // means changing both.
            GameObject[] chips = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                chips[i] = Img("GameChip" + (i + 1), header, false).gameObject;
                chips[i].AddComponent<GameChipScript>();
                GameChipsAnimationScript fly = chips[i].AddComponent<GameChipsAnimationScript>();
                fly.target = chipsIcon.transform;
                fly.speed = 10f;
            }
            // The array index is one below the name's number: chips[0] is GameChip1.
            headerScript.GameChip1 = chips[0];
            headerScript.GameChip2 = chips[1];
            headerScript.GameChip3 = chips[2];
            headerScript.GameChip4 = chips[3];
            headerScript.GameChip5 = chips[4];
            GameObject meter = Obj("LoyaltyMeter", header);
            Image lower = Img("LoweIndex", meter), upper = Img("UpperIndex", meter);
            // World positions put the meter's ends 200 units apart, lower at x = -100 and upper at
            // x = 100.
            lower.transform.position = new Vector3(-100f, 0f, 0f);
            upper.transform.position = new Vector3(100f, 0f, 0f);
            Image creditIndex = Img("Credit_Index", meter), duplicateIndex = Img("Duplicate_Credit_Index", meter);
            // Both credit markers copy the lower end's position, so they start at x = -100; this
            // must follow the line that places the lower end, or they would copy its starting
            // position instead.
            creditIndex.transform.position = lower.transform.position;
            duplicateIndex.transform.position = lower.transform.position;
            GameObject star = Img("StarAnimImage", meter, false).gameObject;
            star.AddComponent<StarAnimationScript>();

            GameObject bottom = Obj("Bottom_Canvas");
            bottom.AddComponent<Canvas>();
            bottom.AddComponent<Bottom_Canvas_Script>();
            // The bottom canvas's only button, handed to the dashboard below.
            Button spinGamesButton = Btn("SpinGamesBtn", bottom);

            APIManager api = Add<APIManager>("APIManager");
            api.soapobject = soap;
            // The connectivity probe and the timeout checker are inactive children of the API
            // manager's object, so their scripts' Awake and Start do not run until they are
            // activated; the manager keeps each child's GameObject, not its component.
            api.InternetConnectivity = Add<InternetConnectivity>("InternetConnectivity", api.gameObject, false).gameObject;
            api.TimeOutObj = Add<TimeOutCheckingSc>("TimeOutObj", api.gameObject, false).gameObject;
            Add<FetchingDataClass>("FetchingDataClass");

            // The dashboard's texts and button are the ones made in the header and bottom canvases
            // above, which is why those canvases come first.
            DashboardScript dashboard = Add<DashboardScript>("DashboardScript");
            dashboard.ShowTotalChips_Text = chipsText;
            dashboard.ShowTotalCredits_Text = creditsText;
            dashboard.SpinGamesBtn = spinGamesButton;

            Add<SoundsManager>("SoundsManager");
            Add<ChipsManagerScript>("ChipsManager");
            // The credit manager sits on its own root but is given the meter images and star that
            // live under the header canvas.
            TotalGameCreditManagerScript credit = Add<TotalGameCreditManagerScript>("TotalGameCreditManager");
            credit.Credit_Index = creditIndex;
            credit.Duplicate_Credit_Index = duplicateIndex;
            credit.LoweIndex = lower;
            credit.UpperIndex = upper;
            credit.StarAnimImage = star;
            Add<UserDataHandlingSc>("UserDataHandling");
            Add<CurrentDeviceCheck>("CurrentDeviceCheck");
            // The bonus check is made first so PopUps can give it its counter label, which lives
            // in the daily reward popup; the popup canvas is thus built at this point in the
            // sequence.
            PopUps(Add<BonusGameCheckScript>("BonusGameCheck"));
            Add<LastPriceLRP_ChangeScript>("LastPriceLRP_Change");
            Add<SolteTroInAppScript>("SolteTroInApp");
            GameObject offers = Obj("InAppOffers");
            offers.AddComponent<CheckInAppOffersScript>();
            offers.AddComponent<CheckSegmentInAppOfferScript>();
            Add<LastGrabedFB_ShareBonusScript>("LastGrabedFB_ShareBonus");
            Add<DailyChipsOfferScript>("DailyChipsOffer");

            // The splash with its loading, no-internet, update, locked-account and maintenance panels.
            SplashPopUpControllerScript splash = Add<SplashPopUpControllerScript>("SplashCanvas");
            splash.gameObject.AddComponent<Canvas>();
            Add<LoadingScreen>("LoadingScreen");
        }

        // The persistent popup canvas (kept by InitialCanvasSc and PopUpManagerScript) and what its
        // popups hold; the panels not built here are filled in as placeholders.
        static void PopUps(BonusGameCheckScript bonusCheck)
        {
            // One object carries the Canvas, InitialCanvasSc and PopUpManagerScript; the panels
            // below are its children and start inactive.
            GameObject canvas = Obj("InitialCanvas");
            canvas.AddComponent<Canvas>();
            canvas.AddComponent<InitialCanvasSc>();
            PopUpManagerScript popUps = canvas.AddComponent<PopUpManagerScript>();
            popUps.WarningPopUp = Obj("WarningPopUp", canvas, false);
            popUps.WarningText = Label("WarningText", popUps.WarningPopUp);

            // Register and log-in, and the sweepstakes entry: opening either empties the inputs.
            GameObject register = popUps.GuestRegisterPanel = Obj("GuestRegisterPanel", canvas, false);
            // One EntryInputScript sits on this panel, which holds all six inputs, the four
            // register fields and the two log-in fields alike.
            register.AddComponent<EntryInputScript>();
            popUps._FirstNameInput = Field("_FirstNameInput", register);
            popUps._LastNameInput = Field("_LastNameInput", register);
            popUps._EmailInput = Field("_EmailInput", register);
            popUps._Passwordnput = Field("_Passwordnput", register);
            popUps._EmailLoginInput = Field("_EmailLoginInput", register);
            popUps._PasswordLoginInput = Field("_PasswordLoginInput", register);
            GameObject sweepStakes = popUps.SweepStakesRegInputPanel = Obj("SweepStakesRegInputPanel", canvas, false);
            sweepStakes.AddComponent<EntryInputScript>();
            popUps._NameSweepStakesInput = Field("_NameSweepStakesInput", sweepStakes);
            popUps._LastNameSweepStakesInput = Field("_LastNameSweepStakesInput", sweepStakes);
            popUps._EmailSweepStakesInput = Field("_EmailSweepStakesInput", sweepStakes);
            // The rules panel lives inside the sweepstakes panel with two contents: the first
            // shown, the second inactive, Next visible and Previous hidden, which is the state of
            // its first page.
            SwipStakesRulesPanelSc rules = Add<SwipStakesRulesPanelSc>("SweepStakesRulesPanel", sweepStakes);
            rules.SweepStakesContentPanel = Add<ScrollRect>("SweepStakesContentPanel", rules.gameObject).gameObject;
            rules.SweepStakesContent1 = Obj("SweepStakesContent1", rules.SweepStakesContentPanel);
            rules.SweepStakesContent2 = Obj("SweepStakesContent2", rules.SweepStakesContentPanel, false);
            rules.NextBtn = Btn("NextBtn", rules.gameObject);
            rules.PreviousBtn = Btn("PreviousBtn", rules.gameObject, false);

            // Settings: the log-in state and log-out button, this device's id; Facebook log-in.
            popUps.SettingsPanel = Obj("SettingsPanel", canvas, false);
            popUps.SettingsLogInOutPanel = Obj("SettingsLogInOutPanel", popUps.SettingsPanel, false);
            popUps.SettingsLogInOutPanel.AddComponent<SettingsSignInPanelScript>();
            popUps.SettingsLogOutButton = Btn("SettingsLogOutButton", popUps.SettingsLogInOutPanel);
            Text deviceId = Label("Device_id_Text", popUps.SettingsPanel);
            // FetchDeviceId sits on the label's own object, and its Device_id_Text points back to
            // that same label.
            deviceId.gameObject.AddComponent<FetchDeviceId>().Device_id_Text = deviceId;
            popUps.ConnectViaFB_PopUp = Obj("ConnectViaFB_PopUp", canvas, false);
            // The Facebook object is an active child of the canvas while its button sits in the
            // inactive popup; FacebookPopUp and ConnectViaFB_PopUp are the same object.
            DemoFB facebook = Add<DemoFB>("FacebookLogIn", canvas);
            facebook.LogInButton = Btn("FBLogInButton", popUps.ConnectViaFB_PopUp);
            facebook.FacebookPopUp = popUps.ConnectViaFB_PopUp;

            // The daily bonus wheel: ten prize segments (the pointer's trigger reads the one it
            // stops on), spin, collect and share buttons, the win popup.
            GameObject bonusGame = popUps.DailyRewardsGamePanel = Obj("DailyRewardsGamePanel", canvas, false);
            SpinValue wheel = Add<SpinValue>("BonusWheel", bonusGame);
            wheel.Wheel = Img("Wheel", wheel.gameObject);
            // Prize labels are children of the wheel image, so they turn with it, and count down
            // by 1000: i = 0 gives the object 10000Text showing 10000, i = 9 gives 1000Text
            // showing 1000, so BonusVAl1 holds 10000 and BonusVAl10 holds 1000.
            Text[] prizes = new Text[10];
            for (int i = 0; i < 10; i++)
            {
                prizes[i] = Label((10 - i) * 1000 + "Text", wheel.Wheel.gameObject, ((10 - i) * 1000).ToString());
                prizes[i].gameObject.AddComponent<Collider2D>();
            }
            popUps.BonusVAl1 = prizes[0]; popUps.BonusVAl2 = prizes[1]; popUps.BonusVAl3 = prizes[2]; popUps.BonusVAl4 = prizes[3]; popUps.BonusVAl5 = prizes[4];
            popUps.BonusVAl6 = prizes[5]; popUps.BonusVAl7 = prizes[6]; popUps.BonusVAl8 = prizes[7]; popUps.BonusVAl9 = prizes[8]; popUps.BonusVAl10 = prizes[9];
            popUps.SpinBtn = Btn("SpinBtn", bonusGame);
            popUps.SpinChipCollectBtn = Btn("SpinChipCollectBtn", bonusGame);
            // The close button goes to the wheel script as a GameObject, while spin and collect go
            // to the popup manager as Buttons.
            wheel.SpinPanelCloseBtn = Btn("SpinPanelCloseBtn", bonusGame).gameObject;
            popUps.WinPopUp = Obj("WinPopUp", bonusGame, false);
            popUps.WinPopUpText = Label("WinPopUpText", popUps.WinPopUp);
            popUps.BonusCollectShareFB_Button = Btn("BonusCollectShareFB_Button", bonusGame);
            popUps.DailyRewardCollectPopUp = Obj("DailyRewardCollectPopUp", canvas, false);
            popUps.DailyRewardCollectPopUp.AddComponent<ShowCreditChipsStatusScript>();
            // This label is why PopUps takes the bonus check: it lives in the daily reward popup
            // but is assigned to BonusGameCheckScript.
            bonusCheck.CounterShowLabel = Label("CounterShowLabel", popUps.DailyRewardCollectPopUp);

            popUps.ChipStorePanel = Obj("ChipStorePanel", canvas, false);
            popUps.ChipStorePanel.AddComponent<ShowCreditChipsStatusScript>();
            // The arrays pair by index and must keep the same length of six: bundle 0 is 50000
            // chips for 0.99, bundle 5 is 5000000 chips for 49.99.
            popUps.ChipBundleAmounts = new[] { 50000, 100000, 250000, 600000, 1500000, 5000000 };
            popUps.ChipBundlePrices = new[] { 0.99f, 1.99f, 4.99f, 9.99f, 19.99f, 49.99f };
            Add<ProcessingPurchaseSc>("ProcessingPurchase", canvas);
            Add<DailyRewardLogicScript>("DailyRewardLogic", canvas);
        }

        /// <summary>
        /// Adds an InputField on a new active child of parent; no text or placeholder child is
        /// made, so its textComponent stays unset.
        /// </summary>
        static InputField Field(string name, GameObject parent)
        {
            return Add<InputField>(name, parent);
        }
    }
}
