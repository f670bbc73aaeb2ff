/*
 * Game Play, the multi-line slot: 5 reels of 3 symbol cells, 20 paylines, the symbol sets and pay
 * tables of the four winning probabilities and the three RTP steering tables, the win popups,
 * free spin banner and pick-a-card bonus round (prefabs), the side menus and the settings UI.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.MiniGames;

namespace Example
{
    public static partial class Roster
    {
        // The row (0 top, 1 middle, 2 bottom) each payline crosses on reels 1 to 5.
        static readonly int[][] Paylines =
        {
            new[] { 1, 1, 1, 1, 1 }, new[] { 0, 0, 0, 0, 0 }, new[] { 2, 2, 2, 2, 2 }, new[] { 0, 1, 2, 1, 0 },
            new[] { 2, 1, 0, 1, 2 }, new[] { 0, 0, 1, 2, 2 }, new[] { 2, 2, 1, 0, 0 }, new[] { 1, 0, 0, 0, 1 },
            new[] { 1, 2, 2, 2, 1 }, new[] { 0, 1, 1, 1, 0 }, new[] { 2, 1, 1, 1, 2 }, new[] { 1, 0, 1, 2, 1 },
            new[] { 1, 2, 1, 0, 1 }, new[] { 0, 1, 0, 1, 0 }, new[] { 2, 1, 2, 1, 2 }, new[] { 1, 1, 0, 1, 1 },
            new[] { 1, 1, 2, 1, 1 }, new[] { 0, 2, 0, 2, 0 }, new[] { 2, 0, 2, 0, 2 }, new[] { 0, 2, 2, 2, 0 },
        };

        // Line multipliers of symbol 0 (wild) to 10 for five, four and three of a kind.
        static readonly int[] Pays5 = { 500, 250, 150, 100, 75, 50, 40, 30, 25, 20, 15 };
        static readonly int[] Pays4 = { 100, 50, 40, 30, 20, 15, 12, 10, 8, 6, 5 };
        static readonly int[] Pays3 = { 25, 15, 10, 8, 6, 5, 4, 3, 3, 2, 2 };

        static void GamePlay()
        {
            MainCamera();
            GameObject machine = Obj("SlotMachine");
            SlotManager slot = machine.AddComponent<SlotManager>();
            slot.betPerLineAmount = 50;
            slot.noOfLinesSelected = Paylines.Length;
            slot.noOfAutoSpin = 10;
            machine.AddComponent<GUIManager>();
            SoundFx(machine);
            GameOperations operations = machine.AddComponent<GameOperations>();
            GameEffects effects = machine.AddComponent<GameEffects>();
            LineManager lines = machine.AddComponent<LineManager>();
            ColumnManager columns = machine.AddComponent<ColumnManager>();
            LineColors colors = machine.AddComponent<LineColors>();
            machine.AddComponent<LineAnimationScript>().highlightBoxPrefab = Engine.Prefab("HighlightBox");
            machine.AddComponent<MS_Credit>();
            machine.AddComponent<MultiSlotGameDetailsApiCallScript>();
            machine.AddComponent<TutorialScriptGamePlay>();
            machine.AddComponent<AssetDownloader>().url = "https://www.casino-app.example/assetbundles/android/multilineslot";

            // Symbol 0 is the wild, 1 the scatter, 2 the bonus; the others are normal.
            columns.slotItemTypes = new[] { SlotItemType.Wild, SlotItemType.Scatter, SlotItemType.Bonus };
            columns.slotItems = new SlotItem[15];
            for (int c = 0; c < 5; c++)
            {
                GameObject reel = Obj("Reel" + (c + 1), machine);
                for (int r = 0; r < 3; r++)
                {
                    SlotItem cell = Add<SlotItem>("SlotItem" + (r + 1), reel);
                    cell.gameObject.AddComponent<MeshRenderer>();
                    cell.transform.localPosition = new Vector3(c, 1 - r, 0f);
                    columns.slotItems[c * 3 + r] = cell;
                }
            }
            SlotItemsTexturesContainerSc textures = machine.AddComponent<SlotItemsTexturesContainerSc>();
            textures.slotItemTexturesSetLow = Symbols("Low", 11);
            textures.slotItemTexturesSetMedium = Symbols("Medium", 10);
            textures.slotItemTexturesSetHigh = Symbols("High", 9);
            textures.slotItemTexturesSetVeryHigh = Symbols("VeryHigh", 8);
            textures.slotItemTexturesSetRTP_High = Symbols("RTP_High", 5);
            textures.slotItemTexturesSetRTP_Medium = Symbols("RTP_Medium", 5);
            textures.slotItemTexturesSetRTP_Low = Symbols("RTP_Low", 5);

            // Each payline: its line graphic (segments tinted with the line's colour) and rows.
            lines.lineItemScripts = new LineItem[Paylines.Length];
            colors.lineColors = new Color[Paylines.Length];
            GameObject paylines = Obj("Paylines", machine);
            for (int i = 0; i < Paylines.Length; i++)
            {
                LineItem line = Add<LineItem>("Line" + (i + 1), paylines);
                line.rows = Paylines[i];
                line.lineGfx = Obj("LineGfx", line.gameObject, false);
                for (int s = 1; s <= 4; s++) Obj("Segment" + s, line.lineGfx).AddComponent<MeshRenderer>();
                lines.lineItemScripts[i] = line;
                colors.lineColors[i] = new Color((i * 7 % 10) / 10f, (i * 3 % 10) / 10f, (i * 9 % 10) / 10f);
            }

            MultilinePayTableLow low = machine.AddComponent<MultilinePayTableLow>();
            low.item1 = Pays(0); low.item2 = Pays(1); low.item3 = Pays(2); low.item4 = Pays(3); low.item5 = Pays(4); low.item6 = Pays(5);
            low.item7 = Pays(6); low.item8 = Pays(7); low.item9 = Pays(8); low.item10 = Pays(9); low.item11 = Pays(10);
            low.autoSpinActive = FreeSpins(15, 10, 5);
            MultilinePayTableMedium medium = machine.AddComponent<MultilinePayTableMedium>();
            medium.item1 = Pays(0); medium.item2 = Pays(1); medium.item3 = Pays(2); medium.item4 = Pays(3); medium.item5 = Pays(4);
            medium.item6 = Pays(5); medium.item7 = Pays(6); medium.item8 = Pays(7); medium.item9 = Pays(8); medium.item10 = Pays(9);
            medium.autoSpinActive = FreeSpins(20, 12, 8);
            MultilinePayTableHigh high = machine.AddComponent<MultilinePayTableHigh>();
            high.item1 = Pays(0); high.item2 = Pays(1); high.item3 = Pays(2); high.item4 = Pays(3); high.item5 = Pays(4);
            high.item6 = Pays(5); high.item7 = Pays(6); high.item8 = Pays(7); high.item9 = Pays(8);
            high.autoSpinActive = FreeSpins(25, 15, 10);
            MultilinePayTableVeryHigh veryHigh = machine.AddComponent<MultilinePayTableVeryHigh>();
            veryHigh.item1 = Pays(0); veryHigh.item2 = Pays(1); veryHigh.item3 = Pays(2); veryHigh.item4 = Pays(3);
            veryHigh.item5 = Pays(4); veryHigh.item6 = Pays(5); veryHigh.item7 = Pays(6); veryHigh.item8 = Pays(7);
            veryHigh.autoSpinActive = FreeSpins(30, 20, 12);
            // The RTP tables: five symbols each, paying 20, 10 or 5 for five of a kind.
            MultiLinePayTableRTP_High rtpHigh = machine.AddComponent<MultiLinePayTableRTP_High>();
            rtpHigh.item1 = rtpHigh.item2 = rtpHigh.item3 = rtpHigh.item4 = rtpHigh.item5 = Pays(20, 8, 3);
            MultiLinePayTableRTP_Medium rtpMedium = machine.AddComponent<MultiLinePayTableRTP_Medium>();
            rtpMedium.item1 = rtpMedium.item2 = rtpMedium.item3 = rtpMedium.item4 = rtpMedium.item5 = Pays(10, 5, 2);
            MultiLinePayTableRTP_Low rtpLow = machine.AddComponent<MultiLinePayTableRTP_Low>();
            rtpLow.item1 = rtpLow.item2 = rtpLow.item3 = rtpLow.item4 = rtpLow.item5 = Pays(5, 2, 1);

            // The win popups (tagged PopUp, which SlotManager waits for); the multiplier ones pop
            // in and go by themselves, the others when their blast animation ends.
            effects.coinImagePrefab = Engine.Prefab("CoinImage");
            effects.bigWinPrefeb = WinPopUp("BigWin");
            effects.superbigWinPrefeb = WinPopUp("SuperBigWin");
            effects.jeckPotPrefeb = WinPopUp("JackPot");
            effects.freeSpinPopupPrefeb = WinPopUp("FreeSpinPopup");
            effects.bonusPopupPrefeb = WinPopUp("BonusPopup");
            effects.spacialWinEffectPrefeb = WinPopUp("SpacialWin");
            effects._2XPopupPrefeb = MultiplierPopUp("2XPopup");
            effects._3XPopupPrefeb = MultiplierPopUp("3XPopup");
            effects._4XPopupPrefeb = MultiplierPopUp("4XPopup");
            effects._5XPopupPrefeb = MultiplierPopUp("5XPopup");
            Obj("EgyptBonusHolder");

            // The free spin banner counts the spins left on its "No Of Spin" text.
            operations.freeSpinIndicationPrefeb = Engine.Prefab("FreeSpinIndication");
            operations.freeSpinIndicationPrefeb.AddComponent<FreeSpinIndicationScript>();
            Add<TextMesh>("No Of Spin", operations.freeSpinIndicationPrefeb);
            // The pick-a-card bonus round: each card multiplies the win by its reward's multiplier.
            operations.bonusRoundPrefeb = Engine.Prefab("BonusRound");
            TersureScript cardsRound = operations.bonusRoundPrefeb.AddComponent<TersureScript>();
            cardsRound._Game = operations.bonusRoundPrefeb.AddComponent<MiniGame>();
            cardsRound._Game.mRewards.AddRange(Rewards(0, 2, 3, 5, 10));
            cardsRound._Game.OnReward = cardsRound.CollectReward;
            // The wheel bonus round: where the wheel stops picks the multiplier.
            WheelTeasure wheelRound = Add<WheelTeasure>("WheelBonusRound", machine, false);
            wheelRound._Game = wheelRound.gameObject.AddComponent<MiniGame>();
            wheelRound._Game.mRewards.AddRange(Rewards(0, 2, 3, 4, 5, 10));
            wheelRound._Game.OnRewardIndex = wheelRound.CollectReward;

            GameObject ui = Obj("GamePlayCanvas");
            ui.AddComponent<Canvas>();
            Multislot_Bottom_Canvas_Script menus = ui.AddComponent<Multislot_Bottom_Canvas_Script>();
            menus.LeftSideMenuPanel = Obj("LeftSideMenuPanel", ui);
            menus.RightSideMenuPanel = Obj("RightSideMenuPanel", ui);
            menus.LeftExpandBtn = Btn("LeftExpandBtn", ui);
            menus.RightExpandBtn = Btn("RightExpandBtn", ui);
            SettingsUI(ui);

            // The pay table shows as the game opens; closing it shows the tutorial.
            PayTablePopupScript payTable = Add<PayTablePopupScript>("PayTablePopup");
            payTable.payTableInfo = new[] { Obj("PayTablePage1", payTable.gameObject), Obj("PayTablePage2", payTable.gameObject, false), Obj("PayTablePage3", payTable.gameObject, false) };
            payTable.NextUiButtonGo = MouseButton("NextButton", payTable.gameObject, payTable, "NextButtonClicked");
            payTable.PreviousUiButtonGo = MouseButton("PreviousButton", payTable.gameObject, payTable, "PreviousButtonClicked");
            MouseButton("CloseButton", payTable.gameObject, payTable, "CloseButtonClicked");
        }

        // The symbol textures of one set.
        static Texture2D[] Symbols(string set, int count)
        {
            Texture2D[] symbols = new Texture2D[count];
            for (int i = 0; i < count; i++) symbols[i] = Tex(set + "_Symbol" + i);
            return symbols;
        }

        // A pay table row set: (matches, multiplier) for five down to one match.
        static Vector2[] Pays(int five, int four, int three)
        {
            return new[] { new Vector2(5, five), new Vector2(4, four), new Vector2(3, three), new Vector2(2, 0), new Vector2(1, 0) };
        }

        static Vector2[] Pays(int symbol)
        {
            return Pays(Pays5[symbol], Pays4[symbol], Pays3[symbol]);
        }

        // Free spins for five, four and three scatters.
        static Vector2[] FreeSpins(int five, int four, int three)
        {
            return new[] { new Vector2(5, five), new Vector2(4, four), new Vector2(3, three) };
        }

        static MiniGame_Reward[] Rewards(params int[] multipliers)
        {
            MiniGame_Reward[] rewards = new MiniGame_Reward[multipliers.Length];
            for (int i = 0; i < multipliers.Length; i++) rewards[i] = new MiniGame_Reward { multiPlexer = multipliers[i] };
            return rewards;
        }

        // A win popup: its blast animation's last event hides it.
        static GameObject WinPopUp(string name)
        {
            GameObject popUp = Engine.Prefab(name);
            popUp.tag = "PopUp";
            popUp.AddComponent<BlastAnimationStop>();
            return popUp;
        }

        static GameObject MultiplierPopUp(string name)
        {
            GameObject popUp = Engine.Prefab(name);
            popUp.tag = "PopUp";
            popUp.AddComponent<NXWinMultiPlyerScript>().multiPlyerGo = Obj("MultiplierText", popUp, false);
            return popUp;
        }

        // The classic slot kit's sound effects (Game Play, Main Menu and the bonus games).
        static void SoundFx(GameObject holder)
        {
            holder.AddComponent<SoundFxManager>();
        }

        // The classic slot kit's settings and reward overlays, with the objects they look up by
        // name: the rank manager and the background music.
        static void SettingsUI(GameObject canvas)
        {
            canvas.AddComponent<ReskinUI>();
            Obj("RankManager", canvas);
            Add<AudioSource>("BackgroundMusic", canvas);
        }
    }
}
