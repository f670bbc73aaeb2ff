/*
 * SpinGames_Scene: the strip of spin game tiles (a single-line slot tile first, then one tile per
 * game the server lists, its picture downloaded), the in-game header and its buttons, the web view
 * caller (the native web view's messages reach WebViewCallerScript.FunctionForSpinResponse) and
 * the spin games' loyalty meter.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        /// <summary>
        /// Everything except the camera hangs off the one SpinGamesCanvas root, and most scripts
        /// are components on that canvas object itself rather than on children.
        /// </summary>
        static void SpinGames()
        {
            MainCamera();
            GameObject canvas = Obj("SpinGamesCanvas");
            canvas.AddComponent<Canvas>();
            GameObject container = Obj("SpinGamesContainer", canvas);

            // Tiles: the strip's grid is built before the manager, whose Start fills it.
            DynamicScrollableGripSpin strip = canvas.AddComponent<DynamicScrollableGripSpin>();
            // The scroll rect sits in the container the manager is given below, and the grid sits
            // inside the scroll rect.
            strip.scrollRect = Add<ScrollRect>("SpinGamesScroll", container);
            strip.grid = Add<GridLayoutGroup>("SpinGamesGrid", strip.scrollRect.gameObject);
            // The tile template carries SpinGameItem, an Id label and an inactive GameImage that
            // the tile keeps as currentImage.
            strip.item = Engine.Prefab("SpinGameItem");
            SpinGameItem tile = strip.item.AddComponent<SpinGameItem>();
            Label("Id", strip.item);
            tile.currentImage = Img("GameImage", strip.item, false);
            // The single-line slot tile has its own template, with StraitSlotCallerScript and no
            // SpinGameItem.
            strip.SingleLineSlotPrefab = Engine.Prefab("SingleLineSlotItem");
            strip.SingleLineSlotPrefab.AddComponent<StraitSlotCallerScript>();
            canvas.AddComponent<SpinGameRequestManage>();

            SpinGameManagerScript manager = canvas.AddComponent<SpinGameManagerScript>();
            manager.SpinGamesContainer = container;
            manager.SpinGamesGS_Image = Obj("SpinGamesGS_Image", canvas);
            manager.SpinGamesGS_Logo_Image = Obj("SpinGamesGS_Logo_Image", canvas);
            manager.SpinGamesGS_BGImage = Obj("SpinGamesGS_BGImage", canvas);
            // The in-game background and the header start inactive; everything under the header,
            // its three buttons, both labels showing 0 and the loyalty meter, is hidden with it,
            // while the bonus and back buttons sit on the canvas itself and stay visible.
            manager.SpinGamesGSInGameBG = Obj("SpinGamesGSInGameBG", canvas, false);
            GameObject header = manager.SpinGamesHeaderPanel = Obj("SpinGamesHeaderPanel", canvas, false);
            manager.SpinHomeBtn = Btn("SpinHomeBtn", header).gameObject;
            manager.SpinBuyChipsBtn = Btn("SpinBuyChipsBtn", header).gameObject;
            manager.SpinDemoBetBtn = Btn("SpinDemoBetBtn", header).gameObject;
            manager.SpinChipLabel = Label("SpinChipLabel", header, "0");
            manager.SpinCreditlabel = Label("SpinCreditlabel", header, "0");
            manager.SpinBonusGameBtn = Btn("SpinBonusGameBtn", canvas).gameObject;
            manager.SpinBackBtn = Btn("SpinBackBtn", canvas).gameObject;
            GameObject meter = Obj("SpinGameLoyaltyMeter", header);
            manager.SpinGameLoweIndex = Img("SpinGameLoweIndex", meter);
            manager.SpinGameUpperIndex = Img("SpinGameUpperIndex", meter);
            // The meter has the same layout as the dashboard header's: ends at x = -100 and x =
            // 100, and both credit markers copy the lower end only after it is placed.
            manager.SpinGameLoweIndex.transform.position = new Vector3(-100f, 0f, 0f);
            manager.SpinGameUpperIndex.transform.position = new Vector3(100f, 0f, 0f);
            manager.SpinGameCredit_Index = Img("SpinGameCredit_Index", meter);
            manager.SpinGameDuplicate_Credit_Index = Img("SpinGameDuplicate_Credit_Index", meter);
            manager.SpinGameCredit_Index.transform.position = manager.SpinGameLoweIndex.transform.position;
            manager.SpinGameDuplicate_Credit_Index.transform.position = manager.SpinGameLoweIndex.transform.position;
            manager.SpinGameStarAnimImage = Img("SpinGameStarAnimImage", meter, false).gameObject;
            manager.SpinGameStarAnimImage.AddComponent<StarAnimationScript>();

            canvas.AddComponent<WebViewCallerScript>();
            canvas.AddComponent<SpinGameCreditManagerScript>();
            canvas.AddComponent<SpinGamesDashBoardScript>();
        }
    }
}
