// Stand-in for the Unity engine (not in the repository): UI controls. There is no pointer here:
// the host sets a control's value (Toggle.isOn, InputField.text, Slider.value) and calls the
// handler the prefab's control would call.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;

        protected enum SelectionState
        {
            Normal,
            Highlighted,
            Pressed,
            Selected,
            Disabled
        }

        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable == value) return;
                m_Interactable = value;
                if (isActiveAndEnabled) DoStateTransition(currentSelectionState, false);
            }
        }

        protected SelectionState currentSelectionState { get { return m_Interactable ? SelectionState.Normal : SelectionState.Disabled; } }

        protected override void OnEnable()
        {
            base.OnEnable();
            DoStateTransition(currentSelectionState, true);
        }

        /// <summary>
        /// This body is empty in this stub, so no colour tint, sprite swap or animation is applied
        /// as in Unity's Selectable, and the state that reaches it is only Normal or Disabled.
        /// </summary>
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
        }
    }

    public class Button : Selectable
    {
    }

    public class Toggle : Selectable
    {
        [SerializeField] bool m_IsOn = true;

        /// <summary>
        /// Setting isOn here only stores the value, whereas Unity's Toggle also raises
        /// onValueChanged and updates its graphic and toggle group.
        /// </summary>
        public bool isOn { get { return m_IsOn; } set { m_IsOn = value; } }
    }

    public class InputField : Selectable
    {
        [SerializeField] string m_Text = "";

        public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
    }

    public class Slider : Selectable
    {
        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] float m_Value;

        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, m_MinValue, m_MaxValue); } }
    }

    public class ScrollRect : UIBehaviour
    {
        [SerializeField] float m_VerticalNormalizedPosition = 1f;

        public float verticalNormalizedPosition { get { return m_VerticalNormalizedPosition; } set { m_VerticalNormalizedPosition = Mathf.Clamp01(value); } }
    }

    public class LayoutElement : UIBehaviour
    {
        [SerializeField] float m_PreferredHeight = -1f;

        public float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public void SetLayoutHorizontal()
        {
        }
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField] RectOffset m_Padding = new RectOffset();

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
    }

    public class VerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] float m_Spacing;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
    }

    public class CanvasScaler : UIBehaviour
    {
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
    }
}
