/*
 * Converts AIConfig to and from the protobuf wire format by hand, with tags 1 to 13 matching the
 * ProtoField numbers on AIConfig. Serialize_Static is the one writer and Deserialize_Static the
 * one reader. Every other Serialize and Deserialize member forwards to one of them, whether typed,
 * object-typed or an explicit interface member. Deserialize_Static checks the bounds, creates an
 * empty message and lets DeserializeFields_Static fill it. DeserializeFields_Static treats all
 * thirteen fields as required, so a buffer lacking any of them is rejected instead of yielding
 * defaults.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// AI 配置的序列化器。
    /// </summary>
    public class AIConfig_Serializer : IProtoSerializer<AIConfig>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Holds no state of its own, so one shared instance can serve every caller; its instance
        /// members only forward to the static ones.
        /// </summary>
        public static readonly AIConfig_Serializer Instance = new AIConfig_Serializer();

        /// <summary>
        /// Fixed identifier returned by MetaId; it is a literal, so it is the same on every run.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("a8606acf-1365-3a09-9105-17d99711d3c9");

        /// <summary>
        /// Null, so the MetaData property returns null rather than an empty array.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId
        {
            get { return MetaId_Static; }
        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }

        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }

        #region serialize

        /// <summary>
        /// Calls a write for every field in tag order 1 to 13, with no check for default values, so
        /// each field DeserializeFields_Static demands is handed to the writer.
        /// </summary>
        public static byte[] Serialize_Static(AIConfig message)
        {
            // A null message is rejected here instead of failing on the first field access.
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            var writer = new ProtoWriter();
            // Only tag 1 is an integer, written as a varint; the other twelve are floats, and the
            // reader must use the same encodings.
            writer.WriteUInt32(1, message.AgentEvaluationDuration, ProtoFieldEncoding.Varint);
            writer.WriteFloat(2, message.ChaseCharacterDistanceErrorThreshold);
            writer.WriteFloat(3, message.ChaseCharacterStopDistance);
            writer.WriteFloat(4, message.ViewRadius);
            writer.WriteFloat(5, message.ApproachItemDistanceErrorThreshold);
            writer.WriteFloat(6, message.ApproachItemStopDistance);
            writer.WriteFloat(7, message.ApproachPositionDistanceErrorThreshold);
            writer.WriteFloat(8, message.ApproachPositionStopDistance);
            writer.WriteFloat(9, message.EscapeFromCatActionDistanceErrorThreshold);
            writer.WriteFloat(10, message.ContinueActionBaseScore);
            writer.WriteFloat(11, message.ContinueActionScoreAttenuation);
            writer.WriteFloat(12, message.ActionExplorationRate);
            writer.WriteFloat(13, message.UseSkillActionScore);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// A null object casts to null and still reaches the ArgumentNullException check, while an
        /// object of another type throws InvalidCastException at this cast.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((AIConfig)message);
        }

        public byte[] Serialize(AIConfig message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((AIConfig)message);
        }

        #endregion

        #region deserialize

        /// <summary>
        /// Fields are assigned as they are read, so when this throws, the caller's message may
        /// already hold some values; Deserialize_Static then discards it, but a direct caller keeps
        /// the partly filled object.
        /// </summary>
        public static void DeserializeFields_Static(AIConfig message, ProtoReader reader)
        {
            // One flag per field records whether its tag was seen, because a default of zero
            // cannot tell a missing field from a zero that was sent.
            bool hasAgentEvaluationDuration = false;
            bool hasChaseCharacterDistanceErrorThreshold = false;
            bool hasChaseCharacterStopDistance = false;
            bool hasViewRadius = false;
            bool hasApproachItemDistanceErrorThreshold = false;
            bool hasApproachItemStopDistance = false;
            bool hasApproachPositionDistanceErrorThreshold = false;
            bool hasApproachPositionStopDistance = false;
            bool hasEscapeFromCatActionDistanceErrorThreshold = false;
            bool hasContinueActionBaseScore = false;
            bool hasContinueActionScoreAttenuation = false;
            bool hasActionExplorationRate = false;
            bool hasUseSkillActionScore = false;

            foreach (ProtoFieldReader field in reader)
            {
                // Tags outside 1 to 13 match no case and leave the message unchanged; a tag that
                // appears twice is assigned twice, so its last occurrence wins.
                switch (field.Tag)
                {
                    case 1:
                        message.AgentEvaluationDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasAgentEvaluationDuration = true;
                        break;
                    case 2:
                        message.ChaseCharacterDistanceErrorThreshold = field.ToFloat();
                        hasChaseCharacterDistanceErrorThreshold = true;
                        break;
                    case 3:
                        message.ChaseCharacterStopDistance = field.ToFloat();
                        hasChaseCharacterStopDistance = true;
                        break;
                    case 4:
                        message.ViewRadius = field.ToFloat();
                        hasViewRadius = true;
                        break;
                    case 5:
                        message.ApproachItemDistanceErrorThreshold = field.ToFloat();
                        hasApproachItemDistanceErrorThreshold = true;
                        break;
                    case 6:
                        message.ApproachItemStopDistance = field.ToFloat();
                        hasApproachItemStopDistance = true;
                        break;
                    case 7:
                        message.ApproachPositionDistanceErrorThreshold = field.ToFloat();
                        hasApproachPositionDistanceErrorThreshold = true;
                        break;
                    case 8:
                        message.ApproachPositionStopDistance = field.ToFloat();
                        hasApproachPositionStopDistance = true;
                        break;
                    case 9:
                        message.EscapeFromCatActionDistanceErrorThreshold = field.ToFloat();
                        hasEscapeFromCatActionDistanceErrorThreshold = true;
                        break;
                    case 10:
                        message.ContinueActionBaseScore = field.ToFloat();
                        hasContinueActionBaseScore = true;
                        break;
                    case 11:
                        message.ContinueActionScoreAttenuation = field.ToFloat();
                        hasContinueActionScoreAttenuation = true;
                        break;
                    case 12:
                        message.ActionExplorationRate = field.ToFloat();
                        hasActionExplorationRate = true;
                        break;
                    case 13:
                        message.UseSkillActionScore = field.ToFloat();
                        hasUseSkillActionScore = true;
                        break;
                }
            }

            // Checks run in tag order, so with several fields missing the exception names the
            // lowest one; for example, a buffer holding only tags 2 and 5 reports tag 1,
            // AgentEvaluationDuration.
            if (!hasAgentEvaluationDuration)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 1, "AgentEvaluationDuration");
            if (!hasChaseCharacterDistanceErrorThreshold)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 2, "ChaseCharacterDistanceErrorThreshold");
            if (!hasChaseCharacterStopDistance)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 3, "ChaseCharacterStopDistance");
            if (!hasViewRadius)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 4, "ViewRadius");
            if (!hasApproachItemDistanceErrorThreshold)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 5, "ApproachItemDistanceErrorThreshold");
            if (!hasApproachItemStopDistance)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 6, "ApproachItemStopDistance");
            if (!hasApproachPositionDistanceErrorThreshold)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 7, "ApproachPositionDistanceErrorThreshold");
            if (!hasApproachPositionStopDistance)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 8, "ApproachPositionStopDistance");
            if (!hasEscapeFromCatActionDistanceErrorThreshold)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 9, "EscapeFromCatActionDistanceErrorThreshold");
            if (!hasContinueActionBaseScore)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 10, "ContinueActionBaseScore");
            if (!hasContinueActionScoreAttenuation)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 11, "ContinueActionScoreAttenuation");
            if (!hasActionExplorationRate)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 12, "ActionExplorationRate");
            if (!hasUseSkillActionScore)
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 13, "UseSkillActionScore");
        }

        /// <summary>
        /// Reads length bytes from start. For a buffer of 10 bytes, start 8 and length 3 give 8 + 3
        /// = 11 &gt; 10 and throw for length, while start 8 and length 2 read the last two bytes.
        /// </summary>
        public static AIConfig Deserialize_Static(byte[] buffer, int start, int length)
        {
            // This test comes before the range checks, so a zero length reports a missing field
            // even when start is out of range.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                // 空数据缺少第一个必需字段。
                throw new ProtoMissingRequiredFieldException(typeof(AIConfig), 1, "AgentEvaluationDuration");
            }

            // start must index an existing byte; start equal to buffer.Length would leave nothing
            // to read.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }

            // A negative length passes the first test, which catches only zero, and is rejected
            // here.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            // A fresh message keeps parsing away from any existing object, and it is returned only
            // after every required field was found.
            var message = new AIConfig();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public AIConfig Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is sent on as an empty read instead of touching buffer.Length, so it
        /// throws the same missing-field exception as an empty array.
        /// </summary>
        public AIConfig Deserialize(byte[] buffer)
        {
            return buffer == null
                ? Deserialize_Static(null, 0, 0)
                : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            return buffer == null
                ? Deserialize_Static(null, 0, 0)
                : Deserialize_Static(buffer, 0, buffer.Length);
        }

        #endregion
    }
}
