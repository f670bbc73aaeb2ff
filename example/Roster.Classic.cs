/*
 * The classic slot kit's scenes: Main Menu (theme choice, balance, store popup, test purchases,
 * settings overlay, ad wrappers) and the two bonus games the multi-line slot loads, CasinoBonusGame
 * (a prize wheel whose segments are named by their prize) and EgyptBonusGame (a take-or-risk prize
 * counter). Both credit the coins and refresh the main screen's balance.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        /// <summary>
        /// Twelve segments, in the child order they get under Wheel; every name but "Jackpot" is a
        /// number, so a segment's object name is its prize.
        /// </summary>
        static readonly string[] WheelPrizes = { "300", "750", "100", "1700", "670", "1000", "900", "500", "5000", "250", "1200", "Jackpot" };

        static void MainMenu()
        {
            MainCamera();
            GameObject menu = Obj("MainMenu");
            MainScreen main = menu.AddComponent<MainScreen>();
            main.storeScreenPopupPrefab = Engine.Prefab("StoreScreen");
            main.storeScreenPopupPrefab.AddComponent<StoreScreen>();
            GameObject themes = Obj("ThemePanel", menu);
            themes.AddComponent<Animation>();
            main.themePanel = themes.transform;
            // Each button is named like CasinoTheme, and Enum.Parse turns the same word into its
            // Themes value, so every entry must match a Themes member exactly (case included) or
            // Parse throws while the scene is built.
            foreach (string theme in new[] { "Casino", "Farm", "Egypt", "Retro", "Vegas", "Witch", "Zombie" })
                Btn(theme + "Theme", themes).gameObject.AddComponent<ThemeButtonScript>().theme = (Themes)System.Enum.Parse(typeof(Themes), theme);
            menu.AddComponent<InAppController>();
            menu.AddComponent<InAppControllerAndroid>();
            SoundFx(menu);
            // The three ad wrappers share one separate root object, Ads, outside the menu.
            GameObject ads = Obj("Ads");
            ads.AddComponent<MyADMobScript>();
            ads.AddComponent<MyChartboost>();
            ads.AddComponent<MyHeyZap>();
            GameObject ui = Obj("MainMenuCanvas");
            ui.AddComponent<Canvas>();
            SettingsUI(ui);
        }

        static void CasinoBonus()
        {
            MainCamera();
            GameObject holder = Obj("CasinoBonusGame");
            CasinoBonusGame game = holder.AddComponent<CasinoBonusGame>();
            // The holder's own BoxCollider starts disabled, while each prize segment gets an
            // enabled one of its own.
            BoxCollider pointer = holder.AddComponent<BoxCollider>();
            pointer.enabled = false;
            GameObject wheel = Obj("Wheel", holder);
            game.wheel = wheel.transform;
            // One child per entry of WheelPrizes, each holding a BoxCollider.
            foreach (string prize in WheelPrizes) Obj(prize, wheel).AddComponent<BoxCollider>();
            BonusGameScreen(holder);
            GameObject ui = Obj("BonusCanvas");
            ui.AddComponent<Canvas>();
            SettingsUI(ui);
        }

        static void EgyptBonus()
        {
            MainCamera();
            GameObject holder = Obj("EgyptBonusGame");
            holder.AddComponent<MeshRenderer>();
            EgiptBonusController game = holder.AddComponent<EgiptBonusController>();
            // Four blur frames at 0.1 seconds apiece, with stop set to true at build time.
            ImageAnimator blur = holder.AddComponent<ImageAnimator>();
            blur.frames = new Texture[] { Tex("Blur1"), Tex("Blur2"), Tex("Blur3"), Tex("Blur4") };
            blur.frameDelay = 0.1f;
            blur.stop = true;
            // The three tries match the "You have 3 chances left!" label below; changing one
            // leaves the other out of step.
            game.tries = 3;
            game.fadePower = 0.05f;
            game.blurFadeDelay = 0.05f;
            game.buttonFadeDelay = 0.05f;
            game.randomDisplayDelay = 0.02f;
            game.randomDisplayIncrement = 0.005f;
            game.numberTextures = new Texture[10];
            // numberTextures[i] holds Digit i, so the array is indexed by the digit from 0 to 9.
            for (int i = 0; i < 10; i++) game.numberTextures[i] = Tex("Digit" + i);
            // Index 0 is Take and index 1 is Risk in both texture arrays, matching the order of
            // game.buttons below.
            game.enabledButtonsTextures = new Texture[] { Tex("TakeOn"), Tex("RiskOn") };
            game.disabledButtonsTextures = new Texture[] { Tex("TakeOff"), Tex("RiskOff") };
            game.numbers = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                game.numbers[i] = Obj("Number" + (i + 1), holder, false);
                game.numbers[i].AddComponent<MeshRenderer>();
            }
            game.blurIterations = new GameObject[3];
            // The assignment sits inside the parentheses, so each Blur object is stored in the
            // array and gets its MeshRenderer in the same statement.
            for (int i = 0; i < 3; i++) (game.blurIterations[i] = Obj("Blur" + (i + 1), holder)).AddComponent<MeshRenderer>();
            game.buttons = new[] { MouseButton("TakeButton", holder, game, "Take"), MouseButton("RiskButton", holder, game, "Risk") };
            game.chancesLeftText = Label("ChancesLeftText", holder, "You have 3 chances left!").gameObject;
            BonusGameScreen(holder);
        }

        // A bonus game's sound effects and the main screen whose balance it refreshes.
        static void BonusGameScreen(GameObject holder)
        {
            SoundFx(holder);
            // MainScreen here is a separate root object, not on the holder, with a fresh
            // MainScreen component.
            Obj("MainScreen").AddComponent<MainScreen>();
        }

        // A 3D button: clicking (OnMouseUp) invokes the method on the script.
        static GameObject MouseButton(string name, GameObject parent, MonoBehaviour script, string method)
        {
            GameObject button = Obj(name, parent);
            button.AddComponent<MeshRenderer>();
            // The BoxCollider is what lets the object receive OnMouseUp, since Unity sends mouse
            // events only to objects with a collider.
            button.AddComponent<BoxCollider>();
            MyButtonScript click = button.AddComponent<MyButtonScript>();
            click.scriptToCall = script;
            // methodToInvoke is a plain string, so it has to name a method of the script exactly,
            // as "Take" and "Risk" do for the Egypt bonus.
            click.methodToInvoke = method;
            return button;
        }
    }
}
