/*
 * The scene rosters: for each scene name the scripts load, the objects that scene holds, their
 * scripts and the Inspector values the game needs, as plain data in code (one file a scene).
 * Fields left unset here are filled by the engine as Unity deserializes a scene (placeholders
 * named after the field). The engine calls Build while it loads a scene.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Roster
    {
        public static void Build(string scene)
        {
            switch (scene)
            {
                case "01_Loading_Scene": Loading(); break;
                case "DashBoard_Scene": Dashboard(); break;
                case "NewblackJackScene": BlackJack(); break;
                case "Game Play": GamePlay(); break;
                case "CasinoBonusGame": CasinoBonus(); break;
                case "EgyptBonusGame": EgyptBonus(); break;
                case "Main Menu": MainMenu(); break;
                case "SpinGames_Scene": SpinGames(); break;
                case "MerchStoreDesign": MerchStore(); break;
                case "02_Slots_Game_Scene": StraitSlot(); break;
                case "t1classic": Classic(); break;
                default: Debug.Log("Scene '" + scene + "' is not in the build"); break;
            }
        }

        // An object under parent (a scene root when parent is null).
        static GameObject Obj(string name, GameObject parent = null, bool active = true)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            if (!active) go.SetActive(false);
            return go;
        }

        // An object holding the component T.
        static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
        {
            return Obj(name, parent, active).AddComponent<T>();
        }

        static Image Img(string name, GameObject parent, bool active = true)
        {
            return Add<Image>(name, parent, active);
        }

        static Text Label(string name, GameObject parent, string text = "", bool active = true)
        {
            Text label = Add<Text>(name, parent, active);
            label.text = text;
            return label;
        }

        // A UI button: its image and its Button.
        static Button Btn(string name, GameObject parent, bool active = true)
        {
            Image image = Img(name, parent, active);
            Button button = image.gameObject.AddComponent<Button>();
            button.image = image;
            return button;
        }

        // The scene's main camera (Camera.main).
        static void MainCamera()
        {
            GameObject camera = Obj("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
        }

        // Blank art standing in for the game's textures and sprites.
        static Texture2D Tex(string name)
        {
            Texture2D texture = new Texture2D(4, 4);
            texture.name = name;
            return texture;
        }

        static Sprite Art(string name)
        {
            Sprite sprite = Sprite.Create(Tex(name), new Rect(0, 0, 4, 4), Vector2.zero);
            sprite.name = name;
            return sprite;
        }
    }
}
