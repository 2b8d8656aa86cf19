/*
 * Fades a GameObject's sprites so that it looks see-through, for both SpriteRenderer and Anima2D
 * SpriteMeshInstance children behind one interface. Initialize records each renderer's alpha at
 * that moment. Switching On scales the alphas by a factor that grows with sorting order, and
 * switching it off restores the recorded values. Initialize must be called before On or
 * RestoreAlpha.
 */
using System.Linq;
using UnityEngine;

namespace Brivabex.Battle
{
	internal class SpritesTransparentControl : MonoBehaviour
	{
		interface ISpriteComponent
		{
			void RestoreAlpha();
			int Order { get; }
			float Alpha { get; set; }
		}

		class SpriteRendererComponent : ISpriteComponent
		{
			SpriteRenderer m_sr;
			float m_alpha;
			public SpriteRendererComponent(SpriteRenderer sr)
			{
				m_sr = sr;
				// The alpha captured here is the value that RestoreAlpha puts back, whatever it
				// has become since.
				m_alpha = sr.color.a;
			}

			public void RestoreAlpha()
			{
				Alpha = m_alpha;
			}

			public int Order
			{
				get
				{
					return m_sr.sortingOrder;
				}
			}

			public float Alpha
			{
				get
				{
					return m_sr.color.a;
				}
				set
				{
					var color = m_sr.color;
					color.a = value;
					m_sr.color = color;
				}
			}
		}

		class SpriteMeshInstanceComponent : ISpriteComponent
		{
			Anima2D.SpriteMeshInstance m_smi;
			float m_alpha;
			public SpriteMeshInstanceComponent(Anima2D.SpriteMeshInstance smi)
			{
				m_smi = smi;
				m_alpha = smi.color.a;
			}

			public void RestoreAlpha()
			{
				Alpha = m_alpha;
			}

			public int Order
			{
				get
				{
					return m_smi.sortingOrder;
				}
			}

			public float Alpha
			{
				get
				{
					return m_smi.color.a;
				}
				set
				{
					var color = m_smi.color;
					color.a = value;
					m_smi.color = color;
				}
			}
		}

		[SerializeField]
		float m_minAlphaFactor = 0.1f;

		[SerializeField]
		float m_maxAlphaFactor = 0.5f;


		ISpriteComponent[] m_spriteComponents;
		bool m_on;
		public void Initialize()
		{
			// Passing true includes inactive children, so hidden parts are faded and restored too.
			var spriteRenderers = GetComponentsInChildren<SpriteRenderer>(true)
				.Select(s => (ISpriteComponent)new SpriteRendererComponent(s));

			var spriteMeshInstances = GetComponentsInChildren<Anima2D.SpriteMeshInstance>(true)
				.Select(s => (ISpriteComponent)new SpriteMeshInstanceComponent(s));

			m_spriteComponents = spriteRenderers.Concat(spriteMeshInstances).ToArray();
		}

		public void RestoreAlpha()
		{
			foreach (var e in m_spriteComponents)
			{
				e.RestoreAlpha();
			}
		}

		public bool On
		{
			get
			{
				return m_on;
			}
			set
			{
				// The early return keeps repeated sets from multiplying the alphas again.
				if (m_on == value)
					return;

				m_on = value;
				if (value)
				{
					var ordered = m_spriteComponents.OrderBy(s => s.Order).ToArray();
					for (var i = 0; i < ordered.Length; i++)
					{
						// t never reaches the maximum factor. For example, four components get
						// 0.1, 0.2, 0.3 and 0.4, from lowest to highest sorting order.
						var t = Mathf.Lerp(m_minAlphaFactor, m_maxAlphaFactor, i / (float)ordered.Length);
						ordered[i].Alpha *= t;
					}
				}
				else
				{
					RestoreAlpha();
				}
			}
		}
	}
}
