// Part of the engine stand-in: UnityEngine.Events (UnityEvent, UnityAction), the canvas components and UnityEngine.UI.
// UI components hold their values and raise their events; nothing is drawn or laid out.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>A call set in the editor (a prefab's wiring): a public method of a component, by name, with an
    /// optional fixed argument (text converted to the method's parameter type).</summary>
    public sealed class PersistentCall
    {
        public readonly Object target;
        public readonly string method, argument;
        public PersistentCall(Object target, string method, string argument) { this.target = target; this.method = method; this.argument = argument; }

        /// <summary>Calls the method on a live target: with the fixed argument, else with the event's own arguments when
        /// it takes them, else with none.</summary>
        internal void Invoke(object[] args)
        {
            if (!target) return;
            foreach (System.Reflection.MethodInfo m in target.GetType().GetMethods())
            {
                if (m.Name != method) continue;
                System.Reflection.ParameterInfo[] ps = m.GetParameters();
                if (argument != null && ps.Length == 1)
                {
                    Type t = ps[0].ParameterType;
                    m.Invoke(target, new object[] { t.IsEnum ? Enum.Parse(t, argument) : Convert.ChangeType(argument, t, System.Globalization.CultureInfo.InvariantCulture) });
                }
                else if (argument == null && ps.Length == args.Length) m.Invoke(target, args);
                else if (argument == null && ps.Length == 0) m.Invoke(target, null);
                else continue;
                return;
            }
            Debug.LogError("Persistent call " + target.GetType().Name + "." + method + " not found.");
        }
    }

    /// <summary>Listeners added in code, and the editor-set calls of a prefab, which run first, as in the engine.</summary>
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> m_calls = new List<Delegate>();
        internal readonly List<PersistentCall> m_persistent = new List<PersistentCall>();
        internal void AddPersistent(PersistentCall call) { m_persistent.Add(call); }
        internal void Add(Delegate d) { if (d != null) m_calls.Add(d); }
        internal void Remove(Delegate d) { m_calls.RemoveAll(c => c.Equals(d)); }
        internal void InvokePersistent(params object[] args)
        {
            foreach (PersistentCall c in m_persistent.ToArray())
            {
                try { c.Invoke(args); }
                catch (System.Reflection.TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw(); }
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        /// <summary>Calls the editor-set calls, then the listeners in the order added (a snapshot: changes during the call
        /// apply next time).</summary>
        public void Invoke() { InvokePersistent(); foreach (Delegate d in m_calls.ToArray()) ((UnityAction)d)(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { InvokePersistent(arg0); foreach (Delegate d in m_calls.ToArray()) ((UnityAction<T0>)d)(arg0); }
    }
}

namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class CanvasRenderer : Component { }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform)), RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : MonoBehaviour
    {
        Color m_color = Color.white;
        public virtual Color color { get { return m_color; } set { m_color = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string m_text = "";
        public virtual string text { get { return m_text; } set { m_text = value ?? ""; } }
        public Font font { get; set; }
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        /// <summary>Sizes the RectTransform to the sprite's pixel size.</summary>
        public override void SetNativeSize()
        {
            if (sprite != null && rectTransform != null) rectTransform.sizeDelta = sprite.rect.size;
        }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
    }

    public class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
    }

    public class Toggle : Selectable
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();
        /// <summary>onValueChanged fires when the value changes.</summary>
        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        float m_MinValue, m_MaxValue = 1f, m_Value;
        bool m_WholeNumbers;
        SliderEvent m_OnValueChanged = new SliderEvent();
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        /// <summary>Changing min, max or wholeNumbers re-clamps the value (raising onValueChanged if it moves).</summary>
        public float minValue { get { return m_MinValue; } set { if (m_MinValue == value) return; m_MinValue = value; Set(m_Value); } }
        public float maxValue { get { return m_MaxValue; } set { if (m_MaxValue == value) return; m_MaxValue = value; Set(m_Value); } }
        public bool wholeNumbers { get { return m_WholeNumbers; } set { if (m_WholeNumbers == value) return; m_WholeNumbers = value; Set(m_Value); } }
        /// <summary>Clamped to [minValue, maxValue] (rounded with wholeNumbers) at assignment; onValueChanged fires only
        /// when the stored value changes.</summary>
        public float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value); } }
        void Set(float input)
        {
            float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            m_OnValueChanged.Invoke(v);
        }
    }

    public class InputField : Selectable
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        string m_Text = "";
        OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        SubmitEvent m_OnEndEdit = new SubmitEvent();

        public Text textComponent { get; set; }
        /// <summary>0 = no limit; applies to text set afterwards.</summary>
        public int characterLimit { get; set; }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        /// <summary>The pre-5.3 name of onValueChanged (the same event).</summary>
        public OnChangeEvent onValueChange { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

        /// <summary>Cut to characterLimit; when it changes the label (textComponent) shows it and onValueChanged fires.
        /// onEndEdit is not raised by setting text.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (m_Text == v) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        /// <summary>A held value (0 = bottom, 1 = top); no content is moved.</summary>
        public float verticalNormalizedPosition { get; set; }
    }

    public class LayoutElement : MonoBehaviour
    {
        public bool ignoreLayout { get; set; }
        public float preferredWidth { get; set; } = -1f;
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : MonoBehaviour { }

    public class HorizontalLayoutGroup : LayoutGroup { }
    public class VerticalLayoutGroup : LayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { }
}
