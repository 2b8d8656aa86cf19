/*
 * Converts BattleConfig messages to and from protobuf-style bytes and requires every one of its 41
 * tags. Serialize_Static writes tags 1 to 41 in ascending order. It encodes the three nested
 * messages, PlayerScores, Lobby and AI, through their own serializers as byte fields, and rejects
 * a null nested message or a null string before returning anything. Deserialize_Static checks the
 * slice bounds, and DeserializeFields_Static then reads fields in any order into a new
 * BattleConfig, handing each nested block to its serializer. After the loop it throws for the
 * first tag never seen. The instance and interface members only forward to these static methods,
 * so the shared Instance carries no state.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Battle.AI;

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Protobuf spec for a BattleConfig message
    /// </summary>
    public class BattleConfig_Serializer : IProtoSerializer<BattleConfig>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        /// <summary>
        /// Shared instance for use through the IProtoSerializer interfaces; with no instance
        /// fields, one object serves every caller.
        /// </summary>
        public static readonly BattleConfig_Serializer Instance = new BattleConfig_Serializer();

        /// <summary>
        /// Constant returned by MetaId; every instance reports this same value.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("36ae5823-220e-3163-aa00-51f8a56e265d");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }

        /// <summary>
        /// Null, so MetaData reports no metadata bytes.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }

        /// <summary>
        /// Null, so ReferenceMetaProviders reports no referenced providers.
        /// </summary>
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }

        /// <summary>
        /// Writes all 41 tags in ascending order into one ProtoWriter and returns its buffer. The
        /// uint and float fields are always passed to the writer. Only the six reference-typed
        /// fields, three strings and three nested messages, are checked for null.
        /// </summary>
        public static byte[] Serialize_Static(BattleConfig message) {
            // A null message is an argument error, unlike a null nested field or string, which is
            // reported as a missing required field.
            if (message == null) {
                throw new ArgumentNullException("message");
            }

            // A new writer for each call; nothing is kept between calls.
            var writer = new ProtoWriter();
            // Durations, intervals and counts all use the Fixed encoding. DeserializeFields_Static
            // reads each one with the same encoding, and the two sides must stay in step or values
            // decode wrong.
            writer.WriteUInt32(1, message.GameTotalDuration, ProtoFieldEncoding.Fixed);
            // Floats take no encoding argument on either side, unlike the UInt32 fields.
            writer.WriteFloat(2, message.MinCharacterMaxSpeed);
            writer.WriteFloat(3, message.MaxCharacterMaxSpeed);
            writer.WriteUInt32(4, message.RespawnDuration, ProtoFieldEncoding.Fixed);
            writer.WriteFloat(5, message.BaseCharacterMomentumAcceleration);
            writer.WriteFloat(6, message.MinCharacterMomentumAcceleration);
            writer.WriteFloat(7, message.MaxCharacterMomentumAcceleration);
            writer.WriteFloat(8, message.CharacterViewRadius);
            writer.WriteUInt32(9, message.CharacterPerceptionDuration, ProtoFieldEncoding.Fixed);
            writer.WriteFloat(10, message.CharacterPerceptionRadius);
            writer.WriteFloat(11, message.FootprintDistance);

            // This throws the same exception type and tag that DeserializeFields_Static throws
            // when tag 12 is absent, so writer and reader report a missing PlayerScores alike.
            if (message.PlayerScores == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 12, "PlayerScores");
            }

            // The nested list is first encoded to its own byte array and then written as one
            // length-delimited byte field. The reader later hands that field back whole to
            // PlayerScoreTemplateList_Serializer.
            writer.WriteBytes(12, PlayerScoreTemplateList_Serializer.Serialize_Static(message.PlayerScores));
            writer.WriteUInt32(13, message.ServerSimulatorDeltaTime, ProtoFieldEncoding.Fixed);
            writer.WriteFloat(14, message.PositionErrorTolerance);
            writer.WriteFloat(15, message.RotationAngleErrorTolerance);
            // MaxCollisionSolveSteps is a count but shares the Fixed encoding of the duration
            // fields, so its read case must use Fixed too.
            writer.WriteUInt32(16, message.PredictionConvergenceTime, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(17, message.MaxCollisionSolveSteps, ProtoFieldEncoding.Fixed);
            writer.WriteFloat(18, message.CharacterMinSlideMovingAngle);
            writer.WriteFloat(19, message.TransportCheeseSpeedOffset);
            writer.WriteFloat(20, message.CheeseDecelertion);
            writer.WriteFloat(21, message.AbortCheeseTransportThrowDistance);
            writer.WriteFloat(22, message.AbortCheeseTransportThrowAngle);

            // Each null check sits right before its write, so earlier fields are already in the
            // writer when a check fails; that writer is simply dropped because nothing is
            // returned.
            if (message.AttackCooldownBuffTemplateId == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 23, "AttackCooldownBuffTemplateId");
            }

            writer.WriteString(23, message.AttackCooldownBuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(24, message.AttackCooldownDuration, ProtoFieldEncoding.Fixed);

            // Lobby is encoded by LobbyConfig_Serializer from the BattleLobbies namespace imported
            // above.
            if (message.Lobby == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 25, "Lobby");
            }

            writer.WriteBytes(25, LobbyConfig_Serializer.Serialize_Static(message.Lobby));
            writer.WriteUInt32(26, message.ChooseCharacterDuration, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(27, message.PlayerConnectionDuration, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(28, message.SpawnPositionAttemptWarningThreshold, ProtoFieldEncoding.Fixed);

            // Second of the three required strings. All three are written as UTF-8 and read back
            // with the same encoding.
            if (message.InvincibleBuffTemplateId == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 29, "InvincibleBuffTemplateId");
            }

            writer.WriteString(29, message.InvincibleBuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteFloat(30, message.MaxVehicleDriverColliderRadius);
            writer.WriteUInt32(31, message.PositionRouteSavingInterval, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(32, message.PositionRouteExpireTime, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(33, message.EventDetectInterval, ProtoFieldEncoding.Fixed);

            // Third required string. Only null is rejected, so an empty string passes this check
            // and is written.
            if (message.MiniMapVisibleBuffTemplateId == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 34, "MiniMapVisibleBuffTemplateId");
            }

            writer.WriteString(34, message.MiniMapVisibleBuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(35, message.ClientMoveInputChangeDuration, ProtoFieldEncoding.Fixed);
            writer.WriteFloat(36, message.InputAngleErrorTolerance);
            writer.WriteFloat(37, message.InputMagnitudeErrorTolerance);
            writer.WriteUInt32(38, message.MaxAuthoritativeTimelineDuration, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(39, message.MaxPredictiveTimelineDuration, ProtoFieldEncoding.Fixed);

            // AI is encoded by AIConfig_Serializer from the Battle.AI namespace imported above.
            if (message.AI == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 40, "AI");
            }

            writer.WriteBytes(40, AIConfig_Serializer.Serialize_Static(message.AI));
            // Last tag. A new field needs four matching parts: a write here, a flag, a case in the
            // switch and a presence check in DeserializeFields_Static, all with the same tag
            // number and encoding.
            writer.WriteUInt32(41, message.ServerReplayFullSyncFrameSaveInterval, ProtoFieldEncoding.Fixed);

            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Untyped static entry point. A non-BattleConfig argument fails the cast with
        /// InvalidCastException, and null passes the cast and then hits ArgumentNullException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((BattleConfig) message);
        }

        public byte[] Serialize(BattleConfig message) {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Explicit interface form, reached only through an IProtoSerializer reference; it casts
        /// the same way as SerializeObject_Static.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((BattleConfig) message);
        }

        /// <summary>
        /// Reads fields into a message the caller supplies, so the caller owns that object. If a
        /// field or nested block throws, the caller is left with a partly filled message. Each
        /// recognised tag writes its property and sets its flag, unrecognised tags fall through the
        /// switch untouched, and a tag seen twice keeps its last value.
        /// </summary>
        public static void DeserializeFields_Static(BattleConfig message, ProtoReader reader) {
            // One flag per required tag, 41 in all. No property has a fallback value, so each tag
            // must appear at least once in the input.
            var hasGameTotalDuration = false;
            var hasMinCharacterMaxSpeed = false;
            var hasMaxCharacterMaxSpeed = false;
            var hasRespawnDuration = false;
            var hasBaseCharacterMomentumAcceleration = false;
            var hasMinCharacterMomentumAcceleration = false;
            var hasMaxCharacterMomentumAcceleration = false;
            var hasCharacterViewRadius = false;
            var hasCharacterPerceptionDuration = false;
            var hasCharacterPerceptionRadius = false;
            var hasFootprintDistance = false;
            var hasPlayerScores = false;
            var hasServerSimulatorDeltaTime = false;
            var hasPositionErrorTolerance = false;
            var hasRotationAngleErrorTolerance = false;
            var hasPredictionConvergenceTime = false;
            var hasMaxCollisionSolveSteps = false;
            var hasCharacterMinSlideMovingAngle = false;
            var hasTransportCheeseSpeedOffset = false;
            var hasCheeseDecelertion = false;
            var hasAbortCheeseTransportThrowDistance = false;
            var hasAbortCheeseTransportThrowAngle = false;
            var hasAttackCooldownBuffTemplateId = false;
            var hasAttackCooldownDuration = false;
            // The flags of the three nested fields are set only after their nested decode returns,
            // so a block that throws never counts as present.
            var hasLobby = false;
            var hasChooseCharacterDuration = false;
            var hasPlayerConnectionDuration = false;
            var hasSpawnPositionAttemptWarningThreshold = false;
            var hasInvincibleBuffTemplateId = false;
            var hasMaxVehicleDriverColliderRadius = false;
            var hasPositionRouteSavingInterval = false;
            var hasPositionRouteExpireTime = false;
            var hasEventDetectInterval = false;
            var hasMiniMapVisibleBuffTemplateId = false;
            var hasClientMoveInputChangeDuration = false;
            var hasInputAngleErrorTolerance = false;
            var hasInputMagnitudeErrorTolerance = false;
            var hasMaxAuthoritativeTimelineDuration = false;
            var hasMaxPredictiveTimelineDuration = false;
            var hasAI = false;
            var hasServerReplayFullSyncFrameSaveInterval = false;

            // Fields may arrive in any order, even though Serialize_Static writes them ascending;
            // only presence is checked, and only after the loop ends.
            foreach (var field in reader) {
                switch (field.Tag) {
                    case 1: {
                        // UInt32 fields decode with Fixed to match the write side.
                        message.GameTotalDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasGameTotalDuration = true;
                        break;
                    }
                    case 2: {
                        // Float fields use ToFloat with no encoding, mirroring WriteFloat.
                        message.MinCharacterMaxSpeed = field.ToFloat();
                        hasMinCharacterMaxSpeed = true;
                        break;
                    }
                    case 3: {
                        message.MaxCharacterMaxSpeed = field.ToFloat();
                        hasMaxCharacterMaxSpeed = true;
                        break;
                    }
                    case 4: {
                        message.RespawnDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasRespawnDuration = true;
                        break;
                    }
                    case 5: {
                        message.BaseCharacterMomentumAcceleration = field.ToFloat();
                        hasBaseCharacterMomentumAcceleration = true;
                        break;
                    }
                    case 6: {
                        message.MinCharacterMomentumAcceleration = field.ToFloat();
                        hasMinCharacterMomentumAcceleration = true;
                        break;
                    }
                    case 7: {
                        message.MaxCharacterMomentumAcceleration = field.ToFloat();
                        hasMaxCharacterMomentumAcceleration = true;
                        break;
                    }
                    case 8: {
                        message.CharacterViewRadius = field.ToFloat();
                        hasCharacterViewRadius = true;
                        break;
                    }
                    case 9: {
                        message.CharacterPerceptionDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasCharacterPerceptionDuration = true;
                        break;
                    }
                    case 10: {
                        message.CharacterPerceptionRadius = field.ToFloat();
                        hasCharacterPerceptionRadius = true;
                        break;
                    }
                    case 11: {
                        message.FootprintDistance = field.ToFloat();
                        hasFootprintDistance = true;
                        break;
                    }
                    case 12: {
                        // ToBytesRef gives the field's bytes as buffer, start and length, and that
                        // slice goes straight to the nested serializer.
                        var tmpRef = field.ToBytesRef();
                        // No empty-length check comes before this call, unlike the optional
                        // tag-127 base block in BananaPeelTemplate_Serializer. A zero-length block
                        // reaches PlayerScoreTemplateList_Serializer.Deserialize_Static as is, and
                        // anything it throws propagates out before hasPlayerScores is set.
                        message.PlayerScores = PlayerScoreTemplateList_Serializer.Deserialize_Static(tmpRef.Buffer, tmpRef.Start, tmpRef.Length);
                        hasPlayerScores = true;
                        break;
                    }
                    case 13: {
                        message.ServerSimulatorDeltaTime = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasServerSimulatorDeltaTime = true;
                        break;
                    }
                    case 14: {
                        message.PositionErrorTolerance = field.ToFloat();
                        hasPositionErrorTolerance = true;
                        break;
                    }
                    case 15: {
                        message.RotationAngleErrorTolerance = field.ToFloat();
                        hasRotationAngleErrorTolerance = true;
                        break;
                    }
                    case 16: {
                        message.PredictionConvergenceTime = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasPredictionConvergenceTime = true;
                        break;
                    }
                    case 17: {
                        message.MaxCollisionSolveSteps = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasMaxCollisionSolveSteps = true;
                        break;
                    }
                    case 18: {
                        message.CharacterMinSlideMovingAngle = field.ToFloat();
                        hasCharacterMinSlideMovingAngle = true;
                        break;
                    }
                    case 19: {
                        message.TransportCheeseSpeedOffset = field.ToFloat();
                        hasTransportCheeseSpeedOffset = true;
                        break;
                    }
                    case 20: {
                        message.CheeseDecelertion = field.ToFloat();
                        hasCheeseDecelertion = true;
                        break;
                    }
                    case 21: {
                        message.AbortCheeseTransportThrowDistance = field.ToFloat();
                        hasAbortCheeseTransportThrowDistance = true;
                        break;
                    }
                    case 22: {
                        message.AbortCheeseTransportThrowAngle = field.ToFloat();
                        hasAbortCheeseTransportThrowAngle = true;
                        break;
                    }
                    case 23: {
                        // String fields are decoded as UTF-8, matching WriteString on the write
                        // side.
                        message.AttackCooldownBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                        hasAttackCooldownBuffTemplateId = true;
                        break;
                    }
                    case 24: {
                        message.AttackCooldownDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasAttackCooldownDuration = true;
                        break;
                    }
                    case 25: {
                        var tmpRef = field.ToBytesRef();
                        // Same slice handoff as PlayerScores, decoded by LobbyConfig_Serializer. A
                        // repeated tag 25 replaces the earlier Lobby object rather than merging
                        // into it.
                        message.Lobby = LobbyConfig_Serializer.Deserialize_Static(tmpRef.Buffer, tmpRef.Start, tmpRef.Length);
                        hasLobby = true;
                        break;
                    }
                    case 26: {
                        message.ChooseCharacterDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasChooseCharacterDuration = true;
                        break;
                    }
                    case 27: {
                        message.PlayerConnectionDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasPlayerConnectionDuration = true;
                        break;
                    }
                    case 28: {
                        message.SpawnPositionAttemptWarningThreshold = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasSpawnPositionAttemptWarningThreshold = true;
                        break;
                    }
                    case 29: {
                        message.InvincibleBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                        hasInvincibleBuffTemplateId = true;
                        break;
                    }
                    case 30: {
                        message.MaxVehicleDriverColliderRadius = field.ToFloat();
                        hasMaxVehicleDriverColliderRadius = true;
                        break;
                    }
                    case 31: {
                        message.PositionRouteSavingInterval = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasPositionRouteSavingInterval = true;
                        break;
                    }
                    case 32: {
                        message.PositionRouteExpireTime = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasPositionRouteExpireTime = true;
                        break;
                    }
                    case 33: {
                        message.EventDetectInterval = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasEventDetectInterval = true;
                        break;
                    }
                    case 34: {
                        message.MiniMapVisibleBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                        hasMiniMapVisibleBuffTemplateId = true;
                        break;
                    }
                    case 35: {
                        message.ClientMoveInputChangeDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasClientMoveInputChangeDuration = true;
                        break;
                    }
                    case 36: {
                        message.InputAngleErrorTolerance = field.ToFloat();
                        hasInputAngleErrorTolerance = true;
                        break;
                    }
                    case 37: {
                        message.InputMagnitudeErrorTolerance = field.ToFloat();
                        hasInputMagnitudeErrorTolerance = true;
                        break;
                    }
                    case 38: {
                        message.MaxAuthoritativeTimelineDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasMaxAuthoritativeTimelineDuration = true;
                        break;
                    }
                    case 39: {
                        message.MaxPredictiveTimelineDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasMaxPredictiveTimelineDuration = true;
                        break;
                    }
                    case 40: {
                        var tmpRef = field.ToBytesRef();
                        // Same slice handoff for AI through AIConfig_Serializer, with the same
                        // replace-on-repeat behaviour.
                        message.AI = AIConfig_Serializer.Deserialize_Static(tmpRef.Buffer, tmpRef.Start, tmpRef.Length);
                        hasAI = true;
                        break;
                    }
                    case 41: {
                        message.ServerReplayFullSyncFrameSaveInterval = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasServerReplayFullSyncFrameSaveInterval = true;
                        break;
                    }
                }
            }

            // Presence checks run in tag order, so only the lowest missing tag is reported. For
            // example, if tags 12 and 40 are both absent, the exception names 12, PlayerScores,
            // and once 12 is supplied the next read reports 40, AI.
            if (!hasGameTotalDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 1, "GameTotalDuration");
            }

            if (!hasMinCharacterMaxSpeed) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 2, "MinCharacterMaxSpeed");
            }

            if (!hasMaxCharacterMaxSpeed) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 3, "MaxCharacterMaxSpeed");
            }

            if (!hasRespawnDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 4, "RespawnDuration");
            }

            if (!hasBaseCharacterMomentumAcceleration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 5, "BaseCharacterMomentumAcceleration");
            }

            if (!hasMinCharacterMomentumAcceleration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 6, "MinCharacterMomentumAcceleration");
            }

            if (!hasMaxCharacterMomentumAcceleration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 7, "MaxCharacterMomentumAcceleration");
            }

            if (!hasCharacterViewRadius) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 8, "CharacterViewRadius");
            }

            if (!hasCharacterPerceptionDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 9, "CharacterPerceptionDuration");
            }

            if (!hasCharacterPerceptionRadius) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 10, "CharacterPerceptionRadius");
            }

            if (!hasFootprintDistance) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 11, "FootprintDistance");
            }

            // Only whether tag 12 appeared and its nested decode returned is checked here, not
            // what the decoded list contains.
            if (!hasPlayerScores) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 12, "PlayerScores");
            }

            if (!hasServerSimulatorDeltaTime) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 13, "ServerSimulatorDeltaTime");
            }

            if (!hasPositionErrorTolerance) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 14, "PositionErrorTolerance");
            }

            if (!hasRotationAngleErrorTolerance) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 15, "RotationAngleErrorTolerance");
            }

            if (!hasPredictionConvergenceTime) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 16, "PredictionConvergenceTime");
            }

            if (!hasMaxCollisionSolveSteps) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 17, "MaxCollisionSolveSteps");
            }

            if (!hasCharacterMinSlideMovingAngle) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 18, "CharacterMinSlideMovingAngle");
            }

            if (!hasTransportCheeseSpeedOffset) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 19, "TransportCheeseSpeedOffset");
            }

            if (!hasCheeseDecelertion) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 20, "CheeseDecelertion");
            }

            if (!hasAbortCheeseTransportThrowDistance) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 21, "AbortCheeseTransportThrowDistance");
            }

            if (!hasAbortCheeseTransportThrowAngle) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 22, "AbortCheeseTransportThrowAngle");
            }

            // A present but empty string satisfies this check, as with the other two string tags.
            if (!hasAttackCooldownBuffTemplateId) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 23, "AttackCooldownBuffTemplateId");
            }

            if (!hasAttackCooldownDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 24, "AttackCooldownDuration");
            }

            // As with PlayerScores, Lobby counts as present once LobbyConfig_Serializer has
            // returned for tag 25.
            if (!hasLobby) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 25, "Lobby");
            }

            if (!hasChooseCharacterDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 26, "ChooseCharacterDuration");
            }

            if (!hasPlayerConnectionDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 27, "PlayerConnectionDuration");
            }

            if (!hasSpawnPositionAttemptWarningThreshold) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 28, "SpawnPositionAttemptWarningThreshold");
            }

            if (!hasInvincibleBuffTemplateId) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 29, "InvincibleBuffTemplateId");
            }

            if (!hasMaxVehicleDriverColliderRadius) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 30, "MaxVehicleDriverColliderRadius");
            }

            if (!hasPositionRouteSavingInterval) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 31, "PositionRouteSavingInterval");
            }

            if (!hasPositionRouteExpireTime) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 32, "PositionRouteExpireTime");
            }

            if (!hasEventDetectInterval) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 33, "EventDetectInterval");
            }

            if (!hasMiniMapVisibleBuffTemplateId) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 34, "MiniMapVisibleBuffTemplateId");
            }

            if (!hasClientMoveInputChangeDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 35, "ClientMoveInputChangeDuration");
            }

            if (!hasInputAngleErrorTolerance) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 36, "InputAngleErrorTolerance");
            }

            if (!hasInputMagnitudeErrorTolerance) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 37, "InputMagnitudeErrorTolerance");
            }

            if (!hasMaxAuthoritativeTimelineDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 38, "MaxAuthoritativeTimelineDuration");
            }

            if (!hasMaxPredictiveTimelineDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 39, "MaxPredictiveTimelineDuration");
            }

            if (!hasAI) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 40, "AI");
            }

            // Last required tag. A BattleConfig returned by Deserialize_Static therefore has all
            // 41 properties set from the input.
            if (!hasServerReplayFullSyncFrameSaveInterval) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 41, "ServerReplayFullSyncFrameSaveInterval");
            }
        }

        /// <summary>
        /// Validates the slice first and creates the message only afterwards, so bad arguments
        /// build no object.
        /// </summary>
        public static BattleConfig Deserialize_Static(byte[] buffer, int start, int length) {
            // Null, empty or zero-length input is reported as missing tag 1, GameTotalDuration,
            // the first check an empty message would fail. This runs before the range checks, so a
            // negative start with length 0 also gets this exception.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(BattleConfig), 1, "GameTotalDuration");
            }

            // start must point at an existing byte; on a 16-byte buffer, start 16 is rejected
            // here.
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }

            // The slice must end within the buffer. For example, start 4 and length 12 on 16 bytes
            // ends at 16 and passes, while length 13 ends at 17 and throws.
            if (length < 0 || start + length > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }

            var message = new BattleConfig();
            var reader = new ProtoReader(buffer, start, length);
            // All content checks happen inside DeserializeFields_Static, and the message is
            // returned only if every required tag was read.
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        public BattleConfig Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Decodes the whole array as one message.
        /// </summary>
        public BattleConfig Deserialize(byte[] buffer) {
            if (buffer == null) {
                // A null buffer goes through Deserialize_Static, so it raises the same
                // missing-field exception as empty input instead of a NullReferenceException on
                // buffer.Length.
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Explicit interface forms return the message as object and otherwise match the typed
        /// overloads.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null routing as the typed single-argument overload.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

}
