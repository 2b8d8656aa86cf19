/*
 * Fills a skill entry from its id: it loads the icon sprite through the asset depot and looks up
 * the name and brief in the string table. A skill still to learn is tinted gray, and one being
 * learned shows the time left. The icon reference is released on dispose, and clicks are forwarded
 * through OnClickWidget.
 */
using Brivabex.App;
using Brivabex.Bundles;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
	/// <summary>
	/// The widget that stands for a skill, i.e. the magic weapon, in the UI.
	/// </summary>
	internal class SkillWidget : CmBehaviour
	{
		[SerializeField]
		private Color m_selectedColor = Color.white;

		private AssetRef<Sprite> m_iconAr;

		public string SkillId { get; private set; }
		public event Action<SkillWidget> OnClickWidget;

		public void Initialize(string skillId, bool needToLearn, DateTime? learningEndTime, Transform parent)
		{
			// A skill is either still to learn or being learned; passing both is rejected before
			// anything is loaded.
			if (needToLearn && learningEndTime != null)
				throw new ArgumentException("Can't have the needToLearn and the learning time at the same time");

			SkillId = skillId;
			m_iconAr = AppRuntime.AssetDepot.Load<Sprite>(string.Format("UI/Packing/Icons/Skills/{0}.png", skillId));

			transform.SetParent(parent, false);
			var icon = transform.Find("Icon").GetComponent<Image>();
			icon.sprite = m_iconAr.Asset;
			var name = transform.Find("Name").GetComponent<Text>();
			name.text = AppRuntime.StringTable["Skill.Name:" + skillId];
			var brief = transform.Find("Brief").GetComponent<Text>();
			brief.text = AppRuntime.StringTable["Skill.Brief:" + skillId];

			if (needToLearn)
			{
				Color = Color.gray;
			}
			else if (learningEndTime != null)
			{
				var learningTime = transform.Find("LearningTime").GetComponent<Text>();
				learningTime.gameObject.SetActive(true);
				// Time left is shown once, unpadded, with whole hours beyond a day: 26 h 5 min 7 s
				// gives "26:5:7". An end time already past gives negative parts.
				var time = learningEndTime.Value - DateTime.Now;
				learningTime.text = string.Format("{0}:{1}:{2}", (int)time.TotalHours, time.Minutes, time.Seconds);
			}
		}

		protected override void OnDispose()
		{
			m_iconAr.Dispose();
			base.OnDispose();
		}

		public void Event_OnClickWidget()
		{
			if (OnClickWidget != null)
				OnClickWidget(this);
		}

		private Color Color
		{
			set { GetComponent<Image>().color = value; }
		}

		public bool Selected
		{
			get { return transform.Find("Selected").gameObject.activeSelf; }
			set
			{
				// Deselecting sets the tint to white, which also replaces the gray set for a skill
				// still to learn.
				Color = value ? m_selectedColor : Color.white;
				transform.Find("Selected").gameObject.SetActive(value);
			}
		}
	}
}
