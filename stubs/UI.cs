// Stand-in for Unity's UI package, written for this project from what its scripts call.
// It is not Unity and holds no Unity code: Text, Image, Button, Slider, InputField, UnityAction.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.SocialPlatforms
{
    // Only the namespace is used by the game's scripts.
    internal static class NamespacePlaceholder { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        Sprite overrideValue;
        float fill = 1f;

        public Sprite sprite { get; set; }
        // Reads back the sprite shown: the override when set, else the sprite.
        public Sprite overrideSprite
        {
            get { return overrideValue != null ? overrideValue : sprite; }
            set { overrideValue = value; }
        }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        // Held in 0..1.
        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
    }

    public class Button : Behaviour
    {
        Image imageValue;

        // The Image on the same object, added if missing.
        public Image image
        {
            get
            {
                if (imageValue == null) imageValue = gameObject.GetComponent<Image>() ?? gameObject.AddComponent<Image>();
                return imageValue;
            }
        }
        public bool interactable { get; set; } = true;
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            UnityAction listeners;
            public void AddListener(UnityAction call) { listeners += call; }
            public void Invoke() { listeners?.Invoke(); }
        }
    }

    public class Slider : Behaviour
    {
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
