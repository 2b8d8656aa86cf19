using System;
using ProtoSharp;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Battle.AI;

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Protobuf spec for a BattleConfig message
    /// </summary>
    public class BattleConfig {
        /// <summary>
        /// A new instance leaves the four reference fields null, and Serialize_Static rejects it
        /// until PlayerScores, Lobby, AI and the three buff template ids are all set.
        /// </summary>
        public BattleConfig() {
        }

        /// <summary>
        /// Field GameTotalDuration has tag 1 and uses encoding Fixed32.
        /// </summary>
        public uint GameTotalDuration {
            // Fixed32 spends four bytes on every value, small or large. Tag 1 adds a one-byte key
            // of (1 << 3) | 5 = 13, so this field costs five bytes.
            get;
            set;
        }

        /// <summary>
        /// Field MinCharacterMaxSpeed has tag 2 and uses encoding Float.
        /// </summary>
        public float MinCharacterMaxSpeed {
            get;
            set;
        }

        /// <summary>
        /// Field MaxCharacterMaxSpeed has tag 3 and uses encoding Float.
        /// </summary>
        public float MaxCharacterMaxSpeed {
            get;
            set;
        }

        /// <summary>
        /// Field RespawnDuration has tag 4 and uses encoding Fixed32.
        /// </summary>
        public uint RespawnDuration {
            get;
            set;
        }

        /// <summary>
        /// Field BaseCharacterMomentumAcceleration has tag 5 and uses encoding Float.
        /// </summary>
        public float BaseCharacterMomentumAcceleration {
            get;
            set;
        }

        /// <summary>
        /// Field MinCharacterMomentumAcceleration has tag 6 and uses encoding Float.
        /// </summary>
        public float MinCharacterMomentumAcceleration {
            get;
            set;
        }

        /// <summary>
        /// Field MaxCharacterMomentumAcceleration has tag 7 and uses encoding Float.
        /// </summary>
        public float MaxCharacterMomentumAcceleration {
            get;
            set;
        }

        /// <summary>
        /// Field CharacterViewRadius has tag 8 and uses encoding Float.
        /// </summary>
        public float CharacterViewRadius {
            get;
            set;
        }

        /// <summary>
        /// Field CharacterPerceptionDuration has tag 9 and uses encoding Fixed32.
        /// </summary>
        public uint CharacterPerceptionDuration {
            get;
            set;
        }

        /// <summary>
        /// Field CharacterPerceptionRadius has tag 10 and uses encoding Float.
        /// </summary>
        public float CharacterPerceptionRadius {
            get;
            set;
        }

        /// <summary>
        /// Field FootprintDistance has tag 11 and uses encoding Float.
        /// </summary>
        public float FootprintDistance {
            get;
            set;
        }

        /// <summary>
        /// Field PlayerScores has tag 12 and uses encoding ByteLength.
        /// </summary>
        public PlayerScoreTemplateList PlayerScores {
            // This field must be non-null to serialize. On read its bytes are handed to
            // PlayerScoreTemplateList_Serializer, and that serializer's own rules apply.
            get;
            set;
        }

        /// <summary>
        /// Field ServerSimulatorDeltaTime has tag 13 and uses encoding Fixed32.
        /// </summary>
        public uint ServerSimulatorDeltaTime {
            get;
            set;
        }

        /// <summary>
        /// Field PositionErrorTolerance has tag 14 and uses encoding Float.
        /// </summary>
        public float PositionErrorTolerance {
            get;
            set;
        }

        /// <summary>
        /// Field RotationAngleErrorTolerance has tag 15 and uses encoding Float.
        /// </summary>
        public float RotationAngleErrorTolerance {
            get;
            set;
        }

        /// <summary>
        /// Field PredictionConvergenceTime has tag 16 and uses encoding Fixed32.
        /// </summary>
        public uint PredictionConvergenceTime {
            get;
            set;
        }

        /// <summary>
        /// Field MaxCollisionSolveSteps has tag 17 and uses encoding Fixed32.
        /// </summary>
        public uint MaxCollisionSolveSteps {
            get;
            set;
        }

        /// <summary>
        /// Field CharacterMinSlideMovingAngle has tag 18 and uses encoding Float.
        /// </summary>
        public float CharacterMinSlideMovingAngle {
            get;
            set;
        }

        /// <summary>
        /// Field TransportCheeseSpeedOffset has tag 19 and uses encoding Float.
        /// </summary>
        public float TransportCheeseSpeedOffset {
            get;
            set;
        }

        /// <summary>
        /// Field CheeseDecelertion has tag 20 and uses encoding Float.
        /// </summary>
        public float CheeseDecelertion {
            get;
            set;
        }

        /// <summary>
        /// Field AbortCheeseTransportThrowDistance has tag 21 and uses encoding Float.
        /// </summary>
        public float AbortCheeseTransportThrowDistance {
            get;
            set;
        }

        /// <summary>
        /// Field AbortCheeseTransportThrowAngle has tag 22 and uses encoding Float.
        /// </summary>
        public float AbortCheeseTransportThrowAngle {
            get;
            set;
        }

        /// <summary>
        /// Field AttackCooldownBuffTemplateId has tag 23 and uses encoding ByteLength.
        /// </summary>
        public string AttackCooldownBuffTemplateId {
            // Null is rejected on write, but an empty string is written and read back as a present
            // value.
            get;
            set;
        }

        /// <summary>
        /// Field AttackCooldownDuration has tag 24 and uses encoding Fixed32.
        /// </summary>
        public uint AttackCooldownDuration {
            get;
            set;
        }

        /// <summary>
        /// Field Lobby has tag 25 and uses encoding ByteLength.
        /// </summary>
        public LobbyConfig Lobby {
            // This field must be non-null to serialize. It is nested as a length-prefixed block
            // produced by LobbyConfig_Serializer.
            get;
            set;
        }

        /// <summary>
        /// Field ChooseCharacterDuration has tag 26 and uses encoding Fixed32.
        /// </summary>
        public uint ChooseCharacterDuration {
            get;
            set;
        }

        /// <summary>
        /// Field PlayerConnectionDuration has tag 27 and uses encoding Fixed32.
        /// </summary>
        public uint PlayerConnectionDuration {
            get;
            set;
        }

        /// <summary>
        /// Field SpawnPositionAttemptWarningThreshold has tag 28 and uses encoding Fixed32.
        /// </summary>
        public uint SpawnPositionAttemptWarningThreshold {
            get;
            set;
        }

        /// <summary>
        /// Field InvincibleBuffTemplateId has tag 29 and uses encoding ByteLength.
        /// </summary>
        public string InvincibleBuffTemplateId {
            get;
            set;
        }

        /// <summary>
        /// Field MaxVehicleDriverColliderRadius has tag 30 and uses encoding Float.
        /// </summary>
        public float MaxVehicleDriverColliderRadius {
            get;
            set;
        }

        /// <summary>
        /// Field PositionRouteSavingInterval has tag 31 and uses encoding Fixed32.
        /// </summary>
        public uint PositionRouteSavingInterval {
            get;
            set;
        }

        /// <summary>
        /// Field PositionRouteExpireTime has tag 32 and uses encoding Fixed32.
        /// </summary>
        public uint PositionRouteExpireTime {
            get;
            set;
        }

        /// <summary>
        /// Field EventDetectInterval has tag 33 and uses encoding Fixed32.
        /// </summary>
        public uint EventDetectInterval {
            get;
            set;
        }

        /// <summary>
        /// Field MiniMapVisibleBuffTemplateId has tag 34 and uses encoding ByteLength.
        /// </summary>
        public string MiniMapVisibleBuffTemplateId {
            get;
            set;
        }

        /// <summary>
        /// Field ClientMoveInputChangeDuration has tag 35 and uses encoding Fixed32.
        /// </summary>
        public uint ClientMoveInputChangeDuration {
            get;
            set;
        }

        /// <summary>
        /// Field InputAngleErrorTolerance has tag 36 and uses encoding Float.
        /// </summary>
        public float InputAngleErrorTolerance {
            get;
            set;
        }

        /// <summary>
        /// Field InputMagnitudeErrorTolerance has tag 37 and uses encoding Float.
        /// </summary>
        public float InputMagnitudeErrorTolerance {
            get;
            set;
        }

        /// <summary>
        /// Field MaxAuthoritativeTimelineDuration has tag 38 and uses encoding Fixed32.
        /// </summary>
        public uint MaxAuthoritativeTimelineDuration {
            get;
            set;
        }

        /// <summary>
        /// Field MaxPredictiveTimelineDuration has tag 39 and uses encoding Fixed32.
        /// </summary>
        public uint MaxPredictiveTimelineDuration {
            get;
            set;
        }

        /// <summary>
        /// Field AI has tag 40 and uses encoding ByteLength.
        /// </summary>
        public AIConfig AI {
            // This field must be non-null to serialize. It is nested as a length-prefixed block
            // produced by AIConfig_Serializer.
            get;
            set;
        }

        /// <summary>
        /// Field ServerReplayFullSyncFrameSaveInterval has tag 41 and uses encoding Fixed32.
        /// </summary>
        public uint ServerReplayFullSyncFrameSaveInterval {
            // Tags from 16 up need a two-byte key. For example, tag 41 gives (41 << 3) | 5 = 333,
            // so this field costs six bytes.
            get;
            set;
        }
    }

}
