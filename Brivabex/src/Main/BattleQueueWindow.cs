/*
 * Popup shown while waiting in a battle queue. Abort, close and modal-background clicks all open a
 * yes/no confirmation, and OnAbort fires only when button index 0 is chosen. The confirmation box
 * is kept so it is disposed along with the window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.UI;
using Brivabex.App;

namespace Brivabex.Main {
	class BattleQueueWindow : PopupWindow {
		Text m_status;
		GameObject m_abortButton;
		MessageBox m_messageBox;

		public event Action OnAbort;

		public static BattleQueueWindow Create() {
			return Window.Load<BattleQueueWindow>("Prefabs/UI/BattleQueueWindow.prefab");
		}

		protected void Start() {
			base.Start();

			// Status and VisibleAbort use the fields set here, so they work only after Start has
			// run.
			m_status = transform.Find("Status").GetComponent<Text>();
			m_abortButton = transform.Find("Abort").gameObject;
		}

		protected override void OnDispose() {
			if (m_messageBox != null) m_messageBox.Dispose();
			base.OnDispose();
		}

		public void Event_OnClickAbort() {
			m_messageBox = MessageBox.ShowYesNo(AppRuntime.StringTable["BattleQueueWindow.ConfirmAbort"], (button) => {
				if (button == 0 && OnAbort != null) OnAbort();
			});
		}

		protected override void OnClickClose() {
			Event_OnClickAbort();
		}

		protected override void OnClickModelBackground() {
			Event_OnClickAbort();
		}

		public string Status { set { m_status.text = value; } }

		public bool VisibleAbort { set { m_abortButton.SetActive(value); } }

		/// <summary>
		/// Looks up the Tips child on every set rather than caching it.
		/// </summary>
		public bool ShowTips { set { transform.Find("Tips").gameObject.SetActive(value); } }
	}
}
