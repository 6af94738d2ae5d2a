// Stand-in for Unity's UI package (UnityEngine.UI): the widgets the scripts read and set, as plain state.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1;
        // Unity clamps the fill to 0..1.
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image;
    }

    /// <summary>
    /// Button here has no onClick event, unlike Unity's Button.
    /// </summary>
    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        /// <summary>
        /// Setting isOn here is a plain field write that fires no onValueChanged, unlike Unity,
        /// whose isOn setter notifies listeners.
        /// </summary>
        public bool isOn;
    }

    public class Slider : Selectable
    {
        private float current, min, max = 1;
        // as in Unity, a new range clamps the value into it
        public float minValue { get { return min; } set { min = value; current = Mathf.Clamp(current, min, max); } }
        public float maxValue { get { return max; } set { max = value; current = Mathf.Clamp(current, min, max); } }
        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text = "";
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        private int current;
        public int value
        {
            get { return current; }
            set
            {
                current = options.Count == 0 ? 0 : Mathf.Clamp(value, 0, options.Count - 1);
                if (captionText != null && options.Count > 0) captionText.text = options[current].text;
            }
        }
    }

    public class InputField : Selectable
    {
        public Text textComponent;
        private string current = "";
        public string text
        {
            get { return current; }
            set { current = value ?? ""; if (textComponent != null) textComponent.text = current; }
        }
    }
}
