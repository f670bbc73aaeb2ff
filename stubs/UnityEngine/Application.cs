/*
 * Stand-in for the Unity engine's Application: the old level loading calls (a level's index is the
 * order in which its name was first loaded), OpenURL and Quit recorded for the driver, and the
 * platform, which is Android.
 */
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static int loadedLevel { get { return Engine.sceneNames.IndexOf(Engine.activeScene); } }

        public static string loadedLevelName { get { return Engine.activeScene; } }

        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }

        public static void LoadLevel(int index) { SceneManager.LoadScene(Engine.sceneNames[index]); }

        public static void OpenURL(string url)
        {
            Engine.OpenedURLs.Add(url);
            Console.WriteLine("OpenURL: " + url);
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
            Console.WriteLine("Application.Quit");
        }
    }
}
