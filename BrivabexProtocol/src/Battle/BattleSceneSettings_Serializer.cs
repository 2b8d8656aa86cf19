/*
 * Converts BattleSceneSettings to and from the tagged binary format of ProtoSharp's ProtoWriter
 * and ProtoReader. Serialize_Static writes the scene name, each player as a nested message built
 * by PlayerSettings_Serializer, and three boolean flags. DeserializeFields_Static reads fields in
 * whatever order they arrive and checks for the required ones only after the whole buffer is read.
 * Deserialize_Static validates the byte range, creates the message and hands it to
 * DeserializeFields_Static; the instance and object-typed members only cast and forward to these
 * static methods. The other battle serializers in this document call it to nest scene settings
 * inside their own messages.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Battle
{

    public class BattleSceneSettings_Serializer : IProtoSerializer<BattleSceneSettings>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance with no state of its own, since all work is done in static methods.
        /// </summary>
        public static readonly BattleSceneSettings_Serializer Instance = new BattleSceneSettings_Serializer();
        /// <summary>
        /// Fixed identifier returned by MetaId; every instance reports the same value.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("fa952d14-1d5a-3f79-9f6c-d8d41ec7c089");

        public Guid MetaId { get { return MetaId_Static; } }

        /// <summary>
        /// MetaData and ReferenceMetaProviders both return null here, not empty arrays.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(BattleSceneSettings message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // SceneName is required, so a null name throws before anything is written. The
            // exception carries field number 1, the same field the reader reports when tag 1 is
            // absent.
            if (message.SceneName == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BattleSceneSettings), 1, "SceneName");
            }
            writer.WriteString(1, message.SceneName, ProtoFieldEncoding.Utf8);
            // A null Players collection writes no tag-2 fields at all, and the reader turns that
            // back into an empty array rather than null.
            if (message.Players != null)
            {
                foreach (var player in message.Players)
                {
                    // Null elements are refused rather than skipped, so each player written comes
                    // back as one player read.
                    if (player == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    // Each player is serialized to its own byte array and written under the same
                    // tag. For example, three players give three tag-2 fields, and the reader
                    // appends one player per field.
                    writer.WriteBytes(2, PlayerSettings_Serializer.Serialize_Static(player));
                }
            }
            // The three flags are written unconditionally because the reader treats each of them
            // as required.
            writer.WriteBool(3, message.TestSkills);
            writer.WriteBool(4, message.TestCharacters);
            writer.WriteBool(5, message.TestAI);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Fills an existing message from reader. Tags not in the switch are skipped, and a
        /// repeated scalar tag overwrites the earlier value, while every tag-2 field appends
        /// another player. Required-field checks run only after the loop, so a message that fails
        /// may already hold some decoded values.
        /// </summary>
        public static void DeserializeFields_Static(BattleSceneSettings message, ProtoReader reader)
        {
            // These flags record which required tags were seen; the values alone can't show it,
            // since false is a legitimate flag value.
            var hasSceneName = false;
            var playersTemp = new List<PlayerSettings>();
            var hasTestSkills = false;
            var hasTestCharacters = false;
            var hasTestAI = false;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.SceneName = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                        hasSceneName = true;
                        break;
                    case 2:
                        var bufferRef2 = fieldReader.ToBytesRef();
                        // The player is decoded from the Buffer, Start and Length of this field's
                        // byte reference. Any exception from the nested decode propagates out and
                        // ends this read.
                        playersTemp.Add(PlayerSettings_Serializer.Deserialize_Static(bufferRef2.Buffer, bufferRef2.Start, bufferRef2.Length));
                        break;
                    case 3:
                        message.TestSkills = fieldReader.ToBool();
                        hasTestSkills = true;
                        break;
                    case 4:
                        message.TestCharacters = fieldReader.ToBool();
                        hasTestCharacters = true;
                        break;
                    case 5:
                        message.TestAI = fieldReader.ToBool();
                        hasTestAI = true;
                        break;
                }
            }
            // This check runs before Players is assigned, so a message without a SceneName is left
            // with Players untouched.
            if (!hasSceneName)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BattleSceneSettings), 1, "SceneName");
            }
            // Players is set even when no tag 2 appeared, giving an empty array. Because this
            // happens before the flag checks, a message that then fails on a missing flag already
            // has its players.
            message.Players = playersTemp.ToArray();
            if (!hasTestSkills)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BattleSceneSettings), 3, "TestSkills");
            }
            if (!hasTestCharacters)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BattleSceneSettings), 4, "TestCharacters");
            }
            if (!hasTestAI)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BattleSceneSettings), 5, "TestAI");
            }
        }

        public static BattleSceneSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An empty input cannot contain the required SceneName, so null, empty or zero-length
            // input is reported as that field missing, not as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BattleSceneSettings), 1, "SceneName");
            }
            // start must index inside the buffer; for example, a 10-byte buffer accepts start
            // values 0 to 9.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must end within the buffer. With 10 bytes and start 4, length 6 is
            // accepted, while length 7 throws because 4 + 7 = 11 > 10.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new BattleSceneSettings();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public byte[] Serialize(BattleSceneSettings message) { return Serialize_Static(message); }
        /// <summary>
        /// The cast throws InvalidCastException for any other type. A null object passes the cast
        /// and reaches the ArgumentNullException in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BattleSceneSettings)message);
        }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((BattleSceneSettings)message); }
        public BattleSceneSettings Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0), so it surfaces as the missing-SceneName
        /// exception rather than as ArgumentNullException.
        /// </summary>
        public BattleSceneSettings Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { if (buffer == null) return Deserialize_Static(null, 0, 0); return Deserialize_Static(buffer, 0, buffer.Length); }
    }

}
