/*
 * Holds slingshot skill settings that are read from XML attributes and carried as a ProtoSharp
 * message. They cover the scan radius and target type, shot distance, preparation time, number and
 * spacing of shots, and the knockback buff with its duration and speed. Validate checks these
 * values after the base template's own checks.
 */
using System;
using System.Xml.Serialization;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	[ProtoMessage]
	public class SlingshotTemplate : SkillTemplate
	{
		/// <summary> 扫描半径(M) </summary>
		[ProtoField( 1 ), XmlAttribute]
		public Single QueryRadius = 5.0f;

		/// <summary> 扫描目标 </summary>
		[ProtoField( 2 ), XmlAttribute]
		public TargetType QueryTargetType = TargetType.Enemies;

		/// <summary> 射击距离(M) </summary>
		[ProtoField( 3 ), XmlAttribute]
		public Single ShotDistance = 6.0f;

		/// <summary>
		/// Validate checks neither this value nor ShootInterval, so any value, including zero,
		/// passes.
		/// </summary>
		[ProtoField( 4 ), XmlAttribute]
		public UInt32 PrepareDuration = 500;

		/// <summary> 射击次数 </summary>
		[ProtoField( 5 ), XmlAttribute]
		public UInt32 ShootCount = 3;

		/// <summary> 射击间隔(Ms) </summary>
		[ProtoField( 6 ), XmlAttribute]
		public UInt32 ShootInterval = 500;

		/// <summary> 击飞效果的 Buff(Id) </summary>
		[ProtoField( 8 ), XmlAttribute]
		public String KnockbackBuffTemplateId = "Knockback";

		/// <summary> 击飞效果的持续的时间(Ms) </summary>
		[ProtoField( 9 ), XmlAttribute]
		public UInt32 KnockbackDuration = 500;

		/// <summary> 击飞的速度(M/s) </summary>
		[ProtoField( 10 ), XmlAttribute]
		public Single KnockbackSpeed = 5.0f;

		/// <summary>
		/// Rejects a negative radius or shot distance, a zero shot count or knockback duration, an
		/// empty buff id, and a knockback speed that is not above zero. Each string argument is the
		/// label for that field.
		/// </summary>
		public override void Validate()
		{
			base.Validate();

			QueryRadius.ValidateGreaterThanOrEqualToZero( "扫描半径" );
			ShotDistance.ValidateGreaterThanOrEqualToZero( "射击距离" );
			ShootCount.ValidateNotZero( "射击次数" );
			KnockbackBuffTemplateId.ValidateNotEmpty( "击飞 Buff" );
			KnockbackSpeed.ValidateGreaterThanZero( "击飞的速度" );
			KnockbackDuration.ValidateNotZero( "击飞 Buff 持续的时间" );
		}
	}
}
