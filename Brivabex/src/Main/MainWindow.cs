/*
 * Drives the main screen's entry bar and status bar. On Awake, each child under Pages is paired
 * with the entry bar child of the same name, giving one EntryButton per page, and the Battle page
 * component is cached; Start then activates Home. Clicking an entry calls Switch, which
 * deactivates the last active button and activates the new one, tweening its height and showing
 * its page. StatusWidget keeps the level, experience, diamonds and money alongside their texts,
 * and replays a text animation whenever a value changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.Main
{
	/// <summary>
	/// The Main Window.
	/// </summary>
	internal class MainWindow : Brivabex.UI.Window
	{
		/// <summary>
		/// Serialized so its colours, sizes and timing are set in the inspector; m_entryButtons is
		/// filled only by Initialize, which must run before GetButton or Switch.
		/// </summary>
		[Serializable]
		public class EntryWidget
		{
			public class EntryButton
			{
				private GameObject m_switchTarget;
				private EntryWidget m_entries;
				private LayoutElement m_layout;
				private Image m_background;
				private Color m_backgroundDefaultColor;
				private Image m_icon;
				private Vector2 m_iconDefaultSize;
				private Color m_iconDefaultColor;
				private Shadow m_iconShadow;
				private GameObject m_text;
				private bool m_active = false;

				/// <summary>
				/// Needs t to carry a Button, LayoutElement and Image, with an Icon child holding
				/// an Image and a Shadow, and a Text grandchild under it; the default colours and
				/// icon size are captured here so deactivation can restore them.
				/// </summary>
				public EntryButton(Transform t, GameObject switchTarget, EntryWidget entries)
				{
					Button = t.GetComponent<Button>();
					m_switchTarget = switchTarget;
					m_entries = entries;
					m_layout = t.GetComponent<LayoutElement>();
					m_background = t.GetComponent<Image>();
					m_backgroundDefaultColor = m_background.color;
					m_icon = t.Find("Icon").GetComponent<Image>();
					m_iconDefaultSize = m_icon.rectTransform.sizeDelta;
					m_iconDefaultColor = m_icon.color;
					m_iconShadow = m_icon.GetComponent<Shadow>();
					m_text = m_icon.transform.Find("Text").GetComponent<Text>().gameObject;
				}

				public Button Button { get; private set; }

				public bool Active
				{
					get { return m_active; }
					set
					{
						if (m_active == value)
							return;

						if (value)
						{
							m_background.color       = m_entries.m_activeBackgroundColor;
							m_icon.color             = m_entries.m_activeIconColor;
							m_icon.rectTransform.sizeDelta = Vector2.one * m_entries.m_activeIconSize;
							// The getter always starts the tween from 0, so the height grows from
							// 0 to m_activeHeight (132 by default) over m_switchDuration, whatever
							// the current height is.
							DG.Tweening.DOTween.To(
								() => 0,
								v => m_layout.preferredHeight = v,
								m_entries.m_activeHeight,
								m_entries.m_switchDuration);
						}
						else
						{
							m_background.color       = m_backgroundDefaultColor;
							m_icon.color             = m_iconDefaultColor;
							m_icon.rectTransform.sizeDelta = m_iconDefaultSize;
							// Shrinks from m_activeHeight back to 0, the mirror of the activation
							// tween.
							DG.Tweening.DOTween.To(
								() => m_entries.m_activeHeight,
								v => m_layout.preferredHeight = v,
								0,
								m_entries.m_switchDuration);
						}

						// An active button hides its icon shadow, shows its label and activates
						// its page; deactivation reverses all three.
						m_iconShadow.enabled = !value;
						m_text.SetActive(value);
						m_switchTarget.SetActive(value);
						m_active = value;
					}
				}
			}

			[SerializeField]
			private float m_switchDuration = 0.2f; // in seconds
			[SerializeField]
			private Color m_activeBackgroundColor = Color.blue;
			[SerializeField]
			private Color m_activeIconColor = Color.white;
			[SerializeField]
			private int m_activeHeight = 132;
			[SerializeField]
			private int m_activeIconSize = 110;

			private EntryButton[] m_entryButtons;
			private EntryButton   m_lastClickedButton;

			public void Initialize(Transform entryBar, IEnumerable<Transform> pages)
			{
				m_entryButtons = pages.Select(
					page => new EntryButton(
						entryBar.Find(page.name),
						page.gameObject,
						this)).ToArray();
			}
			
			/// <summary>
			/// First throws InvalidOperationException when no button has that name; button names
			/// are the page names that Initialize matched.
			/// </summary>
			public Button GetButton(string entryButtonName)
			{
				return m_entryButtons.First(b => b.Button.name == entryButtonName).Button;
			}

			public void Switch(Button entryButton)
			{
				var clickedButton = m_entryButtons.FirstOrDefault(b => b.Button == entryButton);
				if (clickedButton == null)
					throw new ArgumentException(string.Format("Unknown clicked button '{0}'", entryButton), "button");

				// Clicking the entry that is already active does nothing, so no tween restarts.
				if (clickedButton == m_lastClickedButton)
					return;

				if (m_lastClickedButton != null)
					m_lastClickedButton.Active = false;

				clickedButton.Active = true;
				m_lastClickedButton = clickedButton;
			}

			public Color ActiveIconColor
			{
				get { return m_activeIconColor; }
			}
		}

		[Serializable]
		public class StatusWidget
		{
			[SerializeField]
			private Text m_levelText;
			[SerializeField]
			private Text m_expText;
			[SerializeField]
			private Text m_diamondsText;
			[SerializeField]
			private Text m_moneyText;

			private int m_level;
			private int m_exp;
			private int m_maxExp;
			private int m_diamonds;
			private int m_money;

			/// <summary>
			/// Writes the texts directly, without the change animation the setters play, and sets
			/// every field even when it is unchanged.
			/// </summary>
			public void InitialSet(int level, int exp, int maxExp, int diamonds, int money)
			{
				m_level    = level;
				m_exp      = exp;
				m_maxExp   = maxExp;
				m_diamonds = diamonds;
				m_money    = money;

				m_levelText.text    = level.ToString();
				m_expText.text      = string.Format("{0}/{1}", exp, maxExp);
				m_diamondsText.text = diamonds.ToString();
				m_moneyText.text    = money.ToString();
			}

			/// <summary>
			/// The Text object must carry a DOTweenAnimation, which DORestart replays each time a
			/// value changes.
			/// </summary>
			private void SetText(Text text, string content)
			{
				text.text = content;
				text.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
			}

			public int Level
			{
				get { return m_level; }
				set
				{
					if (value == m_level)
						return;

					SetText(m_levelText, value.ToString());
					m_level = value;
				}
			}

			public int Exp { get { return m_exp; } }

			/// <summary>
			/// Experience changes only here, so the current and maximum values stay in step:
			/// SetExp(120, 1000) shows 120/1000, and a repeat call with the same pair is skipped.
			/// </summary>
			public void SetExp(int exp, int maxExp)
			{
				if (exp == m_exp && maxExp == m_maxExp)
					return;

				SetText(m_expText, string.Format("{0}/{1}", exp, maxExp));
				m_exp = exp;
				m_maxExp = maxExp;
			}

			public int Diamonds
			{
				get { return m_diamonds; }
				set
				{
					if (value == m_diamonds)
						return;

					SetText(m_diamondsText, value.ToString());
					m_diamonds = value;
				}
			}

			public int Money
			{
				get { return m_money; }
				set
				{
					if (value == m_money)
						return;

					SetText(m_moneyText, value.ToString());
					m_money = value;
				}
			}
		}

		[SerializeField]
		private EntryWidget m_entries;
		[SerializeField]
		private StatusWidget m_status;

		private BattlePage m_battlePage;

		private void Awake()
		{
			var pages = transform.Find("Pages").Cast<Transform>().Select(p => p).ToArray();
			m_entries.Initialize(transform.Find("EntryBar"), pages);

			// With no page named Battle, FindIndex returns -1 and the indexing throws.
			var battlePageIndex = Array.FindIndex(pages, p => p.name == "Battle");
			m_battlePage        = pages[battlePageIndex].GetComponent<BattlePage>();
		}

		protected void Start()
		{
			base.Start();
			// Runs after Awake has built the entry buttons; since no button was active before,
			// Switch only activates Home.
			m_entries.Switch(m_entries.GetButton("Home"));
		}

		/// <summary>
		/// The event callback when clicking the entry buttons.
		/// </summary>
		/// <param name="button">The clicked button.</param>
		public void Event_OnClickEntryButton(Button button)
		{
			m_entries.Switch(button);
		}

		public void Event_OnClickChatButton()
		{
			this.Log("Not implemented");
		}

		public EntryWidget Entries { get { return m_entries; } }
		public StatusWidget Status { get { return m_status; } }
        public BattlePage  BattlePage { get { return m_battlePage; } }
	}
}
