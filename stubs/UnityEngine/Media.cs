/*
 * Stand-in for the Unity engine's components that show, sound, animate or collide: Canvas,
 * Camera, Renderer, MeshRenderer, Material users, TextMesh, AudioSource, AudioListener, Animator,
 * Animation, Collider, BoxCollider and Collider2D. They hold their values; nothing is drawn,
 * heard, animated or simulated.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Canvas : Behaviour { }

    public class Camera : Behaviour
    {
        public float aspect = 16f / 9f;

        public static Camera main
        {
            get { return (Camera)Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => !(c is null) && c.enabled); }
        }

        // No projection is simulated: screen and world coordinates coincide.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Renderer : Behaviour
    {
        Material shown;

        public Material material { get { return shown ?? (shown = new Material { name = name }); } set { shown = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public bool mute;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip oneShot) { }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> triggers = new Dictionary<string, bool>();

        public void SetTrigger(string name) { triggers[name] = true; }
    }

    public enum AnimationPlayMode { Stop = 0, Queue = 1, Mix = 2 }

    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string animation, AnimationPlayMode mode) { playing = animation; return true; }
        public void CrossFade(string animation) { playing = animation; }
        public void Stop(string name) { if (playing == name) playing = null; }
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }
}
