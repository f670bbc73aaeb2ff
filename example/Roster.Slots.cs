/*
 * The two games whose play the first commit does not hold, as far as the lobby scripts reach them:
 * 02_Slots_Game_Scene, the single-line slot (its machine's balance and block collider, its loyalty
 * credit, its session report, its back button), and t1classic, the video poker (its game holder
 * and balance label, its loyalty credit, its session report).
 */
using UnityEngine;

namespace Example
{
    public static partial class Roster
    {
        static void StraitSlot()
        {
            MainCamera();
            GameObject machine = Obj("SlotMachine");
            machine.AddComponent<Slot_Machine_System>();
            machine.AddComponent<StraitSlotCreditCalculationScript>();
            machine.AddComponent<StraitSlotGameDetailsApiCallScript>();
            machine.AddComponent<SlotGameSceneManager>();
        }

        static void Classic()
        {
            MainCamera();
            GameObject game = Obj("MainGame");
            game.AddComponent<MainGame>();
            game.AddComponent<CreditLabel>();
            game.AddComponent<AcesGameDetailsApiCallScript>();
            game.AddComponent<PokerCreditCalculationScript>();
        }
    }
}
