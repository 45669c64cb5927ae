// Stand-in for Unity's UI, EventSystems and TextMesh Pro (not Unity itself): components that hold
// their state and raise their events; there is no renderer, the example prints them on `show`.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        public Color color { get => m_Color; set => m_Color = value; }
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] float m_FillAmount = 1f;
        public float alphaHitTestMinimumThreshold;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    public class Selectable : MonoBehaviour { }

    public class Button : Selectable
    {
        [SerializeField] UnityEvent m_OnClick = new UnityEvent();
        public UnityEvent onClick => m_OnClick;
    }

    public class Toggle : Selectable
    {
        [SerializeField] bool m_IsOn;
        [SerializeField] UnityEvent<bool> m_OnValueChanged = new UnityEvent<bool>();
        public UnityEvent<bool> onValueChanged => m_OnValueChanged;

        /// <summary>onValueChanged fires only when the value changes.</summary>
        public bool isOn
        {
            get => m_IsOn;
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                m_OnValueChanged.Invoke(value);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        [SerializeField] float m_Value;
        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }

    public class Slider : Selectable
    {
        [SerializeField] float m_Value;
        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }

    public class InputField : Selectable
    {
        /// <summary>The field that has the keyboard focus, if any.</summary>
        internal static InputField focused;
        [SerializeField] string m_Text = "";
        [SerializeField] UnityEvent<string> m_OnValueChanged = new UnityEvent<string>();
        [SerializeField] UnityEvent<string> m_OnEndEdit = new UnityEvent<string>();
        public UnityEvent<string> onValueChanged => m_OnValueChanged;
        public UnityEvent<string> onEndEdit => m_OnEndEdit;

        /// <summary>onValueChanged fires only when the text changes.</summary>
        public string text
        {
            get => m_Text;
            set
            {
                value ??= "";
                if (m_Text == value) return;
                m_Text = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public bool isFocused => focused == this;

        /// <summary>Focuses an active field until another is focused or it is deactivated.</summary>
        public void ActivateInputField()
        {
            if (isActiveAndEnabled) focused = this;
        }

        public void DeactivateInputField()
        {
            if (focused == this) focused = null;
        }

        /// <summary>The example's `input` command: the field is focused, takes the text, and
        /// ends the edit, which leaves no field focused.</summary>
        public void EnterText(string value)
        {
            ActivateInputField();
            text = value;
            DeactivateInputField();
            m_OnEndEdit.Invoke(m_Text);
        }

        /// <summary>The characters typed this frame go to the focused field.</summary>
        internal static void ReceiveTyping(string characters)
        {
            if (characters.Length > 0 && focused) focused.text += characters;
        }

        void OnDisable() => DeactivateInputField();
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }

        void OnEnable() => current = this;

        /// <summary>Selecting an object sends OnSelect to its ISelectHandler components.</summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            if (currentSelectedGameObject == selected) return;
            currentSelectedGameObject = selected;
            if (selected == null) return;
            var data = new BaseEventData(this);
            foreach (var handler in selected.GetComponents<ISelectHandler>())
            {
                try { handler.OnSelect(data); }
                catch (Exception e) { Engine.LogException(e); }
            }
        }
    }
}

namespace TMPro
{
    using UnityEngine;
    using UnityEngine.UI;

    public class TMP_Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_Dropdown : Selectable
    {
        [SerializeField] int m_Value;
        [SerializeField] UnityEvent<int> m_OnValueChanged = new UnityEvent<int>();
        public UnityEvent<int> onValueChanged => m_OnValueChanged;

        public int value
        {
            get => m_Value;
            set
            {
                if (m_Value == value) return;
                m_Value = value;
                m_OnValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only the namespace is used (a using directive); there is one scene a run.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    /// <summary>Only the namespace is used (a using directive).</summary>
    public class Leaderboard { }
}

namespace UnityEngine.Assertions
{
    /// <summary>Only the namespace is used (a using directive).</summary>
    public static class Assert { }
}
