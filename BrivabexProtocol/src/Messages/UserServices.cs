/*
 * Plain data messages for user services, each marked IProtoSerializable: an envelope that wraps a
 * BasicMessage with a user id, a quick-battle request carrying mode and preferences, and replies
 * for room creation and world-ranking queries, plus a name-change request.
 */
using System;
using Dvm;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Tags an inner BasicMessage with the UInt64 id of a user.
    /// </summary>
    public class UserServiceMessageEnvelop : IProtoSerializable
    {
        public UInt64 UserId;

        public BasicMessage Message;
    }

    public class ApplyQuickBattle : IProtoSerializable
    {
        public Battle.BattleGameplay GameplayMode;
        public BattleRoomSizePreference RoomSizePref;
        public CharacterPreference CharacterPref;

        public AISubtitutionMode AISubMode;

        /// <summary>
        /// These byte-backed enums give every member an explicit value in 0–255.
        /// </summary>
        public enum CharacterPreference : byte
        {
            Indifferent = 0,
            PreferedNinja = 1,
            PreferredPrestidigitator = 2,
        }

        public enum BattleRoomSizePreference : byte
        {
            Single = 0,
            VS = 1,
            Team = 2,
        }

        public enum AISubtitutionMode : byte
        {
            Disabled = 0,
            CustomAI = 1,
            FastRunAI = 2,
            GymRunVs = 3
        }
    }

    public class CreateBattleRoomAck : IProtoSerializable
    {
        public Result R;
        public string RoomId;
        public string ServerAddress;
        public ushort ServerPort;

        /// <summary>
        /// With no explicit values, Okay is 0, AlreadyInARoom 1 and NotEnoughGold 2, so inserting a
        /// member renumbers the ones after it.
        /// </summary>
        public enum Result : int
        {
            Okay,
            AlreadyInARoom,
            NotEnoughGold,
        }
    }

    public class QueryWorldRankingAck : IProtoSerializable
    {
        public Result R;
        /// <summary>
        /// Nullable, so a reply can carry a Result with no ranking number.
        /// </summary>
        public uint? Ranking;

        public enum Result
        {
            Success,
            NotFound,
            UnknownError
        }
    }

    public class ChangePlayerName : IProtoSerializable
    {
        public string NewName;
    }
}
