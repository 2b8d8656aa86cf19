/*
 * Shows up to three buff icons above a character, driven by its BuffManager events. Each distinct
 * icon sprite is one entry, drawn with a free renderer from a serialized pool and counting the
 * buff slots that share it. A fourth distinct icon evicts the oldest, and every add or remove
 * re-centers the row over the avatar's UI anchor. Initialize shows the slots that already exist,
 * then listens for changes; OnRelease stops listening and hides every icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol.Battle;
using UnityEngine;
using Transform = UnityEngine.Transform;

namespace Brivabex.Battle
{
	public class CharacterBuffPawn : EntityPawn
	{
		/// <summary>
		/// One visible icon; Count is how many buff slots currently use the same sprite, starting
		/// at 1 when the renderer is activated.
		/// </summary>
		private class Buff
		{
			public Sprite Icon;
			public SpriteRenderer Render;
			public int Count;

			public Buff( SpriteRenderer render, Sprite sprite )
			{
				Icon = sprite;
				this.Render = render;
				this.Render.sprite = sprite;
				this.Render.gameObject.SetActive( true );
				Count = 1;
			}
		}

		[SerializeField]
		private float m_iconOffset;

		[SerializeField]
		private SpriteRenderer[] m_sprites;

		private Character m_character;
		private CharacterPawn m_characterPawn;
		private Transform m_targetTransform;
		/// <summary>
		/// List order is both left-to-right display order and age, so index 0 is evicted first.
		/// </summary>
		private List<Buff> m_buffs = new List<Buff>();

		public override void Initialize( ScenePawn scenePawn, Entity entity )
		{
			base.Initialize( scenePawn, entity );

			m_character = (Character)entity;
			m_character.BuffManager.OnBuffAdded += BuffManager_OnBuffAdded;
			m_character.BuffManager.OnBuffRemoved += BuffManager_OnBuffRemoved;
			m_characterPawn = (CharacterPawn)m_character.Context;
			m_targetTransform = m_characterPawn.AvatarPawn.UITransform;

			foreach ( BuffSlot buffSlot in m_character.BuffManager.BuffSlots )
			{
				BuffEffectConfig buffConfig = ScenePawn.GetBuffConfig( buffSlot.BuffTemplateId );
				if ( buffConfig != null )
				{
					AddBuff( buffConfig.Icon );
				}
			}
		}

		protected override void OnRelease()
		{
			m_character.BuffManager.OnBuffAdded -= BuffManager_OnBuffAdded;
			m_character.BuffManager.OnBuffRemoved -= BuffManager_OnBuffRemoved;

			CleanBuffs();

			base.OnRelease();
		}

		private void BuffManager_OnBuffAdded( Brivabex.Protocol.Battle.BuffManager sender, BuffSlot buffSlot, Brivabex.Protocol.Battle.Buff buff )
		{
			BuffEffectConfig buffConfig = ScenePawn.GetBuffConfig( buffSlot.BuffTemplateId );
			if ( buffConfig != null )
			{
				// The icon counts a slot only when the slot gets its first buff, but a visual
				// effect keyed by the slot instance id is created for every added buff.
				if ( buffSlot.Buffs.Count == 1 )
				{
					AddBuff( buffConfig.Icon );
				}
				m_characterPawn.CreateEffect( buffConfig.Effect, buffSlot.InstanceId.ToString() );
			}
		}

		private void BuffManager_OnBuffRemoved( Brivabex.Protocol.Battle.BuffManager sender, BuffSlot buffSlot, Brivabex.Protocol.Battle.Buff buff )
		{
			// An icon loses a count only when its slot becomes empty, mirroring the first-buff
			// rule in OnBuffAdded.
			if ( buffSlot.Buffs.Count == 0 )
			{
				BuffEffectConfig buffConfig = ScenePawn.GetBuffConfig( buffSlot.BuffTemplateId );
				if ( buffConfig != null && buffConfig.Icon != null )
				{
					Buff uiBuff = FindBuff( buffConfig.Icon );
					if ( uiBuff != null )
					{
						uiBuff.Count--;
						if ( uiBuff.Count <= 0 )
						{
							RemoveBuff( buffConfig.Icon );
						}
					}
					else
					{
						LogError( "Failed to find buff '{0}' when '{1}' is removed", buffConfig.Icon, buffSlot.BuffTemplateId );
					}
				}
			}
		}

		private void AddBuff( Sprite icon )
		{
			if ( icon == null )
			{
				return;
			}

			Buff buff = FindBuff( icon );
			if ( buff != null )
			{
				buff.Count++;
				return;
			}

			// The limit of three matches the layouts in ResetIconsPosition; the oldest icon goes
			// regardless of its count.
			if ( m_buffs.Count >= 3 )
			{
				RemoveBuff( m_buffs[0].Icon );
			}

			// A renderer freed by eviction is inactive again, so it can be picked up here.
			buff = new Buff( GetDisableSpriteRender(), icon );
			m_buffs.Add( buff );

			ResetIconsPosition();
		}

		private void RemoveBuff( Sprite icon )
		{
			Buff buff = FindBuff( icon );
			if ( buff != null )
			{
				buff.Render.gameObject.SetActive( false );
				m_buffs.Remove( buff );
				ResetIconsPosition();
			}
		}

		private void CleanBuffs()
		{
			foreach ( Buff buff in m_buffs )
			{
				buff.Render.gameObject.SetActive( false );
			}
			m_buffs.Clear();
		}

		private void ResetIconsPosition()
		{
			if ( m_buffs.Count <= 0 )
			{
				return;
			}

			// Offsets are in units of m_iconOffset: with m_iconOffset 0.4, two icons sit at -0.2
			// and +0.2 from the anchor's x.
			switch ( m_buffs.Count )
			{
				case 1:
					m_buffs[0].Render.transform.position = CalculateBuffIconPosition( 0.0f );
					break;
				case 2:
					m_buffs[0].Render.transform.position = CalculateBuffIconPosition( -0.5f );
					m_buffs[1].Render.transform.position = CalculateBuffIconPosition( 0.5f );
					break;
				case 3:
					m_buffs[0].Render.transform.position = CalculateBuffIconPosition( -1.0f );
					m_buffs[1].Render.transform.position = CalculateBuffIconPosition( 0.0f );
					m_buffs[2].Render.transform.position = CalculateBuffIconPosition( 1.0f );
					break;
			}
		}

		private Vector3 CalculateBuffIconPosition( float offset )
		{
			// The anchor position plus a horizontal shift is passed through the character
			// transform's GetDynamicStuffPosition to get the final icon position.
			return m_character.Transform.GetDynamicStuffPosition( (Vector2)( m_targetTransform.position + new Vector3( m_iconOffset * offset, 0 ) ), -2 );
		}

		private SpriteRenderer GetDisableSpriteRender()
		{
			return m_sprites.FirstOrDefault( x => !x.gameObject.activeSelf );
		}

		private Buff FindBuff( Sprite icon )
		{
			return m_buffs.Find( x => x.Icon == icon );
		}
	}
}
