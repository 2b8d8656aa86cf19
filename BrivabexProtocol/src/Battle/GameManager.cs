/*
 * Declares the game manager entity and the protobuf messages for its settings, results, phase
 * snapshots, commands and events. GameManager builds its process and view components when
 * initialized and reads its settings as GameManagerSettings. The numbers in ProtoFieldAttribute
 * are the wire field tags, so changing one breaks exchange with peers built on the older layout.
 */
using System;
using Brivabex.Protocol;

namespace Brivabex.Protocol.Battle
{
	[ProtoSharp.ProtoMessageAttribute]	
	public class GameManagerSettings : SimulatorObject.ISettings
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public PlayerSettings[] Players;
	}


	public sealed class GameManager : BattleEntity
	{
		/// <summary>
		/// base.OnInitialize runs first, then both components are added; the two properties stay
		/// null until this has run.
		/// </summary>
		protected override void OnInitialize()
		{
			base.OnInitialize();
			ProcessController = AddComponent<ProcessController>(null);
			ViewManager = AddComponent<ViewManager>(null);
		}
		/// <summary>
		/// Casts the stored settings, so an entity created with another settings type throws
		/// InvalidCastException here.
		/// </summary>
		public GameManagerSettings TheSettings { get { return (GameManagerSettings)this.Settings; } }

		public ProcessController ProcessController { get; private set; }

		public ViewManager ViewManager { get; private set; }
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class GameResult
	{
		[ProtoSharp.ProtoMessageAttribute]
		public class PlayerScore
		{ 
			[ProtoSharp.ProtoFieldAttribute(1)] 
			public ulong UserId = default(ulong);

			[ProtoSharp.ProtoFieldAttribute(2)] 
			public bool IsAI = default(bool);

			[ProtoSharp.ProtoFieldAttribute(3)] 
			public uint Score = default(uint);

			[ProtoSharp.ProtoFieldAttribute(4)] 
			public uint TeamScore = default(uint);
		}


		[ProtoSharp.ProtoFieldAttribute(1)] 
		public GameResultType Type = default(GameResultType);


		/// <summary>
		/// Repeated field holding one score entry per player, each with user id, AI flag, own score
		/// and team score.
		/// </summary>
		[ProtoSharp.ProtoFieldAttribute(2, Rule = ProtoSharp.ProtoFieldRule.Repeated)] 
		public PlayerScore[] PlayerScores;
	}


	/// <summary>
	/// Snapshot args for the waiting, choosing, running and closing phases; the first three carry
	/// only a StopTime.
	/// </summary>
	[ProtoSharp.ProtoMessageAttribute]	
	public class WaitingPlayerConnectionSnapshot : ComponentSnapshot.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public uint StopTime = default(uint);
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class ChoosingCharacterSnapshot : ComponentSnapshot.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public uint StopTime = default(uint);
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class RunningSnapshot : ComponentSnapshot.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public uint StopTime = default(uint);
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class ClosingSnapshot : ComponentSnapshot.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public bool ConnectionTimeout = default(bool);
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class CreatePlayerCommand : Command.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public PlayerSettings PlayerSettings;

		/// <summary>
		/// Initialized to true, unlike the other fields here, which start at their type defaults.
		/// </summary>
		[ProtoSharp.ProtoFieldAttribute(2)] 
		public bool AutoConnect = true;
	}

	/// <summary>
	/// Marker events with no payload; the event type alone carries the meaning.
	/// </summary>
	[ProtoSharp.ProtoMessageAttribute]	
	public class PlayerConnectionTimeoutedEvent : Event.IArgs
	{

	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class GameOverEvent : Event.IArgs
	{

	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class CharacterChoosingStartedEvent : Event.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public uint StopTime = default(uint);
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public class GameStartedEvent : Event.IArgs
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public uint StopTime = default(uint);
	}
}
