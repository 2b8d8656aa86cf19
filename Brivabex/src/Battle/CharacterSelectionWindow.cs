/*
 * Builds a scrollable list of character widgets, tracks which one is selected, and pairs this
 * popup with a separately created character window placed beside it. Both windows report their
 * start to OnWindowStarted, and only after both have done so are the two laid out side by side and
 * given a common parent. Initialize has to run before most other members are used, since it
 * creates the character window and looks up the timer objects they rely on. StartTransform later
 * detaches the timer and slides both windows off screen together.
 */
using System;
using System.Collections.Generic;
using Brivabex.Main;
using Brivabex.Protocol.DataAdapters;
using Brivabex.UI;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.Battle {
class CharacterSelectionWindow : PopupWindow {
    //====================================================
    // serialized
    //====================================================
    [SerializeField] private CharacterWidget m_characterWidgetPrefab;

    //====================================================
    // public properties
    //====================================================
    public CharacterWindow CharacterWindow { get; private set; }
    public CharacterWidget LastSelectedCharacterWidget { get; private set; }

    //====================================================
    // public events
    //====================================================
    public event Action<CharacterWidget> OnCharacterChanged;
    public event Action OnClickStart;

    //====================================================
    // private fields
    //====================================================
    private List<CharacterWidget> m_characterWidgets;
    /// <summary>
    /// Counts start signals from this window and the character window; the layout runs only when
    /// the count reaches exactly 2, so any later signal does nothing.
    /// </summary>
    private int m_startedWindows;
    [SerializeField] private int m_spacingBetweenWindows = 10;

    private Transform m_startTimer;
    private Text m_startTimerText;

    //====================================================
    // public methods
    //====================================================
    public void Initialize(IEnumerable<ICharacter> characters, string defaultCharacterId) {
        var scroll = transform.Find("Characters");
        // Stays null if no character matches defaultCharacterId, and then the character window is
        // created with a null character and a null skill id.
        ICharacter defaultCharacter = null;
        m_characterWidgets = UIHelpers.FillScrollView(scroll, characters, (character, parent) => {
            var widget = Instantiate(m_characterWidgetPrefab);
            widget.Initialize(character.TemplateId, character.Template.Role == Protocol.Characters.CharacterRole.Cat, parent);
            if (character.TemplateId == defaultCharacterId) {
                widget.Selected = true;
                LastSelectedCharacterWidget = widget;
                defaultCharacter = character;
            }
            return widget;
        });
        UIHelpers.EnsureScrollViewPosition(scroll, widget => widget.GetComponent<CharacterWidget>().Selected);
        CharacterWindow = CharacterWindow.Create(true, defaultCharacter, defaultCharacter?.DefaultPlayerSkillTemplateId, false);
        CharacterWindow.OnStart += OnWindowStarted;

        m_startTimer = transform.Find("StartTimer");
        m_startTimerText = m_startTimer.Find("Text").GetComponent<Text>();

        foreach (var widget in m_characterWidgets) {
            widget.OnClickWidget += OnClickCharacterWidget;
        }
    }

    //====================================================
    // overridden methods
    //====================================================
    protected void Start() {
        base.Start();
        OnWindowStarted();
    }

    private void OnWindowStarted() {
        // Example: with this window 400 wide, the character window 600 wide and spacing 10,
        // totalWidth is 1010, this window's x becomes -305 and the character window's 205, leaving
        // a 10 unit gap centred on the anchor.
        if ((m_startedWindows += 1) == 2) {
            var selfRect = GetComponent<RectTransform>();
            var characterWindowRect = CharacterWindow.GetComponent<RectTransform>();

            var totalWidth = selfRect.sizeDelta.x + characterWindowRect.sizeDelta.x + m_spacingBetweenWindows;
            selfRect.anchoredPosition = new Vector2(-totalWidth / 2 + selfRect.sizeDelta.x / 2, selfRect.anchoredPosition.y);
            characterWindowRect.anchoredPosition = new Vector2(totalWidth / 2 - characterWindowRect.sizeDelta.x / 2, characterWindowRect.anchoredPosition.y);

            // Passing false keeps the anchored position just computed, now relative to the shared
            // parent.
            CharacterWindow.transform.SetParent(transform.parent, false);

            // Puts this window after the character window among the shared parent's children.
            transform.SetAsLastSibling();
        }
    }

    protected override void OnDispose() {
        foreach (var widget in m_characterWidgets) {
            widget.Dispose();
        }
        CharacterWindow.Dispose();
        base.OnDispose();
    }

    public void Event_OnClickStart() {
        OnClickStart?.Invoke();
    }

    public void StartTransform() {
        m_startTimer.SetParent(transform.parent, true);

        var rt = m_startTimer.GetComponent<RectTransform>();
        // Changing the anchors would shift the rect, so its world position is saved and restored,
        // and the tween to the parent's centre starts from where the timer was.
        var lastPos = rt.position;
        rt.anchorMin = new Vector2(0.5f, 0.5f);
        rt.anchorMax = rt.anchorMin;
        rt.position = lastPos;

        DOTween.To(() => rt.anchoredPosition, v => rt.anchoredPosition = v, Vector2.zero, 0.5f);

        {
            // The container is moved out from under this window first, because this window cannot
            // be parented to its own child; afterwards one tween on its y carries both windows
            // down by the reference height.
            var st = transform.Find("StartTransform").GetComponent<RectTransform>();
            st.SetParent(transform.parent, true);
            transform.SetParent(st, true);
            CharacterWindow.transform.SetParent(st, true);
            DOTween.To(() => st.anchoredPosition.y, y => st.anchoredPosition = new Vector2(st.anchoredPosition.x, y), -UIRoot.GetInstance().ReferenceResolution.y, 0.5f);
        }
    }

    protected override void OnClickModelBackground() {
        // nothing to do
    }

    //====================================================
    // events
    //====================================================
    private void OnClickCharacterWidget(CharacterWidget widget) {
        // A repeat click on the current widget raises nothing. The event fires while
        // LastSelectedCharacterWidget still holds the previous widget, so handlers can see both
        // the old and the new choice.
        if (LastSelectedCharacterWidget == widget) {
            return;
        }
        OnCharacterChanged?.Invoke(widget);
        widget.Selected = true;
        if (LastSelectedCharacterWidget != null) {
            LastSelectedCharacterWidget.Selected = false;
        }
        LastSelectedCharacterWidget = widget;
    }

    public int RemainingSeconds {
        set {
            // Negative values show as 0, and the timer's animation restarts only when the shown
            // text changes, so setting the same second again does not retrigger it.
            var text = (value < 0 ? 0 : value).ToString();
            if (m_startTimerText.text != text) {
                m_startTimerText.text = text;
                m_startTimer.GetComponent<DOTweenAnimation>().DORestart(false);
            }
        }
    }

    public bool StartButtonEnabled {
        set {
            transform.Find("Start").GetComponent<Button>().interactable = value;
        }
    }

}

}
