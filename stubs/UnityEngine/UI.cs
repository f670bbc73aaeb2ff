/*
 * Stand-in for the Unity engine's uGUI (UnityEngine.UI, and UIBehaviour from
 * UnityEngine.EventSystems): the UI components hold their values (text, sprite, fill, toggles,
 * input text, dropdown options, scroll positions); nothing is laid out or drawn.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        Image targetImage;

        // Like a Button made in the editor, the target graphic is the Image on the same object.
        public Image image
        {
            get { return targetImage ?? (targetImage = GetComponent<Image>() ?? gameObject.AddComponent<Image>()); }
            set { targetImage = value; }
        }
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public string text;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }

        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        int shown;

        // As in Unity, a new value shows its option's text in the caption.
        public int value
        {
            get { return shown; }
            set { shown = value; if (captionText != null && value >= 0 && value < options.Count) captionText.text = options[value].text; }
        }

        public void ClearOptions() { options.Clear(); value = 0; }
    }

    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        public float horizontalNormalizedPosition;
        public float verticalNormalizedPosition;
    }

    public class GridLayoutGroup : UIBehaviour { }

    public class Outline : UIBehaviour
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
    }
}
