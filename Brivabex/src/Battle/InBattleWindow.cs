/*
 * Runs the in-battle HUD of a cat-and-mouse match. The outer window takes game state through
 * public setters and passes each value to a nested widget that owns one child of the window's
 * transform. Awake builds or initializes every widget by looking up children by name, so it must
 * run before any setter. LateUpdate drives the per-frame motion of scrolling text, perception
 * arrows, minimap icons and name tags. Most widgets cache the last value they showed and skip UI
 * writes when nothing changed. Minimap icons and perception arrows are recycled through pools, and
 * portrait and skill sprites are cached by path until OnDispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Brivabex.App;
using Brivabex.Bundles;
using Brivabex.Main;
using Brivabex.Protocol.Battle;
using Brivabex.UI;
using Brivabex.Utils;
using Dvm;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Transform = UnityEngine.Transform;

// ReSharper disable UnusedMember.Local Editor scripts
// ReSharper disable FieldCanBeMadeReadOnly.Local
// ReSharper disable NotAccessedField.Local

namespace Brivabex.Battle
{
	/// <summary>
	/// Hub that owns every HUD widget. Callers talk only to this class, which forwards each call to
	/// the widget that owns the relevant child transform.
	/// </summary>
	class InBattleWindow : Window
	{
		/// <summary>
		/// Chooses which localized suffix TrimName appends to a name, and therefore how much of the
		/// width budget it reserves for that suffix.
		/// </summary>
		private enum CharacterNamePostfix
		{
			None,
			Offline,
			AI,
		}

		/// <summary>
		/// Kind of minimap icon. UIMapIconData groups these values to pick an icon's pool, parent
		/// layer and sprite, and to decide whether it has camp and cheese parts.
		/// </summary>
		public enum UIMapIconType
		{
			LocalCat,
			LocalMouse,
			LocalMouseCarryCheese,
			OtherCat,
			OtherMouse,
			OtherMouseCarryCheese,
			Cheese,
			CheeseStorageSpot,
			CatScore,
			MouseScore,
			CatchMouse,
		}

		/// <summary>
		/// Share of the eat-cheese progress that passes before the ring starts to fill. With 0.3, a
		/// progress of 0.65 becomes (0.65 - 0.3) / 0.7 = 0.5 in AnnulusWidget.
		/// </summary>
		[RangeAttribute(0, 1), SerializeField] float m_eatDelayProgress = 0.3f;

		[SerializeField]
		Sprite m_catIcon;

		[SerializeField]
		Sprite m_mouseIcon;

		/// <summary>
		/// Each annulus radius is in canvas units, and InitAnnulusWidget sizes the ring to twice
		/// the chosen radius.
		/// </summary>
		[SerializeField]
		float m_eatCheaseAnnulusRadius;

		[SerializeField]
		float m_reBornAnnulusRadius;

		[SerializeField]
		float m_tunnelAnnulusRadius;

		[SerializeField]
		float m_hideAnnulusRadius;

		[SerializeField]
		float m_bombAnnulusRadius;

		[SerializeField]
		float m_tireAnnulusRadius;

		/// <summary>
		/// Name colors for disconnected and AI players. Both are handed to the score rows and name
		/// tags, and when a player is both AI and offline the AI color wins.
		/// </summary>
		[SerializeField]
		Color m_offlineColor = Color.gray;

		[SerializeField]
		Color m_aiColor = Color.green;

		/// <summary>
		/// When true, Awake applies the layout saved under the "CustomBattleLayout" preference to
		/// the children of CustomLayout.
		/// </summary>
		[SerializeField]
		bool m_enableCustomLayout = true;

		/// <summary>
		/// These widget classes are [Serializable], so their inspector fields persist on the
		/// window, but they still need their Initialize call from Awake before use.
		/// </summary>
		[SerializeField]
		UIMapWidget m_mapWidget;

		[SerializeField]
		EnemyWarningWidget m_enemyWarningWidget;

		[SerializeField]
		PerceptionArrowWidget m_perceptionArrowWidget;

		[SerializeField]
		SettingWidget m_settingWidget;

		[SerializeField]
		PersonalScoreWidget m_personalScoreWidget;

		[SerializeField]
		PersonalScoreDetailWidget m_personalScoreDetailWidget;
		/// <summary>
		/// Widgets without serialized settings are built by their constructors in Awake, each from
		/// its own child transform.
		/// </summary>
		TeamScoreWidget m_teamScoreWidget;

		CoundDownWidget m_coundDownWidget;
		RoleSPWidget m_roleSPWidget;

		BarrageWidget m_barrageWidget;

		SceneResourceWidget m_sceneResourceWidget;

		[SerializeField]
		CharacterInfoWidget m_characterInfoWidget;

		SkillWidget m_skillWidget;
		AnnulusWidget m_annulusWidget;
		MouseDeathHintWidget m_mouseDeathHintWidget;
		GameOverWidget m_gameOverWidget;
		StatisticsWidget m_statisticsWidget;

		/// <summary>
		/// Root canvas rect shared by the static position helpers and the nested widgets. It is set
		/// in Awake, so GetUIPosition and the arrow distances depend on a window having awoken.
		/// </summary>
		private static RectTransform s_canvas;
		/// <summary>
		/// Localized suffixes and their measured widths minus one. TrimName reserves the stored
		/// width for the suffix; for a two-letter Latin suffix the width is 1, so 0 is stored.
		/// </summary>
		string m_offlinePostfix;
		string m_aiPostfix;
		float m_offlinePostfixLength;
		float m_aiPostfixLength;

		/// <summary>
		/// 玩家得分数据列表
		/// </summary>
		List<Player> m_playerScoreData;

		/// <summary>
		/// Sprite cache keyed by full asset path, shared by skill icons, minimap portraits and
		/// arrow portraits. OnDispose releases it.
		/// </summary>
		Dictionary<string, AssetRef<Sprite>> m_assetRefs;
		/// <summary>
		/// True while the detail button is held. SetPlayerScore refreshes the detail list only in
		/// that state.
		/// </summary>
		bool m_showPersonalScoreDetail;

		public InBattleWindow()
		{
		}

		/// <summary>
		/// Raised by both reward buttons; the close button also disposes the window afterwards.
		/// </summary>
		public event Action OnClose;

		/// <summary>
		/// Constructs or initializes every widget, sets the shared canvas, measures the name
		/// suffixes and applies any saved layout.
		/// </summary>
		void Awake()
		{
			m_assetRefs = new Dictionary<string, AssetRef<Sprite>>();

			// Each name is looked up among the direct children of the window. The widget
			// constructors read components from the found transform at once, so every name must
			// exist.
			m_teamScoreWidget = new TeamScoreWidget(transform.Find("TeamScore"));
			m_coundDownWidget = new CoundDownWidget(transform.Find("CountDown"));
			m_roleSPWidget = new RoleSPWidget(transform.Find("RoleSP"));
			m_sceneResourceWidget = new SceneResourceWidget(transform.Find("SceneResource"));
			m_barrageWidget = new BarrageWidget(transform.Find("Barrage"));
			// The skill buttons live inside CustomLayout, the same container whose children
			// LoadLayout moves and scales.
			m_skillWidget = new SkillWidget(transform.Find("CustomLayout"));
			m_annulusWidget = new AnnulusWidget(transform.Find("Annulus"));
			m_mouseDeathHintWidget = new MouseDeathHintWidget(transform.Find("MouseDeathHint"));
			m_gameOverWidget = new GameOverWidget(transform.Find("GameOver"));
			m_statisticsWidget = new StatisticsWidget(transform.Find("Statistics"));

			m_personalScoreWidget.Initialize(this, transform.Find("PersonalScore"), m_catIcon, m_mouseIcon, m_offlineColor, m_aiColor);
			m_enemyWarningWidget.Initialize(transform.Find("EnemyWarning"));
			m_mapWidget.InitializeMap(transform.Find("UIMap"), this);
			m_settingWidget.Initialize(transform.Find("Setting"));
			m_characterInfoWidget.Initialize(this, transform.Find("CharacterInfoWidget"));

			// Written here, and read later by the static helpers GetUIPosition and
			// CharacterInfoItem.Update.
			s_canvas = UIRoot.GetInstance().GetComponent<RectTransform>();
			m_offlinePostfix = AppRuntime.StringTable["InBattleWindow.Offline"];
			m_aiPostfix = AppRuntime.StringTable["InBattleWindow.AI"];
			// The widths are measured once here, so TrimName does not re-measure the suffixes on
			// every name refresh.
			m_offlinePostfixLength = GetStringLength(m_offlinePostfix) - 1;
			m_aiPostfixLength = GetStringLength(m_aiPostfix) - 1;

			m_playerScoreData = new List<Player>();
			m_showPersonalScoreDetail = false;

			// When a ring fills, AnnulusWidget raises this event, and StopAnnulusAnimation then
			// hides the ring and resets its fill to 0.
			m_annulusWidget.OnAnnulusAnimationFinish += StopAnnulusAnimation;
			if (m_enableCustomLayout)
			{
				// A missing preference returns the null default, and an empty one is treated the
				// same way, so the prefab's own layout stays in place.
				var json = PlayerPrefs.GetString("CustomBattleLayout", null);
				if (!string.IsNullOrEmpty(json))
				{
					LoadLayout(json);
				}
			}
		}

		/// <summary>
		/// Unity calls LateUpdate after every Update, so these widgets read pawn positions that
		/// have already moved this frame.
		/// </summary>
		void LateUpdate()
		{
			m_barrageWidget.Update();
			m_perceptionArrowWidget.Update();
			m_mapWidget.Update();
			m_characterInfoWidget.Update();
		}

		/// <summary>
		/// Unsubscribes from the ring event and releases the cached sprites before the base window
		/// disposes.
		/// </summary>
		protected override void OnDispose()
		{
			m_annulusWidget.OnAnnulusAnimationFinish -= StopAnnulusAnimation;
			m_assetRefs.Values.SafeDispose();
            
			base.OnDispose();
		}

		/// <summary>
		/// Matches each saved element by name against the direct children of CustomLayout. Unknown
		/// names are logged and skipped. Each match gets the saved position, and a uniform scale
		/// chosen so its width equals the saved width.
		/// </summary>
		private void LoadLayout(string json)
		{
			var layout = BattleLayout.Load(json);
			var existItems = transform.Find("CustomLayout").Cast<Transform>().Select(t => t.GetComponent<RectTransform>()).ToArray();
			BattleLayout.Element[] elements = layout.Elements;
			for (int i = 0; i < elements.Length; i++)
			{
				var element = elements[i];

				var item = existItems.FirstOrDefault(x => x.name == element.Name);
				if (item == null)
				{
					this.LogWarning("Can't find the layout item '{0}'", element.Name);
					continue;
				}

				Vector2 position;
				float width;
				element.Apply(out position, out width);

				item.anchoredPosition = position;
				// Example: a saved width of 150 on an item whose sizeDelta.x is 100 gives a scale
				// of 1.5 on every axis.
				var scale = width / item.sizeDelta.x;
				item.localScale = Vector3.one * scale;
			}
		}

		/// <summary>
		/// Builds the path under the Skills or Portraits folder, loads each path once through the
		/// asset depot, and afterwards returns the cached sprite.
		/// </summary>
		Sprite LoadSprite(string icon, bool isSkill)
		{
			string path = string.Format("UI/Packing/Icons/{0}/{1}.png", isSkill ? "Skills" : "Portraits", icon);
			AssetRef<Sprite> assetRef;
			if (!m_assetRefs.TryGetValue(path, out assetRef))
			{
				assetRef = AppRuntime.AssetDepot.Load<Sprite>(path);
				m_assetRefs.Add(path, assetRef);
			}
			return assetRef.Asset;
		}

		/// <summary>
		/// Fills the three visible rows with a run of ranks around the local player. The local
		/// player goes in the middle row, or in the last row when ranked last, or in the first row
		/// when ranked first.
		/// </summary>
		void SetPlayerPersonalScore()
		{
			// Example with five players: local at index 4 (last) gives startIndex 2, showing ranks
			// 3 to 5; local at index 2 gives startIndex 1; local at index 0, or not found (-1),
			// gives startIndex 0.
			var playerId = m_playerScoreData.FindIndex(x => x.IsLocalPlayer);
			var startIndex = 0;
			if (playerId == m_playerScoreData.Count - 1)
			{
				startIndex = Math.Max(0, playerId - 2);
			}
			else if (playerId >= 1)
			{
				startIndex = playerId - 1;
			}

			// Indices past the end of the list are skipped, so with fewer than three players the
			// spare rows are left unchanged.
			for (int i = startIndex; i < startIndex + 3; i++)
			{
				if (IndexOfListIsLegal(i, m_playerScoreData.Count))
				{
					m_personalScoreWidget.SetPersonalScoreItem(i - startIndex, i + 1, m_playerScoreData[i]);
				}
			}

			m_personalScoreWidget.ShowArrow(startIndex, m_playerScoreData.Count);
		}

		bool IndexOfListIsLegal(int index, int listCount)
		{
			return index < listCount && index >= 0;
		}

		/// <summary>
		/// Sorts by higher score first; equal scores fall back to the higher UserId first, so the
		/// order stays stable between refreshes.
		/// </summary>
		int SortPlayerDataWithPersonalScore(Player a, Player b)
		{
			int result = b.ScoreManager.Score.CompareTo(a.ScoreManager.Score);
			if (result != 0)
			{
				return result;
			}

			return b.UserId.CompareTo(a.UserId);
		}

		Sprite GetSpriteWithName(bool isCat)
		{
			return isCat ? m_catIcon : m_mouseIcon;
		}

		/// <summary>
		/// Uses the scene object's position when the protocol transform's context is a
		/// TransformPawn. Otherwise it falls back to the predicted position. hasTransform tells the
		/// caller which source was used; perception arrows smooth only the predicted case.
		/// </summary>
		static Vector2 GetPawnPosition(Protocol.Battle.Transform t, out bool hasTransform)
		{
			var pawn = t.Context as TransformPawn;
			hasTransform = pawn != null;
			if (hasTransform)
			{
				return pawn.transform.position;
			}
			return t.GetPredictivePosition().AsUnity();
		}

		/// <summary>
		/// Converts a world point to canvas units centered on zero: Camera.main gives a 0..1
		/// viewport point, which is scaled by the canvas size and shifted by half of it. Example:
		/// width 1920 and viewport x 0.75 give 1440 - 960 = 480.
		/// </summary>
		static Vector2 GetUIPosition(Vector3 worldPosition)
		{
			var point = Camera.main.WorldToViewportPoint(worldPosition);
			var position = new Vector2(point.x * s_canvas.rect.width - s_canvas.rect.width / 2,
				point.y * s_canvas.rect.height - s_canvas.rect.height / 2);
			return position;
		}

		/// <summary>
		/// Measures width with GetCharLength, where ASCII letters and digits count 0.5 and other
		/// characters count 1. If the name plus the reserved suffix exceeds maxLength, it keeps
		/// characters until a budget of maxLength - suffix - 1 goes negative, then appends "..."
		/// and the suffix. Any state outside the enum throws NotSupportedException.
		/// </summary>
		string TrimName(string name, float maxLength, CharacterNamePostfix state)
		{
			float postfixLength;
			string postfix;
			switch (state)
			{
				case CharacterNamePostfix.None:
					postfix = string.Empty;
					postfixLength = 0;
					break;
				case CharacterNamePostfix.Offline:
					postfix = m_offlinePostfix;
					postfixLength = m_offlinePostfixLength;
					break;
				case CharacterNamePostfix.AI:
					postfix = m_aiPostfix;
					postfixLength = m_aiPostfixLength;
					break;
				default:
					throw new NotSupportedException(state.ToString());
			}

			var total = GetStringLength(name);
			if (total + postfixLength > maxLength)
			{
				// Example: maxLength 8, no suffix, and an 18-letter Latin name of width 9. The
				// budget is 7 and each letter costs 0.5, so the loop breaks at i = 14, and 14
				// letters are kept followed by "...".
				total = maxLength - postfixLength - 1;
				var i = 0;
				for (; i < name.Length; i++)
				{
					total -= GetCharLength(name[i]);
					if (total < 0)
					{
						break;
					}
				}
				return string.Format("{0}...{1}", name.Substring(0, i), postfix);
			}
			return name + postfix;
		}

		static float GetStringLength(string text)
		{
			float total = 0;
			for (int i = 0; i < text.Length; i++)
			{
				total += GetCharLength(text[i]);
			}
			return total;
		}

		/// <summary>
		/// char.IsDigit accepts any Unicode decimal digit, so those also count as half width. Every
		/// character that is neither such a digit nor an ASCII letter counts as one full unit.
		/// </summary>
		static float GetCharLength(char c)
		{
			return (char.IsDigit(c) || CharIsEnglishLetter(c)) ? 0.5f : 1;
		}

		static bool CharIsEnglishLetter(char c)
		{
			return ('A' <= c && 'Z' >= c) || ('a' <= c && c <= 'z');
		}

		public void SetTeamScore(uint catScore, uint mouseScore)
		{
			m_teamScoreWidget.SetTeamScore(catScore, mouseScore);
		}

		public void SetRemainTime(TimeSpan remainTime)
		{
			m_coundDownWidget.SetRemainTime(remainTime);
		}

		/// <summary>
		/// New players are merged in only when the counts differ, and only if the list does not
		/// already contain them. The list is then re-sorted, the open detail panel is refreshed,
		/// and the three-row strip is redrawn.
		/// </summary>
		public void SetPlayerScore(IList<Player> playerData)
		{
			if (m_playerScoreData.Count != playerData.Count)
			{
				foreach (var playerItem in playerData)
				{
					if (!m_playerScoreData.Contains(playerItem))
					{
						m_playerScoreData.Add(playerItem);
					}
				}
			}

			m_playerScoreData.Sort(SortPlayerDataWithPersonalScore);
			if (m_showPersonalScoreDetail)
			{
				m_personalScoreDetailWidget.ShowScoreList(m_playerScoreData);
			}

			SetPlayerPersonalScore();
		}

		public void SetRoleSP(int currentSP, int maxSP, bool playAnimation)
		{
			m_roleSPWidget.SetRoleSP(currentSP, maxSP, playAnimation);
		}

		public void SetSceneResource(int cheaseCount, int spCount)
		{
			m_sceneResourceWidget.SetSceneResourceCount(cheaseCount, spCount);
		}

		/// <summary>
		/// Skill icons come from the Skills folder. SetSkill also reveals the button, which
		/// SkillItem hides when it is built.
		/// </summary>
		public void InitNormalSkill(string id)
		{
			m_skillWidget.NormalSkill.SetSkill(LoadSprite(id, true));
		}

		public void InitSpecialSkill(string id)
		{
			m_skillWidget.SpecialSkill.SetSkill(LoadSprite(id, true));
		}

		/// <summary>
		/// A null cdProgress hides the cooldown overlay; count and available drive the SP overlay
		/// and whether the button takes taps.
		/// </summary>
		public void SetNormalSkill(float? cdProgress, int count, bool available)
		{
			m_skillWidget.NormalSkill.SetSkillState(cdProgress, count, available);
		}

		public void SetSpecialSkill(float? cdProgress, int count, bool available)
		{
			m_skillWidget.SpecialSkill.SetSkillState(cdProgress, count, available);
		}

		/// <summary>
		/// Reached only through UpdateStatistics, so the delay label refreshes whenever the
		/// statistics do.
		/// </summary>
		void UpdatePing(uint ping, uint rtt)
		{
			m_settingWidget.UpdatePing(ping, rtt);
		}
        
		/// <summary>
		/// IPEndPoint.ToString yields the address and port, which is the form shown in the panel.
		/// </summary>
		public void SetStatistics(IPEndPoint server, ulong userId)
		{
			m_statisticsWidget.SetStatistics(server.ToString(), userId.ToString());
		}

		public void UpdateStatistics(uint ping, uint rtt, float fps, uint receive, uint send)
		{
			m_statisticsWidget.UpdateStatistics(ping, rtt, fps, receive, send);
			UpdatePing(ping, rtt);
		}

		public Vector3 GetSPBottlePosition()
		{
			return m_roleSPWidget.GetSPBottlePosition();
		}

		public void AddCharacter(Character character)
		{
            m_characterInfoWidget.AddCharacter(character, m_offlineColor, m_aiColor);
		}

		/// <summary>
		/// Creates the lists that UpdatePerceptionItems and CloseAllArrows walk through, so it must
		/// run before them; the per-frame arrow Update does nothing until it runs.
		/// </summary>
		public void InitializePerceptionArrow(Character localCharacter)
		{
			m_perceptionArrowWidget.Initialize(this, transform.Find("PerceptionArrows"));
		}

		/// <summary>
		/// Builds the one- or two-column detail lists for the given player count. It must run
		/// before the detail panel is shown, whether from SetPlayerScore, the pointer handlers or
		/// GameOver.
		/// </summary>
		public void InitializeScoreDetail(int playerCount)
		{
			m_personalScoreDetailWidget.Initialize(this, transform.Find("PersonalScoreDetail"), playerCount, m_catIcon, m_mouseIcon, m_offlineColor, m_aiColor);
		}

		public bool ContainsPerceptionArrowData(string id)
		{
			return m_perceptionArrowWidget.ContainsPerceptionArrowData(id);
		}

		/// <summary>
		/// The id must already be registered, because the dictionary indexer throws for unknown
		/// keys; check ContainsPerceptionArrowData first.
		/// </summary>
		public PerceptionArrowData UpdatePerceptionArrowData(string id, bool carryCheese)
		{
			return m_perceptionArrowWidget.UpdatePerceptionArrowData(id, carryCheese);
		}

		/// <summary>
		/// For an id already present, only the carry-cheese flag changes; the icon, color and
		/// transforms from the first call are kept.
		/// </summary>
		public PerceptionArrowData AddPerceptionArrowData(string id, string icon, Color backgroundColor, bool carryCheese, Transform cameraTransform,
			Protocol.Battle.Transform enemyTransform, Vector2 enemyColliderOffset)
		{
			return m_perceptionArrowWidget.AddPerceptionArrowData(id, icon, backgroundColor, carryCheese, cameraTransform, enemyTransform, enemyColliderOffset);
		}

		/// <summary>
		/// A null sequence hides every arrow. Any non-null sequence replaces the visible set with
		/// exactly the enemies it lists.
		/// </summary>
		public void UpdatePerceptionItems(IEnumerable<PerceptionArrowData> enemys)
		{
			if (enemys == null)
			{
				m_perceptionArrowWidget.CloseAllArrows();
				return;
			}

			m_perceptionArrowWidget.UpdateItems(enemys);
		}

		public void InitializeMapIcons(Vector2 size, IEnumerable<UIMapIconData> icons)
		{
			m_mapWidget.InitializeMapIcons(size, icons);
		}

		/// <summary>
		/// Returns one shared data object per id. Repeat calls update only its Type and keep the
		/// icon, transform and auto-destroy flag from the first call.
		/// </summary>
		public UIMapIconData GetUIMapIconData(uint id, UIMapIconType type, string icon, Protocol.Battle.Transform transform, bool autoDestroy)
		{
			return m_mapWidget.GetUIMapIconData(id, type, icon, transform, autoDestroy);
		}

		public void AddMapEventIcon(UIMapIconData icon)
		{
			m_mapWidget.AddEventIcon(icon);
		}

		public void UpdateMapIcons(IEnumerable<UIMapIconData> icons)
		{
			m_mapWidget.UpdateIcons(icons);
		}

		public void SetEnemyWarning(bool show)
		{
			m_enemyWarningWidget.SetEnemyWarning(show);
		}

		/// <summary>
		/// The localization key is built from the enum member's name. The text is queued and shown
		/// later by CharacterInfoWidget, one event at a time.
		/// </summary>
		public void ShowScoreEvent(PlayerScoreReason reason)
		{
			m_characterInfoWidget.AddScoreEvent(AppRuntime.StringTable["InBattleWindow.Event." + reason]);
		}

		public void SPSpawned()
		{
			var text = AppRuntime.StringTable["InBattleWindow.Hint.Spawned"];
			m_roleSPWidget.SPSpawned(text);
		}

		public void SPSpawnedComplete()
		{
			m_roleSPWidget.SPSpawnedComplete();
		}

		public void AddBarrageItem(string text)
		{
			m_barrageWidget.AddBarrageItem(text);
		}

		/// <summary>
		/// 切换技能释放按钮
		/// </summary>
		/// <param name="show"></param>
		public void ShowAbortButton(bool show)
		{
			m_skillWidget.ShowAbortButton(show);
		}

		/// <summary>
		/// 不可穿越的提示语
		/// </summary>
		/// <param name="show"></param>
		public void ShowCantThrough(bool show)
		{
			m_skillWidget.ShowCantThrough(show);
		}

		/// <summary>
		/// The eat-cheese ring waits for m_eatDelayProgress before filling. The rebirth ring fills
		/// counter-clockwise, and the other rings fill clockwise from zero.
		/// </summary>
		public void InitializeEatCheeseAnnulusAnimation()
		{
			m_annulusWidget.InitAnnulusWidget(m_eatCheaseAnnulusRadius, m_eatDelayProgress);
		}

		public void InitializeReBornAnnulusAnimation()
		{
			m_annulusWidget.InitAnnulusWidget(m_reBornAnnulusRadius, 0, false);
		}

		public void InitializeTunnelAnnulusAnimation()
		{
			m_annulusWidget.InitAnnulusWidget(m_tunnelAnnulusRadius, 0);
		}

		public void InitializeHideAnnulusAnimation()
		{
			m_annulusWidget.InitAnnulusWidget(m_hideAnnulusRadius, 0);
		}

		public void InitializeBombAnnulusAnimation()
		{
			m_annulusWidget.InitAnnulusWidget(m_bombAnnulusRadius);
		}

		public void InitializeTireAnnulusAnimation()
		{
			m_annulusWidget.InitAnnulusWidget(m_tireAnnulusRadius);
		}

		public void SetDeathReason(string reason)
		{
			m_mouseDeathHintWidget.SetDeathReason(reason);
		}

		public void SetReBornTime(string time)
		{
			m_mouseDeathHintWidget.SetReBornTime(time);
		}

		public void ReBorned()
		{
			m_mouseDeathHintWidget.ReBorned();
		}

		/// <summary>
		/// Progress is expected to run from 0 to 1. Reaching a full ring hides it and, through the
		/// event wired in Awake, resets it.
		/// </summary>
		public void PlayAnnulusAnimation(float progress)
		{
			m_annulusWidget.PlayAnnulusAnimation(progress);
		}

		public void StopAnnulusAnimation()
		{
			m_annulusWidget.StopAnnulusAnimation();
		}

		/// <summary>
		/// Holding the detail button shows the full ranking; while it is held, every SetPlayerScore
		/// call redraws it.
		/// </summary>
		public void Event_OnPointerDownDetail()
		{
			m_showPersonalScoreDetail = true;
			m_personalScoreDetailWidget.ShowScoreList(m_playerScoreData);
		}

		public void Event_OnPointerUpDetail()
		{
			m_showPersonalScoreDetail = false;
			m_personalScoreDetailWidget.CloseScoreList();
		}

		public void Event_OnClickStatistice()
		{
			m_statisticsWidget.OnClick();
		}

		/// <summary>
		/// Hides every direct child except the statistics panel, which keeps its current
		/// visibility. It then re-shows only the detail list, at its final position, and the
		/// game-over banner. The banner is two lines: the colored score line, then a title for a
		/// cat win, a mouse win, or a draw when the scores are equal.
		/// </summary>
		public void GameOver(uint catScore, uint mouseScore)
		{
			foreach (Transform t in transform)
			{
				if (t != m_statisticsWidget.Transform)
				{
					t.gameObject.SetActive(false);
				}
			}

			m_personalScoreDetailWidget.ShowScoreList(m_playerScoreData, true);
			var score = string.Format(AppRuntime.StringTable["InBattleWindow.ScoreVs"], StringHelpers.CatUIColor, StringHelpers.MouseUIColor,
					catScore, mouseScore);
			string title;
			if (catScore > mouseScore)
			{
				title = string.Format(AppRuntime.StringTable["InBattleWindow.CatWin"], StringHelpers.CatUIColor);
			}
			else if (catScore < mouseScore)
			{
				title = string.Format(AppRuntime.StringTable["InBattleWindow.MouseWin"], StringHelpers.MouseUIColor);
			}
			else
			{
				title = AppRuntime.StringTable["InBattleWindow.Deuce"];
			}
			m_gameOverWidget.ShowGameOver(string.Format("{0}\n{1}", score, title));
		}

		public void Event_OnClickShowReward()
		{
			if (OnClose != null) OnClose();
		}

		/// <summary>
		/// Raises OnClose before disposing, so subscribers still see a live window.
		/// </summary>
		public void Event_OnClickCloseReward()
		{
			if (OnClose != null) OnClose();
			Dispose();
		}

        #region Team Score Widget

		/// <summary>
		/// Writes each score text only when the value changes. The cached values start as null, so
		/// the first call always writes.
		/// </summary>
		class TeamScoreWidget
		{
			private Text m_catScore;
			private Text m_mouseScore;
			private uint? m_catScoreNum;
			private uint? m_mouseScoreNum;

			public TeamScoreWidget(Transform trans)
			{
				m_catScore = trans.Find("CatScore").GetComponent<Text>();
				m_mouseScore = trans.Find("MouseScore").GetComponent<Text>();
			}

			public void SetTeamScore(uint catScore, uint mouseScore)
			{
				if (m_catScoreNum != catScore)
				{
					m_catScore.text = catScore.ToString();
					m_catScoreNum = catScore;
				}

				if (m_mouseScoreNum != mouseScore)
				{
					m_mouseScore.text = mouseScore.ToString();
					m_mouseScoreNum = mouseScore;
				}
			}
		}
		#endregion

		#region Personal Score Widget

		/// <summary>
		/// One ranking row, used both by the three-row strip and by the detail lists. It remembers
		/// what it last showed so that repeated refreshes touch nothing.
		/// </summary>
		class PersonalScoreItem
		{
			private InBattleWindow m_window;
			private Image m_icon;
			private Image m_highlight;
			private Text m_rank;
			private Text m_name;
			private Text m_personalScore;
			private Text m_teamScore;
			private GameObject m_gameObject;
			private Color m_normalColor;
			private Color m_offlineColor;
			private Color m_aiColor;
			private Sprite m_catIcon;
			private Sprite m_mouseIcon;
			private ulong m_lastUserId;
			private int m_lastRank;
			private int m_lastScore;
			private bool? m_isOnline;
			private bool? m_isAI;
			private bool m_isLocal;
			private float m_nameMaxLength;

			public PersonalScoreItem(InBattleWindow window, Transform trans, Sprite catIcon, Sprite mouseIcon, Color offlineColor, Color aiColor, float nameMaxLength)
			{
				m_window = window;
				m_gameObject = trans.gameObject;
				m_highlight = trans.GetComponent<Image>();
				m_icon = trans.Find("Icon").GetComponent<Image>();
				m_rank = trans.Find("Rank").GetComponent<Text>();
				m_name = trans.Find("Player").GetComponent<Text>();
				m_personalScore = trans.Find("PersonalScore").GetComponent<Text>();
				m_normalColor = m_name.color;
				m_offlineColor = offlineColor;
				m_aiColor = aiColor;
				m_catIcon = catIcon;
				m_mouseIcon = mouseIcon;
				m_nameMaxLength = nameMaxLength;

				var t = trans.Find("TeamScore");
				if (t != null)
				{
					m_teamScore = t.GetComponent<Text>();
				}
			}

			/// <summary>
			/// Returns early when the user, rank, score, connection and AI state all match the last
			/// call. Otherwise it redraws the whole row.
			/// </summary>
			public void SetScoreItemValue(Player data, int rank)
			{
				if (m_lastUserId == data.UserId && m_lastRank == rank && m_lastScore == data.ScoreManager.Score &&
					m_isOnline == data.ConnectionManager.IsConnected && m_isAI == data.IsAI)
				{
					return;
				}

				m_lastUserId = data.UserId;
				m_lastRank = rank;
				m_lastScore = (int)data.ScoreManager.Score;
				m_isLocal = data.IsLocalPlayer;
				m_isOnline = data.ConnectionManager.IsConnected;
				m_isAI = data.IsAI;

				// The row shows no suffix; offline and AI state are shown through SetColor
				// instead.
				var name = m_window.TrimName(data.UserDisplayName, m_nameMaxLength, CharacterNamePostfix.None);
				m_name.text = name;
				SetColor();
				m_gameObject.SetActive(true);
				// The row root's own Image is the highlight, and it is enabled only for the local
				// player's row.
				m_highlight.enabled = data.IsLocalPlayer;
				m_icon.sprite = GetSpriteWithName(data.IsCat);
				m_rank.text = rank.ToString();
				m_personalScore.text = data.ScoreManager.Score.ToString();
				m_name.fontStyle = data.IsLocalPlayer ? FontStyle.Bold : FontStyle.Normal;
				m_personalScore.fontStyle = data.IsLocalPlayer ? FontStyle.Bold : FontStyle.Normal;

				// The TeamScore child is optional. When present it shows "+N" for a positive team
				// score and is cleared otherwise.
				if (m_teamScore != null)
				{
					if (data.ScoreManager.TeamScore > 0)
					{
						m_teamScore.text = string.Format("+{0}", data.ScoreManager.TeamScore);
						m_teamScore.fontStyle = data.IsLocalPlayer ? FontStyle.Bold : FontStyle.Normal;
					}
					else
					{
						m_teamScore.text = null;
					}
				}
			}

			/// <summary>
			/// Color priority is AI, then offline, then white for the local player, then the
			/// prefab's original name color. The name color stands in for all three texts when
			/// deciding whether to write. It reads the nullable flags, so it runs only after
			/// SetScoreItemValue has set them.
			/// </summary>
			private void SetColor()
			{
				var c = m_isLocal ? Color.white : m_normalColor;
				if (m_isAI.Value)
				{
					c = m_aiColor;
				}
				else if (!m_isOnline.Value)
				{
					c = m_offlineColor;
				}

				if (m_name.color != c)
				{
					m_name.color = c;
					m_personalScore.color = c;
					if (m_teamScore != null)
					{
						m_teamScore.color = c;
					}
				}
			}

			private Sprite GetSpriteWithName(bool isCat)
			{
				return isCat ? m_catIcon : m_mouseIcon;
			}
		}

		/// <summary>
		/// The compact ranking strip: three fixed rows named First, Second and Third, plus arrows
		/// that hint at more players above or below.
		/// </summary>
		[Serializable]
		class PersonalScoreWidget
		{
			[SerializeField]
			float m_nameMaxLength = 11;

			GameObject m_upArrow;
			GameObject m_downArrow;

			PersonalScoreItem[] m_scoreItems;

			public void Initialize(InBattleWindow window, Transform trans, Sprite catIcon, Sprite mouseIcon, Color offlineColor, Color aiColor)
			{
				m_scoreItems = new [] {
					new PersonalScoreItem(window, trans.Find("First"), catIcon, mouseIcon, offlineColor, aiColor, m_nameMaxLength),
					new PersonalScoreItem(window, trans.Find("Second"), catIcon, mouseIcon, offlineColor, aiColor, m_nameMaxLength),
					new PersonalScoreItem(window, trans.Find("Third"), catIcon, mouseIcon, offlineColor, aiColor, m_nameMaxLength)
				};

				m_upArrow = trans.Find("UpArrow").gameObject;
				m_downArrow = trans.Find("DownArrow").gameObject;
			}

			public void SetPersonalScoreItem(int itemIndex, int rank, Player data)
			{
				m_scoreItems[itemIndex].SetScoreItemValue(data, rank);
			}

			/// <summary>
			/// Example: five players with startIndex 2 show the up arrow, and hide the down arrow
			/// because 2 + 3 is not below 5.
			/// </summary>
			public void ShowArrow(int startIndex, int playerCount)
			{
				m_upArrow.SetActive(startIndex > 0);
				m_downArrow.SetActive(startIndex + m_scoreItems.Length < playerCount);
			}
		}

		/// <summary>
		/// One column of the detail panel. Its rows are the children of Grid in hierarchy order, so
		/// that order is the rank order within the column.
		/// </summary>
		class PersonalScoreDetailList
		{
			public RectTransform ListRectTransoform;
			public PersonalScoreItem[] Items;
			Transform m_grid;

			public PersonalScoreDetailList(InBattleWindow window, RectTransform tran, Sprite catIcon, Sprite mouseIcon, Color offlineColor, Color aiColor, float nameMaxLength)
			{
				ListRectTransoform = tran;
				m_grid = tran.Find("Grid");
				Items = m_grid.Cast<Transform>().Select(t => new PersonalScoreItem(window, t, catIcon, mouseIcon, offlineColor, aiColor, nameMaxLength)).ToArray();
			}

			/// <summary>
			/// index must be below the number of Grid children, because the array has one entry per
			/// child.
			/// </summary>
			public void UpdateItemValue(int index, int rank, Player data)
			{
				var item = Items[index];
				item.SetScoreItemValue(data, rank);
			}
		}

		/// <summary>
		/// Full ranking panel. Up to m_listMaxCount players use one column; more players open a
		/// second column beside it.
		/// </summary>
		[Serializable]
		class PersonalScoreDetailWidget
		{
			[SerializeField]
			int m_listMaxCount = 12;

			[SerializeField]
			Vector3 m_finalPosition = Vector3.zero;

			[SerializeField]
			float m_nameMaxLength = 11;

			PersonalScoreDetailList m_firstList;
			PersonalScoreDetailList m_secondList;
			Vector3 m_offset;
			GameObject m_gameObject;

			/// <summary>
			/// A playerCount of zero or less is treated as m_listMaxCount, which gives a single
			/// column. Above the limit, SecondList is activated and the two columns are pushed
			/// apart by half its width each: for a width of 400, -200 and +200 on x.
			/// </summary>
			public void Initialize(InBattleWindow window, Transform tran, int playerCount, Sprite catIcon, Sprite mouseIcon, Color offlineColor, Color aiColor)
			{
				m_gameObject = tran.gameObject;
				m_firstList = new PersonalScoreDetailList(window, tran.Find("FirstList").GetComponent<RectTransform>(), catIcon, mouseIcon, offlineColor, aiColor, m_nameMaxLength);
				if (playerCount <= 0)
				{
					playerCount = m_listMaxCount;
				}
				if (playerCount > m_listMaxCount)
				{
					var list = tran.transform.Find("SecondList").GetComponent<RectTransform>();
					m_offset = new Vector3(list.sizeDelta.x / 2f, 0, 0);
					list.gameObject.SetActive(true);
					m_secondList = new PersonalScoreDetailList(window, list, catIcon, mouseIcon, offlineColor, aiColor, m_nameMaxLength);
					m_firstList.ListRectTransoform.localPosition -= m_offset;
					m_secondList.ListRectTransoform.localPosition += m_offset;
				}
				// Starts hidden; ShowScoreList opens it and CloseScoreList hides it again.
				m_gameObject.SetActive(false);
			}
			
			/// <summary>
			/// Fills rows in rank order and uses rank i + 1. Example with m_listMaxCount 12 and 15
			/// players: the first column gets ranks 1 to 12 and the second column gets ranks 13 to
			/// 15 in rows 0 to 2.
			/// </summary>
			public void ShowScoreList(List<Player> data, bool gameOver = false)
			{
				if (gameOver)
				{
					// At game over the panel moves to m_finalPosition, and the move is not undone
					// here.
					m_gameObject.transform.localPosition = m_finalPosition;
				}
				if (data.Count <= m_listMaxCount)
				{
					for (int i = 0; i < data.Count; i++)
					{
						m_firstList.UpdateItemValue(i, i + 1, data[i]);
					}
				}
				else
				{
					for (int i = 0; i < m_listMaxCount; i++)
					{
						m_firstList.UpdateItemValue(i, i + 1, data[i]);
					}
					for (int i = m_listMaxCount; i < data.Count; i++)
					{
						m_secondList.UpdateItemValue(i - m_listMaxCount, i + 1, data[i]);
					}
				}
				m_gameObject.SetActive(true);
			}

			public void CloseScoreList()
			{
				m_gameObject.SetActive(false);
			}
		}
        #endregion

        #region Coundown Widget

		/// <summary>
		/// Shows remaining time as mm:ss. Only the TimeSpan's Minutes and Seconds components are
		/// used, so 1:05:30 would display 05:30.
		/// </summary>
		class CoundDownWidget
		{
			Text m_time;

			public CoundDownWidget(Transform trans)
			{
				m_time = trans.Find("Time").GetComponent<Text>();
			}

			public void SetRemainTime(TimeSpan remainTime)
			{
				m_time.text = string.Format("{0:00}:{1:00}", remainTime.Minutes, remainTime.Seconds);
			}
		}
        #endregion

        #region Barrage Widget

		/// <summary>
		/// Scrolling text that crosses the screen from right to left. Each message is a clone of
		/// the hidden "Text" template under the widget.
		/// </summary>
		class BarrageWidget
		{
            List<BarrageItem> m_items = new List<BarrageItem>();
			GameObject m_textItem;
			Transform m_transform;
			float m_screenWidth;

			public BarrageWidget(Transform trans)
			{
				m_transform = trans;
				m_textItem = trans.Find("Text").gameObject;
				m_screenWidth = UIRoot.GetInstance().ReferenceResolution.x;
			}

            /// <summary>
            /// Random font size 25 to 35 and random y offset -30 to -200, since Random.Range's
            /// integer maximum is exclusive. The speed is the reference width divided by 4 or 5, so
            /// a line crosses in 4 or 5 seconds; with a width of 1920 that is 480 or 384 units per
            /// second.
            /// </summary>
            public void AddBarrageItem(string text)
            {
                var label = Object.Instantiate(m_textItem).GetComponent<Text>();
                label.gameObject.SetActive(true);
                label.rectTransform.SetParent(m_transform, false);
				label.text = text;
                label.fontSize = UnityEngine.Random.Range(25, 36);
                float speed = m_screenWidth / UnityEngine.Random.Range(4, 6);
                int y =  -UnityEngine.Random.Range(30, 201);
				m_items.Add(new BarrageItem(label, speed, y, m_screenWidth));
            }

			/// <summary>
			/// RemoveAll drops every item whose Update reports that it destroyed its label.
			/// </summary>
			public void Update()
			{
				if (m_items.Count > 0)
				{
					m_items.RemoveAll(item => item.Update());
				}
			}

			/// <summary>
			/// Starts at x equal to the reference width and moves left each frame. It destroys its
			/// label once x goes below zero.
			/// </summary>
			class BarrageItem
			{
				Text m_text;
				float m_speed;
				Vector2 m_position;
				public BarrageItem(Text text, float speed, float y, float screenWidth)
				{
					m_text = text;
					m_speed = speed;
					m_position = new Vector2(screenWidth, y);
					m_text.rectTransform.anchoredPosition = m_position;
				}

				public bool Update()
				{
					m_position.x -= Time.deltaTime * m_speed;
					if (m_position.x < 0)
					{
						Object.Destroy(m_text.gameObject);
						return true;
					}
					m_text.rectTransform.anchoredPosition = m_position;
					return false;
				}
			}
		}
        #endregion

        #region Role SP Widget

		/// <summary>
		/// SP bottle, count and full marker, plus the "SP spawned" hint. The hint is looked up
		/// beside this widget under the window, not inside it.
		/// </summary>
		class RoleSPWidget
		{
			private Text m_spCount;
			private Image m_spStuff;
			private Tweener m_spCountTween;
			private DOTweenAnimation m_spTweenAnimation;

			private GameObject m_spSpawnedHint;
			private GameObject m_full;
			private Text m_spSpawnedText;
			private DOTweenAnimation m_spSpawnTweenAnimation;

			public RoleSPWidget(Transform trans)
			{
				var spBottle = trans.Find("SPBottle");
				m_spStuff = spBottle.Find("SPStuff").GetComponent<Image>();
				m_spTweenAnimation = spBottle.GetComponent<DOTweenAnimation>();
				m_spCount = trans.Find("SPNum").GetComponent<Text>();
                m_full = trans.Find("Full").gameObject;

				m_spSpawnedHint = trans.parent.Find("SPSpawnedHint").gameObject;
				m_spSpawnedText = m_spSpawnedHint.transform.Find("Text").GetComponent<Text>();
				m_spSpawnTweenAnimation = m_spSpawnedHint.GetComponent<DOTweenAnimation>();
			}

			public void SPSpawned(string text)
			{
				m_spSpawnedHint.SetActive(true);
				m_spSpawnedText.text = text;
				m_spSpawnTweenAnimation.DORestart();
			}

			public void SPSpawnedComplete()
			{
				m_spSpawnTweenAnimation.DOPause();
				m_spSpawnedHint.SetActive(false);
			}

			/// <summary>
			/// Skips everything when the displayed count text already equals currentSP. Otherwise
			/// it sets the fill to currentSP / maxSP (30 of 100 gives 0.3) and shows the full
			/// marker when current reaches max.
			/// </summary>
			public void SetRoleSP(int currentSP, int maxSP, bool playAnimation)
			{
				string count = currentSP.ToString();
				if (m_spCount.text == count)
				{
					return;
				}
				m_spCount.text = count;
				m_spStuff.fillAmount = (float)currentSP / maxSP;
                m_full.SetActive(currentSP >= maxSP);

				if (playAnimation)
				{
					// Rewinding the previous pulse first returns the text to its starting scale,
					// so back-to-back pulses do not stack on a half-grown scale.
					if (m_spCountTween != null)
					{
						m_spCountTween.Rewind(true);
					}
					// Grows the count to 1.5 times over 0.3 seconds, and the second yoyo loop
					// brings it back.
					m_spCountTween = m_spCount.transform.DOScale(1.5f, 0.3f).SetLoops(2, LoopType.Yoyo);
					m_spTweenAnimation.DORestart();
				}
			}

			public Vector3 GetSPBottlePosition()
			{
				return m_spStuff.transform.position;
			}
		}
		#endregion

		/// <summary>
		/// Description of one minimap icon. The properties sort types into static (storage spot),
		/// dynamic (cheese), event (score and catch), and everything else as player icons.
		/// </summary>
		public class UIMapIconData
		{
			public uint Id;
			public UIMapIconType Type;
			public string Icon;
			public Protocol.Battle.Transform Transform;
			public bool AutoDestroy;

			public UIMapIconData(uint id, UIMapIconType type, string icon, Protocol.Battle.Transform transform, bool autoDestroy)
			{
				Id = id;
				Type = type;
				Icon = icon;
				Transform = transform;
				AutoDestroy = autoDestroy;
			}

			public bool IsStaticElement
			{
				get { return Type == UIMapIconType.CheeseStorageSpot; }
			}

			public bool IsDynamicElement
			{
				get { return Type == UIMapIconType.Cheese; }
			}

			public bool IsEvent
			{
				get { return Type == UIMapIconType.CatScore || Type == UIMapIconType.MouseScore || Type == UIMapIconType.CatchMouse; }
			}

			public bool IsCat
			{
				get { return Type == UIMapIconType.LocalCat || Type == UIMapIconType.OtherCat; }
			}

			public bool IsLocal
			{
				get { return Type == UIMapIconType.LocalCat || Type == UIMapIconType.LocalMouse || Type == UIMapIconType.LocalMouseCarryCheese; }
			}

			public bool CarryCheese
			{
				get { return Type == UIMapIconType.LocalMouseCarryCheese || Type == UIMapIconType.OtherMouseCarryCheese; }
			}
		}

        #region UIMapWidget

		/// <summary>
		/// Minimap. It scales world positions into the map rect and keeps pooled icons in separate
		/// layers for static elements, dynamic elements, players and events.
		/// </summary>
		[Serializable]
		class UIMapWidget
		{
			[SerializeField]
			float m_autoDestroyTime = 1;

			[SerializeField]
			Sprite m_cheeseIcon;

			[SerializeField]
			Sprite m_cheeseStorageSpot;

			[SerializeField]
			Sprite m_catScore;

			[SerializeField]
			Sprite m_mouseScore;

			[SerializeField]
			Sprite m_catchMouse;

			/// <summary>
			/// m_mapIconData caches one data object per id. m_mapIcons holds the player and cheese
			/// icons driven by UpdateIcons, and m_eventIcons holds the timed event markers.
			/// m_needDestroyKeys is scratch space, so a dictionary is never changed while it is
			/// being enumerated.
			/// </summary>
			private Dictionary<uint, UIMapIconData> m_mapIconData = new Dictionary<uint, UIMapIconData>();
			private Dictionary<uint, Icon> m_mapIcons = new Dictionary<uint, Icon>();
            private Dictionary<uint, Icon> m_eventIcons = new Dictionary<uint, Icon>();
			private Queue<KeyValuePair<uint, Icon>> m_needDestroyKeys = new Queue<KeyValuePair<uint, Icon>>();

			/// <summary>
			/// One pool per template. Static icons never return to a pool, because RemoveIcon has
			/// no branch for them.
			/// </summary>
			private Queue<Icon> m_playerPool = new Queue<Icon>();
			private Queue<Icon> m_eventPool = new Queue<Icon>();
			private Queue<Icon> m_elementPool = new Queue<Icon>();
			private GameObject m_playerDummy;
			private GameObject m_elementDummy;
			private GameObject m_eventDummy;
			private RectTransform m_staticElementParent;
			private RectTransform m_dynamicElementParent;
			private RectTransform m_playerParent;
			private Image m_map;
			private GameObject m_gameObject;
			private InBattleWindow m_window;
			/// <summary>
			/// Canvas units per world unit, set by InitializeMapIcons. Until then it is zero, and
			/// every icon sits at the origin.
			/// </summary>
			private float m_worldToWidget;

			/// <summary>
			/// Takes the map sprite from the scene's MapWidgetSpriteHolder. It keeps the rect's
			/// width for a wide texture, or its height otherwise, and scales the other side to the
			/// texture's aspect ratio. Example: a 1024x512 texture on a 400x400 rect gives 400x200.
			/// The three icon layers are then sized to match.
			/// </summary>
			public void InitializeMap(Transform tran, InBattleWindow window)
			{
				m_window = window;
				m_map = tran.GetComponent<Image>();
				m_map.sprite = GameObject.Find("LevelStatics/MapWidgetSpriteHolder").GetComponent<MapWidgetSpriteHolder>().Map;
				if (m_map.sprite.texture.width > m_map.sprite.texture.height)
				{
					m_map.rectTransform.sizeDelta = new Vector2(m_map.rectTransform.sizeDelta.x, m_map.rectTransform.sizeDelta.y * m_map.sprite.texture.height / m_map.sprite.texture.width);
				}
				else
				{
					m_map.rectTransform.sizeDelta = new Vector2(m_map.rectTransform.sizeDelta.x * m_map.sprite.texture.width / m_map.sprite.texture.height, m_map.rectTransform.sizeDelta.y);
				}
				m_gameObject = tran.gameObject;
				m_playerDummy = tran.Find("PlayerDummy").gameObject;
				m_elementDummy = tran.Find("ElementDummy").gameObject;
				m_eventDummy = tran.Find("EventDummy").gameObject;
				m_playerParent = tran.Find("Players").GetComponent<RectTransform>();
				m_staticElementParent = tran.Find("StaticElements").GetComponent<RectTransform>();
				m_dynamicElementParent = tran.Find("DynamicElements").GetComponent<RectTransform>();
				m_playerParent.sizeDelta = m_dynamicElementParent.sizeDelta = m_staticElementParent.sizeDelta = m_map.rectTransform.sizeDelta;
			}

			/// <summary>
			/// The scale factor is the map width over the world width, so a 400-unit map for an
			/// 80-unit world gives 5. The static icons built here are kept in no dictionary, so
			/// they are placed once and never moved or cleaned.
			/// </summary>
			public void InitializeMapIcons(Vector2 size, IEnumerable<UIMapIconData> staticIcons)
			{
				m_worldToWidget = m_map.rectTransform.sizeDelta.x / size.x;
				foreach (var item in staticIcons)
				{
					var icon = new Icon(this, item, m_elementDummy);
					icon.SetWorldTransform(item.Transform);
					icon.Update();
				}
			}

			/// <summary>
			/// A duplicate id is ignored while its marker still exists. Event markers leave
			/// m_eventIcons only after Destroy clears HasUpdate, for example when their
			/// auto-destroy countdown ends.
			/// </summary>
			public void AddEventIcon(UIMapIconData data)
			{
				if (!m_eventIcons.ContainsKey(data.Id))
				{
					var icon = GetIcon(data);
					icon.SetWorldTransform(data.Transform);
					m_eventIcons.Add(data.Id, icon);
				}
			}

			/// <summary>
			/// Moves every live icon. Only event markers are swept here; player and cheese icons
			/// are swept by UpdateIcons.
			/// </summary>
			public void Update()
			{
				foreach (var icon in m_mapIcons.Values)
				{
					icon.Update();
				}
				foreach (var icon in m_eventIcons.Values)
				{
					icon.Update();
				}
                CleanIcons(m_eventIcons);
			}

			/// <summary>
			/// Mark and sweep: every icon is first marked stale, each listed id is created if
			/// missing and re-marked by SetWorldTransform, and CleanIcons then destroys whatever
			/// was not listed.
			/// </summary>
			public void UpdateIcons(IEnumerable<UIMapIconData> icons)
			{
				foreach (var icon in m_mapIcons.Values)
				{
					icon.HasUpdate = false;
				}
				foreach (var item in icons)
				{
					if (!m_mapIcons.ContainsKey(item.Id))
					{
						var icon = GetIcon(item);
						m_mapIcons.Add(item.Id, icon);
					}
					m_mapIcons[item.Id].SetWorldTransform(item.Transform);
					m_mapIcons[item.Id].UpdateIcon(item);
				}
                CleanIcons(m_mapIcons);
			}

			/// <summary>
			/// Collects the stale entries first and removes them afterwards, because a Dictionary
			/// cannot be changed inside its own foreach.
			/// </summary>
			private void CleanIcons(Dictionary<uint, Icon> icons)
			{
				if (icons.Count <= 0)
				{
					return;
				}
				foreach (var item in icons)
				{
					if (!item.Value.HasUpdate)
					{
						m_needDestroyKeys.Enqueue(item);
					}
				}
				while (m_needDestroyKeys.Count > 0)
				{
					var item = m_needDestroyKeys.Dequeue();
					item.Value.Destroy();
					icons.Remove(item.Key);
				}
			}

			/// <summary>
			/// Takes an icon from the pool for the data's category, or clones that category's
			/// template, then ResetIcon re-parents and restyles it for the new data.
			/// </summary>
			private Icon GetIcon(UIMapIconData data)
			{
                Icon icon;
				if (data.IsStaticElement || data.IsDynamicElement)
				{
                    if (m_elementPool.Count > 0)
					{
						icon = m_elementPool.Dequeue();
					}
					else
					{
                        icon = new Icon(this, data, m_elementDummy);
					}
				}
                else if (data.IsEvent)
                {
                    if (m_eventPool.Count > 0)
					{
						icon = m_eventPool.Dequeue();
					}
					else
					{
						icon = new Icon(this, data, m_eventDummy);
					}
                }
				else
				{
                    if (m_playerPool.Count > 0)
					{
						icon = m_playerPool.Dequeue();
					}
					else
					{
						icon = new Icon(this, data, m_playerDummy);
					}
				}
				icon.ResetIcon(data);
				return icon;
			}

			private void RemoveIcon(Icon icon)
			{
				if (icon.IsPlayer)
				{
					m_playerPool.Enqueue(icon);
				}
                else if (icon.IsEvent)
                {
                    m_eventPool.Enqueue(icon);
                }
				else if (icon.IsDynamicElement)
				{
					m_elementPool.Enqueue(icon);
				}
			}

			/// <summary>
			/// Non-player types use fixed inspector sprites. Players fall through to the window's
			/// portrait cache, keyed by data.Icon.
			/// </summary>
			private Sprite LoadSprite(UIMapIconData data)
			{
				if (data.Type == UIMapIconType.Cheese)
				{
					return m_cheeseIcon;
				}
				if (data.Type == UIMapIconType.CheeseStorageSpot)
				{
					return m_cheeseStorageSpot;
				}
				if (data.Type == UIMapIconType.CatScore)
				{
					return m_catScore;
				}
				if (data.Type == UIMapIconType.MouseScore)
				{
					return m_mouseScore;
				}
				if (data.Type == UIMapIconType.CatchMouse)
				{
					return m_catchMouse;
				}

				return m_window.LoadSprite(data.Icon, false);
			}

			/// <summary>
			/// The same object is returned for an id on every call, so callers may hold it and see
			/// later type changes.
			/// </summary>
			public UIMapIconData GetUIMapIconData(uint id, UIMapIconType type, string icon, Protocol.Battle.Transform transform, bool autoDestroy)
			{
				if (m_mapIconData.ContainsKey(id))
				{
					m_mapIconData[id].Type = type;
				}
				else
				{
					m_mapIconData.Add(id, new UIMapIconData(id, type, icon, transform, autoDestroy));
				}

				return m_mapIconData[id];
			}

			/// <summary>
			/// One map marker backed by a clone of a template. Camp, local highlight and cheese
			/// parts exist only on player icons.
			/// </summary>
			class Icon
			{
				public bool IsDynamicElement {get; private set;}
				public bool IsEvent {get; private set;}
                public bool IsPlayer {get; private set;}
                public bool IsLocalPlayer {get; private set;}
				public bool HasUpdate;

				UIMapWidget m_map;
				Image m_icon;
				Image m_camp;
				GameObject m_carryCheese;
				Image m_isLocal;
				UIMapIconType? m_lastType;
				Protocol.Battle.Transform m_worldTransform;
				RectTransform m_transform;
				float m_countDown;
				Vector2? m_lastPosition;

				/// <summary>
				/// Element and event templates need only an Icon child. The Camp, Cheese and root
				/// Image lookups run only for player data.
				/// </summary>
				public Icon(UIMapWidget map, UIMapIconData data, GameObject dummy)
				{
					m_map = map;
                    var go = Object.Instantiate(dummy);
                    m_transform = go.GetComponent<RectTransform>();
                    m_icon = go.transform.Find("Icon").GetComponent<Image>();
                    if (!data.IsStaticElement && !data.IsDynamicElement && !data.IsEvent)
                    {
                        m_camp = go.transform.Find("Camp").GetComponent<Image>();
                        m_isLocal = go.GetComponent<Image>();
                        m_carryCheese = go.transform.Find("Cheese").gameObject;
                    }
                    
                    ResetIcon(data);
				}

				public void ResetIcon(UIMapIconData data)
				{
					// Named by type plus id, for example "Cheese12", which makes clones easy to
					// tell apart in the hierarchy.
					m_transform.name = data.Type + data.Id.ToString();
					if (data.IsStaticElement)
					{
						m_transform.SetParent(m_map.m_staticElementParent, false);
					}
					else if (data.IsDynamicElement)
					{
						m_transform.SetParent(m_map.m_dynamicElementParent, false);
                        IsDynamicElement = true;
					}
					else if (data.IsEvent)
					{
						m_transform.SetParent(m_map.m_gameObject.transform, false);
                        IsEvent = true;
					}
					else
					{
                        IsLocalPlayer = data.IsLocal;
						// The local player's icon is parented to the map root rather than the
						// Players layer.
						m_transform.SetParent(data.IsLocal ? m_map.m_gameObject.transform : m_map.m_playerParent, false);
                        IsPlayer = true;
					}

					m_icon.sprite = m_map.LoadSprite(data);
                    if (!data.IsStaticElement && !data.IsDynamicElement && !data.IsEvent)
                    {
                        m_camp.color = data.IsCat ? AppRuntime.ClientConfig.DefaultCatUIColor : AppRuntime.ClientConfig.DefaultMouseUIColor;
                        m_isLocal.enabled = data.IsLocal;
                        m_carryCheese.SetActive(data.CarryCheese);
                    }
                    // -1 turns the countdown off. Otherwise the icon vanishes after
                    // m_autoDestroyTime seconds.
                    m_countDown = data.AutoDestroy ? m_map.m_autoDestroyTime : -1;
					m_transform.gameObject.SetActive(true);
				}

				/// <summary>
				/// Restyles only when the type differs from the last one applied. m_lastType starts
				/// as null, so the first call always applies.
				/// </summary>
				public void UpdateIcon(UIMapIconData data)
				{
					if (data.Type == m_lastType)
					{
						return;
					}
					m_lastType = data.Type;
					m_icon.sprite = m_map.LoadSprite(data);
                    if (!data.IsStaticElement && !data.IsDynamicElement && !data.IsEvent)
                    {
                        m_carryCheese.SetActive(data.CarryCheese);
                    }
				}

				/// <summary>
				/// Marks the icon as alive for the current sweep. The position snaps immediately
				/// only the first time after creation or Destroy, while m_lastPosition is null;
				/// later movement comes from Update.
				/// </summary>
				public void SetWorldTransform(Protocol.Battle.Transform transform)
				{
					HasUpdate = true;
					m_worldTransform = transform;
					if (m_lastPosition == null)
					{
						m_lastPosition = m_worldTransform.GetPawnPosition() * m_map.m_worldToWidget;
						m_transform.anchoredPosition = m_lastPosition.Value;
					}
				}

				/// <summary>
				/// While a countdown runs, the icon stays put and is destroyed when the countdown
				/// reaches zero, about one second with the default time. Otherwise it follows its
				/// world transform each frame.
				/// </summary>
				public void Update()
				{
					if (m_countDown >= 0)
					{
						m_countDown -= Time.deltaTime;
						if (m_countDown <= 0)
						{
							Destroy();
						}
						return;
					}
					if (m_worldTransform != null)
					{
						bool hasTransform;
						var position = InBattleWindow.GetPawnPosition(m_worldTransform, out hasTransform) * m_map.m_worldToWidget;
						m_transform.anchoredPosition = position;
					}
				}

				/// <summary>
				/// Does nothing if the icon is already inactive. Clearing HasUpdate lets the next
				/// CleanIcons drop it from its dictionary, and clearing m_lastPosition makes a
				/// reused icon snap to its new spot.
				/// </summary>
				public void Destroy()
				{
					if (!m_transform.gameObject.activeSelf)
					{
						return;
					}
					HasUpdate = false;
					m_lastPosition = null;
					m_transform.gameObject.SetActive(false);
					m_map.RemoveIcon(this);
				}
			}
		}
		#endregion

		#region Scene Resource Widget

		/// <summary>
		/// Cheese and SP counts in the scene. Each text is written only when its number changes;
		/// the null start forces the first write.
		/// </summary>
		class SceneResourceWidget
		{
			Text m_cheeseCount;
			Text m_spCount;
			int? m_cheeseCountNum;
			int? m_spCountNum;

			public SceneResourceWidget(Transform trans)
			{
				m_cheeseCount = trans.Find("CheeseNum").GetComponent<Text>();
				m_spCount = trans.Find("SPNum").GetComponent<Text>();
			}

			public void SetSceneResourceCount(int cheeseCount, int spCount)
			{
				if (m_cheeseCountNum != cheeseCount)
				{
					m_cheeseCount.text = cheeseCount.ToString();
					m_cheeseCountNum = cheeseCount;
				}

				if (m_spCountNum != spCount)
				{
					m_spCount.text = spCount.ToString();
					m_spCountNum = spCount;
				}
			}
		}
		#endregion

		#region Skill Widget
		/// <summary>
		/// One skill button, hidden until SetSkill gives it an icon. It has cooldown and
		/// SP-shortage overlays.
		/// </summary>
		class SkillItem
		{
			Image m_icon;
			Image m_cooldown;
			GameObject m_spNotEnough;
			Text m_count;
			Transform m_transform;
			int? m_lastCount;

			public SkillItem(Transform tran)
			{
				m_icon = tran.Find("Mask/Icon").GetComponent<Image>();
				m_cooldown = tran.Find("Mask/CD").GetComponent<Image>();
				m_count = tran.Find("Count").GetComponent<Text>();
				m_spNotEnough = tran.Find("Mask/SP").gameObject;
				m_transform = tran;
				m_transform.gameObject.SetActive(false);
			}

			public void SetSkill(Sprite icon)
			{
				m_icon.sprite = icon;
				m_transform.gameObject.SetActive(true);
			}

			/// <summary>
			/// available toggles raycastTarget, so the icon takes taps only while the skill is
			/// usable. A count of zero or less shows the SP overlay. The overlay's fill is 1 -
			/// cdProgress, so 0.25 progress shows 0.75 and the overlay shrinks as progress rises.
			/// </summary>
			public void SetSkillState(float? cdProgress, int count, bool available)
			{
				if (m_icon.raycastTarget != available)
				{
					m_icon.raycastTarget = available;
				}

				if (m_lastCount != count)
				{
					m_lastCount = count;
					m_count.text = count.ToString();
				}

				m_spNotEnough.SetActive(count <= 0);

				if (cdProgress != null)
				{
					cdProgress = 1 - cdProgress;
					m_cooldown.fillAmount = cdProgress.Value;
					if (!m_cooldown.enabled)
					{
						m_cooldown.enabled = true;
					}
				}
				else if (m_cooldown.enabled)
				{
					m_cooldown.enabled = false;
				}
			}
		}

		/// <summary>
		/// The two skill buttons, the abort button and the can't-pass hint. The hint sits beside
		/// the CustomLayout container and starts hidden.
		/// </summary>
		class SkillWidget
		{
			public SkillItem NormalSkill;
			public SkillItem SpecialSkill;
			GameObject m_abort;
			GameObject m_cantThrough;

			public SkillWidget(Transform tran)
			{
				NormalSkill = new SkillItem(tran.Find("Skill1"));
				SpecialSkill = new SkillItem(tran.Find("Skill2"));
				m_abort = tran.Find("Abort").gameObject;
				m_cantThrough = tran.parent.Find("CantThrough").gameObject;
				m_cantThrough.SetActive(false);
			}

			//切换技能释放按钮
			public void ShowAbortButton(bool show)
			{
				m_abort.SetActive(show);
			}

			//不可穿越的提示语
			public void ShowCantThrough(bool show)
			{
				m_cantThrough.SetActive(show);
			}
		}

		#endregion

        #region Anullus Widget

		/// <summary>
		/// Ring progress indicator drawn with an Image's fillAmount. When it fills, it hides itself
		/// and raises OnAnnulusAnimationFinish.
		/// </summary>
		class AnnulusWidget
		{
			public event Action OnAnnulusAnimationFinish;

			Image m_annulus;
			float m_delay;

			public AnnulusWidget(Transform tran)
			{
				m_annulus = tran.GetComponent<Image>();
			}

			/// <summary>
			/// The diameter is twice the radius, the fill restarts at zero, and the delay is kept
			/// for PlayAnnulusAnimation's remapping.
			/// </summary>
			public void InitAnnulusWidget(float radius, float delay = 0f, bool clockwise = true)
			{
				m_delay = delay;
				m_annulus.fillAmount = 0f;
				m_annulus.fillClockwise = clockwise;
				m_annulus.rectTransform.sizeDelta = new Vector2(2 * radius, 2 * radius);
			}

			public void PlayAnnulusAnimation(float progress)
			{
				// Remaps progress past the delay into 0..1, and Image clamps fillAmount to that
				// range. With delay 0.3, a progress of 0.2 shows an empty ring and 1.0 a full one.
				progress = (progress - m_delay) / (1 - m_delay);
				m_annulus.gameObject.SetActive(true);
				m_annulus.fillAmount = progress;
				if (m_annulus.fillAmount >= 1)
				{
					m_annulus.gameObject.SetActive(false);
					if (OnAnnulusAnimationFinish != null)
					{
						OnAnnulusAnimationFinish();
					}
				}
			}

			public void StopAnnulusAnimation()
			{
				m_annulus.gameObject.SetActive(false);
				m_annulus.fillAmount = 0f;
			}
		}
		#endregion

		#region Mouse Death Hint Widget

		/// <summary>
		/// Death panel. SetDeathReason opens it, SetReBornTime updates its countdown text, and
		/// ReBorned closes it.
		/// </summary>
		class MouseDeathHintWidget
		{
			Text m_deathReason;
			Text m_reBornTime;
			GameObject m_gameObject;

			public MouseDeathHintWidget(Transform tran)
			{
				m_deathReason = tran.Find("DeathReason").GetComponent<Text>();
				m_reBornTime = tran.Find("ReBornTime").GetComponent<Text>();
				m_gameObject = tran.gameObject;
			}

			public void SetDeathReason(string reason)
			{
				m_gameObject.SetActive(true);
				m_deathReason.text = reason;
			}

			public void SetReBornTime(string time)
			{
				m_reBornTime.text = time;
			}

			public void ReBorned()
			{
				m_gameObject.SetActive(false);
			}
		}
        #endregion

        #region Game Over Widget

        class GameOverWidget
        {
            Text m_text;
            GameObject m_gameObject;

			public GameOverWidget(Transform tran)
			{
				m_text = tran.Find("Title").GetComponent<Text>();
				m_gameObject = tran.gameObject;
			}

			public void ShowGameOver(string title)
			{
				m_text.text = title;
				m_gameObject.SetActive(true);
			}

			public void CloseGameOver()
			{
				m_gameObject.SetActive(false);
			}
        }
        #endregion

        #region Enemy Warning Widget

		/// <summary>
		/// Full-screen warning tint. It plays a DOTween animation while enemies are near, then
		/// fades back to m_originalColor and hides.
		/// </summary>
		[Serializable]
		class EnemyWarningWidget
		{
			[SerializeField]
			float m_closeEnemyWarningTime = 0.5f;

			[SerializeField]
			Color m_originalColor = Color.white;

			DOTweenAnimation m_animation;
			Image m_image;
			Tween m_colorFallBackTween;

			bool m_showEnemyWarning;

			public void Initialize(Transform tran)
			{
				m_animation = tran.GetComponent<DOTweenAnimation>();
				m_image = tran.GetComponent<Image>();
				m_image.color = m_originalColor;
			}

			public void SetEnemyWarning(bool show)
			{
				if (show)
				{
					ShowEnemyWarning();
				}
				else
				{
					CloseEnemyWarning();
				}
			}

			private void ShowEnemyWarning()
			{
				// The flag stops repeated show calls from restarting the animation every frame.
				if (m_showEnemyWarning)
				{
					return;
				}

				// Kills a fade still in progress; otherwise its OnComplete would hide the warning
				// that was just shown again.
				if (m_colorFallBackTween != null)
				{
					m_colorFallBackTween.Kill();
					m_colorFallBackTween = null;
				}

				m_image.gameObject.SetActive(true);
				m_animation.DORestart();
				m_showEnemyWarning = true;
			}

			private void CloseEnemyWarning()
			{
				if (!m_showEnemyWarning)
				{
					return;
				}
				m_animation.DOPause();
				// Pauses the pulse where it is and fades linearly to the original color over
				// m_closeEnemyWarningTime, then hides the image.
				m_colorFallBackTween = m_image.DOColor(m_originalColor, m_closeEnemyWarningTime).SetEase(Ease.Linear).OnComplete(() => {
					m_colorFallBackTween = null;
					m_image.gameObject.SetActive(false);
				});
				m_showEnemyWarning = false;
			}
		}
		#endregion

        #region Setting Widget
		/// <summary>
		/// Delay label; the inspector flag chooses whether ping or round-trip time is shown.
		/// </summary>
		[Serializable]
		class SettingWidget
		{
			[SerializeField]
			private bool m_usePing;

			private Text m_delay;

			public void Initialize(Transform tran)
			{
				m_delay = tran.Find("Delay").GetComponent<Text>();
			}

			public void UpdatePing(uint ping, uint rtt)
			{
				m_delay.text = string.Format("{0}ms", m_usePing ? ping : rtt);
			}
		}
        #endregion
        #region Map Arrow Widget
		/// <summary>
		/// Per-enemy arrow settings keyed by Id. The camera and enemy transforms are kept by
		/// reference and read again every frame.
		/// </summary>
		public class PerceptionArrowData
		{
			public string Id;
			public string Icon;
			public Color BackgroundColor;
			public bool CarryCheese;
			public Transform CameraTransform;
			public Protocol.Battle.Transform EnemyTransform;
			public Vector2 EnemyColliderOffset;

			public PerceptionArrowData(string id, string icon, Color backgroundColor, bool carryCheese,
				Transform cameraTransform, Protocol.Battle.Transform enemyTransform, Vector2 enemyColliderOffset)
			{
				Id = id;
				Icon = icon;
				BackgroundColor = backgroundColor;
				CarryCheese = carryCheese;
				CameraTransform = cameraTransform;
				EnemyTransform = enemyTransform;
				EnemyColliderOffset = enemyColliderOffset;
			}
		}

		/// <summary>
		/// Places arrows on a ring around the camera's screen point, each pointing toward an enemy
		/// the caller lists. Arrows are reused by id and shrink as the enemy gets farther away.
		/// </summary>
		[Serializable]
		class PerceptionArrowWidget
		{
			[RangeAttribute(0, 1), SerializeField]
			float m_minScale = 0.5f;

			[SerializeField]
			float m_minDistance = 3.9f;

			[SerializeField]
			float m_maxDistance = 5.7f;

			[SerializeField]
			float m_smoothTime = 0.2f;

			InBattleWindow m_window;

			GameObject m_arrowItem;
			Transform m_transform;

			List<PerceptionArrowItem> m_items;
			Dictionary<string, PerceptionArrowData> m_arrowData;

			/// <summary>
			/// Converts world units to canvas units. orthographicSize is half the view height in
			/// world units, and half the canvas height is the same span in canvas units. Example:
			/// size 6 and canvas height 1080 give 5.7 / 6 * 540 = 513, and the minimum gives 351.
			/// </summary>
			public float MaxUIDistance
			{
				get { return m_maxDistance / Camera.main.orthographicSize * s_canvas.sizeDelta.y / 2; }
			}

			public float MinUIDistance
			{
				get { return m_minDistance / Camera.main.orthographicSize * s_canvas.sizeDelta.y / 2; }
			}

			public void Initialize(InBattleWindow window, Transform transform)
			{
				m_window = window;
				m_transform = transform;
				m_arrowItem = transform.Find("PerceptionArrow").gameObject;
				m_items = new List<PerceptionArrowItem>();
				m_arrowData = new Dictionary<string, PerceptionArrowData>();
			}

			public void Update()
			{
				if (m_items != null)
				{
					foreach (var item in m_items)
					{
						item.Update();
					}
				}
			}

			/// <summary>
			/// Mark and sweep by Id: existing arrows are matched first, then an unclaimed inactive
			/// arrow is reused, then a new one is cloned. Activation flags are set at the end, and
			/// the GameObjects follow in the next Update.
			/// </summary>
			public void UpdateItems(IEnumerable<PerceptionArrowData> enemies)
			{
				foreach (var item in m_items)
				{
					item.HasUpdate = false;
				}
				foreach (var enemy in enemies)
				{
					var arrow = m_items.Find(x => x.Id == enemy.Id);
					if (arrow == null)
					{
						arrow = GetDisableItem();
						if (arrow == null)
						{
							arrow = InstantiateItem();
							m_items.Add(arrow);
						}
					}
					arrow.UpdateItem(enemy, m_window.LoadSprite(enemy.Icon, false));
					arrow.HasUpdate = true;
				}

				foreach (var item in m_items)
				{
					item.SetItemActive(item.HasUpdate);
				}
			}

			public void CloseAllArrows()
			{
				foreach (var item in m_items)
				{
					item.SetItemActive(false);
				}
			}

			/// <summary>
			/// Needs both inactive and unclaimed in this pass, so a single call never gives one
			/// arrow to two enemies.
			/// </summary>
			private PerceptionArrowItem GetDisableItem()
			{
				foreach (var item in m_items)
				{
					if (!item.IsActive && !item.HasUpdate)
					{
						return item;
					}
				}
				return null;
			}

			private PerceptionArrowItem InstantiateItem()
			{
				var go = Object.Instantiate(m_arrowItem, m_transform);
				return new PerceptionArrowItem(this, go);
			}

			public bool ContainsPerceptionArrowData(string id)
			{
				return m_arrowData.ContainsKey(id);
			}

			public PerceptionArrowData UpdatePerceptionArrowData(string id, bool carryCheese)
			{
				m_arrowData[id].CarryCheese = carryCheese;
				return m_arrowData[id];
			}

			public PerceptionArrowData AddPerceptionArrowData(string id, string icon, Color backgroundColor, bool carryCheese, Transform cameraTransform,
				Protocol.Battle.Transform enemyTransform, Vector2 enemyColliderOffset)
			{
				if (m_arrowData.ContainsKey(id))
				{
					m_arrowData[id].CarryCheese = carryCheese;
				}
				else
				{
					m_arrowData.Add(id, new PerceptionArrowData(id, icon, backgroundColor, carryCheese, cameraTransform, enemyTransform, enemyColliderOffset));
				}

				return m_arrowData[id];
			}

			class PerceptionArrowItem
			{
				PerceptionArrowWidget m_arrowWidget;
				PerceptionArrowData m_data;
				GameObject m_gameObject;
				Image m_icon;
				Image m_arrow;
				GameObject m_cheese;
				RectTransform m_arrowTransform;
				Vector2 m_currentVelocity;
				Vector3 m_currentScaleVelocity;

				public string Id
				{
					get { return m_data == null ? null : m_data.Id; }
				}

				public bool IsActive {get; private set;}
				Vector2? m_lastPosition;
				Vector3? m_lastScale;
				public bool HasUpdate;

				public PerceptionArrowItem(PerceptionArrowWidget arrowWidget, GameObject gameObject)
				{
					m_arrowWidget = arrowWidget;
					m_gameObject = gameObject;
					m_arrow = m_gameObject.transform.Find("Arrow").GetComponent<Image>();
					m_icon = m_arrow.transform.Find("Icon").GetComponent<Image>();
					m_cheese = m_icon.transform.Find("Cheese").gameObject;
					m_arrowTransform = gameObject.GetComponent<RectTransform>();
					m_gameObject.SetActive(false);
				}

				/// <summary>
				/// Takes the new data when the id changes. When there is no last position (first
				/// use or after hiding), it snaps onto the MinUIDistance ring toward the enemy and
				/// records the current scale as the starting point for smoothing.
				/// </summary>
				public void UpdateItem(PerceptionArrowData data, Sprite icon)
				{
					if (data.Id != Id)
					{
						m_data = data;
						m_gameObject.name = Id;
						m_arrow.color = data.BackgroundColor;
					}
					if (m_icon.sprite != icon)
					{
						m_icon.sprite = icon;
					}
					if (m_lastPosition == null)
					{
						var cameraPosition = GetUIPosition((Vector2)m_data.CameraTransform.position);
						var enemyPosition = GetUIPosition(m_data.EnemyTransform.GetPawnPosition() + m_data.EnemyColliderOffset);
						var direction = (enemyPosition - cameraPosition).normalized;
						m_lastPosition = direction * m_arrowWidget.MinUIDistance + cameraPosition;
						m_arrowTransform.anchoredPosition = m_lastPosition.Value;
						m_lastScale = m_arrowTransform.localScale;
					}
					m_cheese.SetActive(data.CarryCheese);
				}

				/// <summary>
				/// The arrow stays on the MinUIDistance ring. The distance clamped to [Min, Max]
				/// sets its scale linearly, from 1 at Min to m_minScale at Max. Example: Min 351,
				/// Max 513 and minScale 0.5 give a slope of 0.5 / -162, so at distance 432 the
				/// scale is 1 - 0.25 = 0.75.
				/// </summary>
				public void Update()
				{
					m_gameObject.SetActive(IsActive);
					if (!IsActive)
					{
						return;
					}

					bool hasTransform;
					var cameraPosition = GetUIPosition((Vector2)m_data.CameraTransform.position);
					var enemyPosition = GetUIPosition(InBattleWindow.GetPawnPosition(m_data.EnemyTransform, out hasTransform) + m_data.EnemyColliderOffset);
					var distance = Mathf.Clamp(Vector2.Distance(cameraPosition, enemyPosition), m_arrowWidget.MinUIDistance, m_arrowWidget.MaxUIDistance);
					var direction = (enemyPosition - cameraPosition).normalized;
					var position = direction * m_arrowWidget.MinUIDistance + cameraPosition;
					var alpha = (1 - m_arrowWidget.m_minScale) / (m_arrowWidget.MinUIDistance - m_arrowWidget.MaxUIDistance);
					var scale = 1 + alpha * (distance - m_arrowWidget.MinUIDistance);
					// When the enemy position comes from prediction instead of a scene object,
					// position and scale are eased with SmoothDamp over m_smoothTime; otherwise
					// they are set directly.
					if (!hasTransform)
					{
						m_lastPosition = m_arrowTransform.anchoredPosition = Vector2.SmoothDamp(
							m_lastPosition.Value, position,
							ref m_currentVelocity, m_arrowWidget.m_smoothTime, float.MaxValue, Time.deltaTime);

						m_lastScale = m_arrowTransform.localScale = Vector3.SmoothDamp(
							m_lastScale.Value, new Vector3(scale, scale, 1),
							ref m_currentScaleVelocity, m_arrowWidget.m_smoothTime, float.MaxValue, Time.deltaTime);
					}
					else
					{
						m_arrowTransform.anchoredPosition = position;
						m_arrowTransform.localScale = new Vector3(scale, scale, 1);
					}
					// Turns the arrow's local up toward the enemy. Resetting the icon's world
					// rotation keeps the portrait upright.
					m_arrowTransform.localRotation = Quaternion.FromToRotation(Vector3.up, enemyPosition - cameraPosition);
					m_icon.transform.rotation = Quaternion.identity;
				}

				/// <summary>
				/// Hiding forgets the last position, so the next time the arrow is shown it snaps
				/// into place instead of sliding from where it was.
				/// </summary>
				public void SetItemActive(bool active)
				{
					IsActive = active;
					if (!active)
					{
						m_lastPosition = null;
					}
				}
			}
		}
		#endregion

        #region Statistics Widget
		/// <summary>
		/// Network and frame-rate readout, hidden at start and toggled by tapping. Each line is
		/// rewritten only when its value differs from the cached one.
		/// </summary>
		class StatisticsWidget
		{
			private Text m_ping;
			private Text m_rtt;
			private Text m_fps;
			private Text m_total;
			private Text m_receive;
			private Text m_send;
			private Text m_server;
			private Text m_userId;

			private uint? m_lastPing;
			private uint? m_lastRTT;
			private int? m_lastFPS;
			private uint? m_lastReceive;
			private uint? m_lastSend;

			private GameObject m_gameObject;
			private string m_color;

			const int m_mb = 1048576;
			const int m_kb = 1024;
			public StatisticsWidget(Transform t)
			{
				m_ping = t.Find("Ping").GetComponent<Text>();
				m_rtt = t.Find("RTT").GetComponent<Text>();
				m_fps = t.Find("FPS").GetComponent<Text>();
				m_total = t.Find("Total").GetComponent<Text>();
				m_receive = t.Find("Receive").GetComponent<Text>();
				m_send = t.Find("Send").GetComponent<Text>();
				m_server = t.Find("Server").GetComponent<Text>();
				m_userId = t.Find("UserId").GetComponent<Text>();
				// White as an RGBA hex string, "FFFFFF" plus "ff". It is passed as the first
				// argument to every localized template in this panel.
				m_color = string.Format("{0}ff", ColorUtility.ToHtmlStringRGB(Color.white));
				m_gameObject = t.gameObject;
				m_gameObject.SetActive(false);
			}

            public Transform Transform
            {
                get { return m_gameObject.transform; }
            }

			public void SetStatistics(string server, string userId)
			{
				m_server.text = string.Format(AppRuntime.StringTable["InBattleWindow.Server"], m_color, server);
				m_userId.text = string.Format(AppRuntime.StringTable["InBattleWindow.UserId"], m_color, userId);
			}

			public void OnClick()
			{
				m_gameObject.SetActive(!m_gameObject.activeSelf);
			}

			public void UpdateStatistics(uint ping, uint rtt, float fps, uint receive, uint send)
			{
				if (ping != m_lastPing)
				{
					m_ping.text = string.Format(AppRuntime.StringTable["InBattleWindow.Ping"], m_color, ping);
					m_lastPing = ping;
				}
				if (rtt != m_lastRTT)
				{
					m_rtt.text = string.Format(AppRuntime.StringTable["InBattleWindow.RTT"], m_color, rtt);
					m_lastRTT = rtt;
				}
				if (fps != m_lastFPS)
				{
					var intFPS = Mathf.FloorToInt(fps);
					m_fps.text = string.Format(AppRuntime.StringTable["InBattleWindow.FPS"], m_color, intFPS.ToString());
					m_lastFPS = intFPS;
				}
				// The total is checked before the receive and send caches are updated below, so it
				// sees the same changes those lines see.
				if (receive != m_lastReceive || send != m_lastSend)
				{
					m_total.text = GetByteString("InBattleWindow.Total", receive + send);
				}
				if (receive != m_lastReceive)
				{
					m_receive.text = GetByteString("InBattleWindow.Receive", receive);
					m_lastReceive = receive;
				}
				if (send != m_lastSend)
				{
					m_send.text = GetByteString("InBattleWindow.Send", send);
					m_lastSend = send;
				}
			}

			/// <summary>
			/// Below 1000 bytes shows whole bytes. Otherwise it divides by 1024 into KB with one
			/// decimal, and above 1000 KB divides again into MB. Example: 1500 gives "1.5" KB and
			/// 2,000,000 gives "1.9" MB.
			/// </summary>
			private string GetByteString(string type, uint bytes)
			{
				if (bytes >= 1000)
				{
					var kb = bytes / (float)m_kb;
					if (kb > 1000)
					{
						var mb = kb / m_kb;
						return string.Format(AppRuntime.StringTable[type], m_color, mb.ToString("f1"), "MB");
					}
					return string.Format(AppRuntime.StringTable[type], m_color, kb.ToString("f1"), "KB");
				}
				return string.Format(AppRuntime.StringTable[type], m_color, Mathf.FloorToInt(bytes).ToString(), "B");
			}
		}
        #endregion

        #region Character Info Widget
		/// <summary>
		/// Name tags that follow characters on screen, plus a queue of score-event pop-ups attached
		/// to the local character's tag.
		/// </summary>
		[Serializable]
		class CharacterInfoWidget
		{
			[SerializeField]
			float m_minShowTime;

			[SerializeField]
			float m_maxShowTime;

			[SerializeField]
			Vector3 m_originScale = Vector3.zero;

			[SerializeField]
			Vector2 m_nameOffset = new Vector2(10, 8);

			[SerializeField]
			Vector2 m_eventOffset = new Vector2(0, 10);

			[SerializeField]
			float m_nameMaxLength = 8;

			InBattleWindow m_window;
			RectTransform m_event;
			DOTweenAnimation m_eventAnimation;
			RectTransform m_character;
			Transform m_characterParent;
			Text m_eventText;
			Queue<string> m_events = new Queue<string>();
			float m_timer;
			List<CharacterInfoItem> m_characters = new List<CharacterInfoItem>();

			public void Initialize(InBattleWindow window, Transform tran)
			{
				m_window = window;
				m_characterParent = tran.Find("Characters");
				m_character = tran.Find("Character").GetComponent<RectTransform>();
				m_event = tran.Find("ScoreEvent").GetComponent<RectTransform>();
				m_eventText = m_event.Find("Text").GetComponent<Text>();
				m_eventAnimation = m_event.GetComponent<DOTweenAnimation>();
				m_eventAnimation.gameObject.SetActive(false);
			}

			/// <summary>
			/// Clones the tag template. The local character's tag is placed where the event pop-up
			/// sat, and the pop-up is moved under it at m_eventOffset so it follows the local
			/// character; other tags go under Characters.
			/// </summary>
			public void AddCharacter(Character character, Color offlineColor, Color aiColor)
			{
				var go = Object.Instantiate(m_character);
				if (character.IsLocalCharacter)
				{
					go.SetParent(m_event.parent);
					go.localScale = Vector3.one;
					m_event.SetParent(go);
					m_event.anchoredPosition = m_eventOffset;
				}
				else
				{
					go.SetParent(m_characterParent);
					go.localScale = Vector3.one;
				}
				go.gameObject.SetActive(true);
				
				m_characters.Add(new CharacterInfoItem(m_window, go, character, m_nameOffset, offlineColor, aiColor, m_nameMaxLength));
			}

			/// <summary>
			/// A shown event stays up until m_maxShowTime, or only until m_minShowTime if more
			/// events are waiting. Example: with 1 and 3 seconds, a lone event lasts 3 seconds but
			/// is replaced after 1 second when another is queued. A freed slot takes the next event
			/// in the same frame.
			/// </summary>
			public void Update()
			{
				if (m_eventAnimation.gameObject.activeSelf)
				{
					m_timer += Time.deltaTime;
					if (m_timer >= m_maxShowTime || (m_timer >= m_minShowTime && m_events.Count > 0))
					{
						m_eventAnimation.gameObject.SetActive(false);
					}
				}
				if (!m_eventAnimation.gameObject.activeSelf && m_events.Count > 0)
				{
					ShowScoreEvent(m_events.Dequeue());
				}
				foreach (var c in m_characters)
				{
					c.Update();
				}
			}

			public void AddScoreEvent(string text)
			{
				m_events.Enqueue(text);
			}

			/// <summary>
			/// Restoring m_originScale before the restart makes every pop-up animate from the same
			/// starting size; the timer restarts for the new event.
			/// </summary>
			private void ShowScoreEvent(string text)
			{
				m_event.localScale = m_originScale;
				m_eventText.text = text;
				m_eventAnimation.gameObject.SetActive(true);
				m_eventAnimation.DORestart();
				m_timer = 0;
			}

			/// <summary>
			/// One character's name tag. It is positioned from the pawn's name anchor and hidden
			/// when the pawn is missing, invisible (for other characters) or off screen.
			/// </summary>
			class CharacterInfoItem
			{
				private InBattleWindow m_window;
				private RectTransform m_characterUITransform;
				private Text m_name;
				private Character m_character;
				private Vector2 m_nameBgOffset;
				private Transform m_characterWorldTransform;
				private ContentSizeFitter m_fitter;
				private Color m_offlineColor;
				private Color m_aiColor;
				private float m_nameMaxLength;
				private bool? m_isOnline;
				private bool? m_isAI;

				public CharacterInfoItem(InBattleWindow window, RectTransform tran, Character character, Vector2 offset, Color offlineColor, Color aiColor, float nameMaxLength)
				{
					m_window = window;
					m_characterUITransform = tran;
					m_name = tran.Find("Name").GetComponent<Text>();
					m_fitter = m_name.GetComponent<ContentSizeFitter>();
					m_character = character;
					m_nameBgOffset = offset;
					m_offlineColor = offlineColor;
					m_aiColor = aiColor;
					m_nameMaxLength = nameMaxLength;
					UpdateName();
				}

				/// <summary>
				/// Caches the avatar's NameTransform the first time it is needed. The cache is
				/// cleared while the context is not a CharacterPawn, so a replacement pawn is
				/// picked up.
				/// </summary>
				public void Update()
				{
					if (m_character.Context is CharacterPawn)
					{
						var pawn = (CharacterPawn)m_character.Context;
                        
						if (!m_character.IsLocalCharacter && !pawn.Visibility)
						{
							m_characterUITransform.gameObject.SetActive(false);
							return;
						}
                        
						if (m_characterWorldTransform == null)
						{
							m_characterWorldTransform = pawn.AvatarPawn.NameTransform;
						}

						var position = InBattleWindow.GetUIPosition(m_characterWorldTransform.position);
						// GetUIPosition is centered on zero, so a point is on screen when its
						// absolute x and y are within half the canvas width and height.
						if (Mathf.Abs(position.x) > s_canvas.rect.width / 2
							|| Mathf.Abs(position.y) > s_canvas.rect.height / 2)
						{
							m_characterUITransform.gameObject.SetActive(false);
							return;
						}

						UpdateName();
						m_characterUITransform.anchoredPosition = position;
                        m_characterUITransform.gameObject.SetActive(true);
					}
					else
					{
						m_characterWorldTransform = null;
						m_characterUITransform.gameObject.SetActive(false);
					}
				}

				/// <summary>
				/// Redraws only when connection or AI state changes. AI takes the AI suffix and
				/// color, offline takes the offline ones, and otherwise the team color is used with
				/// no suffix. The size fitter is forced to run so the background width is set from
				/// the new text, plus 10 across and 8 down with the default offset.
				/// </summary>
				void UpdateName()
				{
					if (m_isOnline == m_character.Player.ConnectionManager.IsConnected && m_isAI == m_character.Player.IsAI)
					{
						return;
					}
					m_isOnline = m_character.Player.ConnectionManager.IsConnected;
					m_isAI = m_character.Player.IsAI;
					if (m_isAI.Value)
					{
						m_name.text = m_window.TrimName(m_character.Player.UserDisplayName, m_nameMaxLength, CharacterNamePostfix.AI);
						m_name.color = m_aiColor;
					}
					else if (!m_isOnline.Value)
					{
						m_name.text = m_window.TrimName(m_character.Player.UserDisplayName, m_nameMaxLength, CharacterNamePostfix.Offline);
						m_name.color = m_offlineColor;
					}
					else
					{
						m_name.text = m_window.TrimName(m_character.Player.UserDisplayName, m_nameMaxLength, CharacterNamePostfix.None);
						m_name.color = m_character.IsCat ? AppRuntime.ClientConfig.DefaultCatUIColor : AppRuntime.ClientConfig.DefaultMouseUIColor;
					}
					m_fitter.SetLayoutHorizontal();
					m_characterUITransform.sizeDelta = m_name.rectTransform.sizeDelta + m_nameBgOffset;
				}
			}
		}
		#endregion
	}
}
