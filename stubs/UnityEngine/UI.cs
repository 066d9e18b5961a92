// Stand-in for Unity's UI (UnityEngine.UI, .Events, .EventSystems): the widgets are plain holders of their values.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Widgets only store their values, and events call their listeners in the order they were
    /// added.
    /// </summary>
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0)
        {
            foreach (var l in listeners.ToArray()) l(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class Slider : Behaviour
    {
        public float value;
        public float maxValue = 1;
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition;
    }

    public class Dropdown : Behaviour
    {
        public class OptionData
        {
            public string text;
            public Sprite image;
        }

        public class DropdownEvent : Events.UnityEvent<int>
        {
        }

        private int selected;
        public List<OptionData> options = new List<OptionData>();
        public Image captionImage;
        public DropdownEvent onValueChanged = new DropdownEvent();

        public int value
        {
            get => selected;
            // Unlike Unity, the new value is not clamped to the range of the options, and the
            // caption is not refreshed.
            set
            {
                if (value == selected) return;
                selected = value;
                onValueChanged.Invoke(value);
            }
        }

        public void ClearOptions() => options.Clear();
    }
}
