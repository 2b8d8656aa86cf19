/*
 * Battle tab page with a characters view and a skills view, switched by two toggles. Each toggle
 * change shows or hides its view and recolors the toggle background and label. A gameplay click is
 * forwarded to the OnGameplay event.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.Users;
using Brivabex.App;
using Brivabex.Users;

namespace Brivabex.Main {
	class BattlePage : CmBehaviour {
		[SerializeField]
		Color m_tabActiveBackgroundColor = Color.white;

		[SerializeField]
		Color m_tabDeactiveBackgroundColor = Color.gray;

		[SerializeField]
		Color m_tabActiveTextColor = Color.white;
		Color m_defaultTextColor;

		GameObject m_charactersView;
		GameObject m_skillsView;

		public event Action<GameObject> OnGameplay;

		void Awake() {
			m_charactersView = transform.Find("TabPanel/Characters").gameObject;
			m_skillsView = transform.Find("TabPanel/Skills").gameObject;

			// Captures the label color as authored, before any tab is recolored; inactive tabs get
			// this color back.
			m_defaultTextColor = transform.Find("TabPanel/CharactersToggle/Label").GetComponent<Text>().color;
		}

		void Start() {
			var toggle = transform.Find("TabPanel/CharactersToggle").GetComponent<Toggle>();
			toggle.isOn = true;

			toggle = transform.Find("TabPanel/SkillsToggle").GetComponent<Toggle>();
			// Only the skills toggle is passed to the handler here, so at start its view and
			// colors match its current state.
			Event_OnValueChangedTab(toggle);
		}

		public void Event_OnValueChangedTab(Toggle toggle) {
			GameObject view;
			// Dispatch is by GameObject name, so renaming either toggle in the scene makes this
			// throw ArgumentException.
			switch (toggle.name) {
			case "CharactersToggle":
				view = m_charactersView;
				break;

			case "SkillsToggle":
				view = m_skillsView;
				break;

			default:
				throw new ArgumentException(string.Format("Unknown toggle '{0}'", toggle.name), "toggle");
			}

			view.SetActive(toggle.isOn);

			toggle.GetComponent<Image>().color = toggle.isOn ? m_tabActiveBackgroundColor : m_tabDeactiveBackgroundColor;

			toggle.transform.Find("Label").GetComponent<Text>().color = toggle.isOn ? m_tabActiveTextColor : m_defaultTextColor;
		}

		public void Event_OnClickGameplay(GameObject go) {
			if (OnGameplay != null) {
				OnGameplay(go);
			}
		}
	}
}
