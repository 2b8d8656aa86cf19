/*
 * A popup showing one character: its name, an optional description, a model view drawn into the
 * "Image" RawImage, its character skill and a scrollable list of player skills. Create loads the
 * prefab, runs Initilize, and calls Reset when a character is given; Reset can be called again
 * later to rebuild every skill widget for another character. In selection mode, clicks on skill
 * widgets go through OnClickSkillWidget, which moves the player-skill selection and raises
 * OnPlayerSkillChanged.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Dvm;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.App;
using Brivabex.Bundles;
using Brivabex.Protocol;
using Brivabex.Protocol.DataAdapters;
using Brivabex.Protocol.Characters;
using Brivabex.UI;

namespace Brivabex.Main
{
    class CharacterWindow : PopupWindow
    {
        public event Action OnStart;
        public event Action<SkillWidget> OnClickCharacterSkill;
        public event Action<SkillWidget> OnClickPlayerSkill;
        public event Action<SkillWidget> OnPlayerSkillChanged;

        public string CharacterId { get; private set; }
        public SkillWidget LastSelectedPlayerSkillWidget { get; private set; }

        [SerializeField]
        private SkillWidget m_skillWidgetPrefab;

        [SerializeField]
        private CharacterModelView m_characterModelViewPrefab;

        /// <summary>
        /// Only set when Initilize receives true; Reset reads it to decide whether click handlers
        /// are attached.
        /// </summary>
        private bool m_selectionMode;
    
        private CharacterModelView m_characterModelView;
        private SkillWidget m_characterSkillWidget;
        private List<SkillWidget> m_playerSkillWidgets;


        /// <summary>
        /// defaultCharacterSkillId is compared with the player skill ids, not the character skill.
        /// With a null character the window has no skill widgets until Reset is called.
        /// </summary>
        public static CharacterWindow Create(bool selectionMode, ICharacter character, string defaultCharacterSkillId, bool showDescription)
        {
            var window = Window.Load<CharacterWindow>("Prefabs/UI/CharacterWindow.prefab");
            window.Initilize(selectionMode);

            if (character != null)
                window.Reset(character, defaultCharacterSkillId, showDescription);

            return window;
        }

        private void Initilize(bool selectionMode)
        {
            // Outside selection mode the prefab's own ModelBackground and close button settings
            // are left unchanged.
            if (selectionMode)
            {
                m_selectionMode = selectionMode;
                ModelBackground = ModelBackground.None;
                WithCloseButton = false;
            }

            // One model view is created per window and reused by every Reset; OnDispose releases
            // it.
            m_characterModelView = Instantiate(m_characterModelViewPrefab);
            m_characterModelView.Initialize(transform.Find("Image").GetComponent<RawImage>());
        }

        /// <summary>
        /// Unity calls Start after Create has returned, so handlers subscribed right after Create
        /// still receive OnStart.
        /// </summary>
        protected void Start()
        {
            base.Start();

            if (OnStart != null)
                OnStart();
        }

        override protected void OnDispose()
        {
            DisposeSkillWidgets();
            DisposableObject.SafeDispose(ref m_characterModelView);
            base.OnDispose();
        }

        /// <summary>
        /// Called at the top of Reset and on dispose, so repeated Resets do not pile up widgets.
        /// Each player widget is removed by destroying its parent object rather than the widget
        /// itself. That object is also deactivated because Destroy only takes effect at the end of
        /// the frame, so this hides it at once.
        /// </summary>
        private void DisposeSkillWidgets()
        {
            if (m_characterSkillWidget != null)
            {
                m_characterSkillWidget.Dispose();
                m_characterSkillWidget = null;
            }

            if (m_playerSkillWidgets != null)
            {
                foreach (var s in m_playerSkillWidgets)
                {
                    var go = s.transform.parent.gameObject;
                    Destroy(go);
                    go.SetActive(false);
                }
                m_playerSkillWidgets = null;
            }
        }

        public void Reset(ICharacter character, string defaultCharacterSkillId, bool showDescription)
        {
            DisposeSkillWidgets();

            CharacterId = character.TemplateId;

            // With a description the "Name" text is filled, otherwise "LargeName"; the text that
            // is not chosen is left as it was.
            var nameText = showDescription ? transform.Find("Name").GetComponent<Text>() : transform.Find("LargeName").GetComponent<Text>();
            nameText.text = AppRuntime.StringTable["Character.Name:{0}".Fmt(character.TemplateId)];

            var descriptionObj = transform.Find("Description").gameObject;
            descriptionObj.SetActive(showDescription);

            if (showDescription)
                descriptionObj.GetComponent<Text>().text = AppRuntime.StringTable["Character.Description:{0}".Fmt(character.TemplateId)];


            // The character's own skill id comes from its template in DataConfig, not from the
            // ICharacter.
            var charTemplate = DataConfig.Characters.FindElement(character.TemplateId);

            m_characterSkillWidget = Instantiate(m_skillWidgetPrefab);
            m_characterSkillWidget.Initialize(charTemplate.SkillTemplateId, false, null, transform.Find("CharacterSkill"));

            var playerSkillList = transform.Find("PlayerSkills");
            // Cleared before refilling so a widget from an earlier Reset is not kept; it stays
            // null if no player skill id equals defaultCharacterSkillId.
            LastSelectedPlayerSkillWidget = null;
            m_playerSkillWidgets = playerSkillList.FillScrollView(character.PlayerSkillTemplateIds, (skillId, parent) =>
            {
                var w = Instantiate(m_skillWidgetPrefab);
                w.Initialize(skillId, false, null, parent);

                if (skillId == defaultCharacterSkillId)
                {
                    w.Selected = true;
                    LastSelectedPlayerSkillWidget = w;
                }

                return w;
            });

            // Passed a test that picks out the selected skill widget, so the scroll position is
            // based on the default skill chosen above.
            playerSkillList.EnsureScrollViewPosition(widget => widget.GetComponent<SkillWidget>().Selected);

            m_characterModelView.Reset(character);


            // In selection mode the character skill is always shown as selected. Handlers go only
            // on the widgets just created, because the old ones were removed at the top of Reset.
            if (m_selectionMode)
            {
                m_characterSkillWidget.Selected = true;
                m_characterSkillWidget.OnClickWidget += OnClickSkillWidget;

                foreach (var w in m_playerSkillWidgets)
                    w.OnClickWidget += OnClickSkillWidget;
            }
        }

        /// <summary>
        /// A click on the character skill only raises OnClickCharacterSkill. For a player skill,
        /// OnClickPlayerSkill fires on every click. In selection mode OnPlayerSkillChanged is
        /// raised before the flags move, so listeners still see the old widget in
        /// LastSelectedPlayerSkillWidget. Example: with A selected, clicking B raises
        /// OnPlayerSkillChanged(B), selects B and deselects A; clicking B again raises only
        /// OnClickPlayerSkill.
        /// </summary>
        private void OnClickSkillWidget(SkillWidget widget)
        {
            if (widget == m_characterSkillWidget)
            {
                if (OnClickCharacterSkill != null)
                    OnClickCharacterSkill(widget);
            }
            else
            {
                if (OnClickPlayerSkill != null)
                    OnClickPlayerSkill(widget);

                if (m_selectionMode && widget != LastSelectedPlayerSkillWidget)
                {
                    if (OnPlayerSkillChanged != null)
                        OnPlayerSkillChanged(widget);

                    widget.Selected = true;

                    if (LastSelectedPlayerSkillWidget != null)
                        LastSelectedPlayerSkillWidget.Selected = false;
                    LastSelectedPlayerSkillWidget = widget;
                }
            }
        }
    }
}
