/*
 * Fills the sibling Text component with the string-table entry for its id at Start, again whenever
 * Id changes, and on demand from the inspector's Reload menu item.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.App;

namespace Brivabex.UI {
	[RequireComponent(typeof(Text))]
	public class UITextLoader : MonoBehaviour {
		[SerializeField]
		string m_id;

		void Start() {
			Reload();
		}

		[ContextMenu("Reload")]
		void Reload() {
			if (string.IsNullOrEmpty(m_id)) throw new ArgumentException("No id set");
			GetComponent<Text>().text = AppRuntime.StringTable[m_id];
		}

		public string Id {
			get { return m_id; }
			set {
				// Reload throws on an empty id, so assigning null or empty throws after the field
				// has already changed.
				if (m_id == value) return;
				m_id = value;
				Reload();
			}
		}
	}
}
