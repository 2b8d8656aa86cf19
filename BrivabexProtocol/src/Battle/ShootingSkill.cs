/*
 * Declares protocol messages for shooting: a skill snapshot with a shot count, shot time and
 * direction, and a shot event with a direction, time, destination and optional target id.
 */
using System;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
	[ProtoMessage]
	public class ShootSnapshot : SkillSnapshot
	{
		[ProtoField( 1 )]
		public UInt32 ShootCount;
		[ProtoField( 2 )]
		public UInt32 ShootTime;
		[ProtoField( 3 )]
		public Vector2D Direction;
	}

	[ProtoMessage]
	public class ShootEvent : Event.IArgs
	{
		[ProtoField( 1 )]
		public Vector2D Direction;

		[ProtoField( 2 )]
		public UInt32 ShootTime;

		[ProtoField( 3 )]
		public Vector2D Destination;

		[ProtoField( 4, Rule = default( ProtoFieldRule ) )]
		public UInt32? TargetId;
	}
}
