/*
 * Gives a skateboard one of its configured sprite skins, chosen from a seed. The same seed and the
 * same skin list pick the same skin on a given runtime.
 */
using System;
using UnityEngine;

namespace Brivabex.Battle
{
	internal class SkateboardSkin : MonoBehaviour
	{
		[SerializeField] private Skin[] m_skins;
		[SerializeField] private SpriteRenderer m_board;
		[SerializeField] private SpriteRenderer m_wheelHub1;
		[SerializeField] private SpriteRenderer m_wheelHub2;

		private void OnEnable()
		{
			// Failing on enable with an empty list keeps Initialize from indexing into an empty
			// array.
			if (m_skins == null || m_skins.Length == 0)
			{
				throw new System.InvalidOperationException("No skin set");
			}
		}

		public void Initialize(int seed)
		{
			var r = new System.Random(seed);
			// The upper bound is exclusive, so the result is always a valid index.
			var skinIndex = r.Next(0, m_skins.Length);
			var skin = m_skins[skinIndex];
			m_board.sprite = skin.m_board;
			m_wheelHub1.sprite = skin.m_wheelHub;
			m_wheelHub2.sprite = skin.m_wheelHub;
		}


		[Serializable]
		private class Skin
		{
			public Sprite m_board;
			public Sprite m_wheelHub;
		}
	}
}
