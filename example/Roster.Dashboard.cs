/*
 * DashBoard_Scene, the lobby: its manager with the normal and play panels (the game buttons), the
 * free chips button, the sound switch, the way to the classic slot menu (LoginScene.Guest) and the
 * lobby's small helpers. The balances, header, popups and managers come from 01_Loading_Scene.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        static void Dashboard()
        {
            MainCamera();
            GameObject lobby = Obj("DashboardCanvas");
            lobby.AddComponent<Canvas>();
            DashBoardManagerSc manager = lobby.AddComponent<DashBoardManagerSc>();
            manager.DashboardNormalPanel = Obj("DashboardNormalPanel", lobby);
            manager.DashboardPlayPanel = Obj("DashboardPlayPanel", lobby, false);
            manager.GetFreeChipsButton = Btn("GetFreeChipsButton", manager.DashboardNormalPanel).gameObject;
            manager.GetFreeChipsButton.GetComponent<Button>().interactable = false;
            lobby.AddComponent<LobbyPageManager>();
            lobby.AddComponent<LoginScene>();
            lobby.AddComponent<AdvertiseManagerScript>();
            Btn("SoundButton", manager.DashboardNormalPanel).gameObject.AddComponent<AudioSwitch>();
        }
    }
}
