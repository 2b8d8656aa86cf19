/*
 * Converts four battle-setup messages to and from a tagged binary wire format. The four messages
 * are player settings, the scene element template list, game manager settings and the
 * create-player command. Each serializer class writes a message's fields with a ProtoWriter and
 * reads them back by walking the tags of a ProtoReader. Nested messages travel as length-delimited
 * byte fields, so a serializer calls another class's Serialize_Static or Deserialize_Static for
 * each nested item. For example, CreatePlayerCommand wraps PlayerSettings, and GameManagerSettings
 * repeats PlayerSettings. Every class keeps no per-instance state: its instance and interface
 * members forward to the static methods.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    #region Message PlayerSettings
    /// <summary>
    /// Serializer for PlayerSettings, the only message here that both carries a repeated nested
    /// field and enforces required scalar fields when reading. It is also nested by
    /// GameManagerSettings_Serializer and CreatePlayerCommand_Serializer, so the rules below apply
    /// wherever a player is embedded.
    /// </summary>
    public class PlayerSettings_Serializer : IProtoSerializer<PlayerSettings>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance for callers that need the interface form; it has no fields of its own,
        /// so one object serves every caller.
        /// </summary>
        public static readonly PlayerSettings_Serializer Instance = new PlayerSettings_Serializer();
        /// <summary>
        /// Fixed identifier for this message type, exposed through IProtoMetaProvider.MetaId; it
        /// differs per serializer class in this file.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("91e5ba36-22e5-38d8-8b9e-89641d777a4c");
        /// <summary>
        /// No schema bytes or referenced providers are supplied, so MetaData and
        /// ReferenceMetaProviders both return null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// Instance-side views of the static metadata, returning the same values for every
        /// instance.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Writes fields in ascending tag order 1 to 5 and returns the writer's buffer. If a
        /// required field is null it throws before returning, so a partial buffer is never handed
        /// back.
        /// </summary>
        public static byte[] Serialize_Static(PlayerSettings message)
        {
            // A null message is rejected here, before a writer is created.
            if (message == null) throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // UserId uses fixed-width encoding, and DeserializeFields_Static reads tag 1 with the
            // same ProtoFieldEncoding.Fixed, so the two sides must change together.
            writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Fixed);
            // The null check on a required string comes before its write. A null UserDisplayName
            // therefore throws with tag 2 and the field name instead of producing bytes.
            if (message.UserDisplayName == null) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 2, "UserDisplayName");
            writer.WriteString(2, message.UserDisplayName, ProtoFieldEncoding.Utf8);
            // A null collection writes nothing at all, and so does an empty one. On reading, both
            // come back as an empty array.
            if (message.AvailableCharacters != null)
            {
                foreach (var item in message.AvailableCharacters)
                {
                    // A null element can't be encoded as a nested message, so the whole
                    // serialization fails rather than skipping it.
                    if (item == null) throw new ProtoNullValueException();
                    // Each character is serialized on its own and written as a separate tag-3 byte
                    // field, which is how a repeated nested field appears on the wire.
                    writer.WriteBytes(3, PlayerSettings_Character_Serializer.Serialize_Static(item));
                }
            }
            if (message.DefaultCharacterTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 4, "DefaultCharacterTemplateId");
            writer.WriteString(4, message.DefaultCharacterTemplateId, ProtoFieldEncoding.Utf8);
            // IsAI is written with no condition, because the reader treats tag 5 as required even
            // when the value is false.
            writer.WriteBool(5, message.IsAI);
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Untyped entry point: a non-PlayerSettings argument fails in the cast, while a null
        /// argument passes the cast and reaches the ArgumentNullException in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((PlayerSettings)message);
        }

        public byte[] Serialize(PlayerSettings message)
        {
            return Serialize_Static(message);
        }
        /// <summary>
        /// Explicit interface form used through IProtoSerializer; it casts the object argument and
        /// follows the same path as SerializeObject_Static.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((PlayerSettings)message);
        }



        /// <summary>
        /// Fills an already-created message from the reader's tags, accepting them in any order,
        /// then verifies that each required tag was seen. Deserialize_Static and nesting
        /// serializers call it after their range checks.
        /// </summary>
        public static void DeserializeFields_Static(PlayerSettings message, ProtoReader reader)
        {
            // One flag per required field, covering tags 1, 2, 4 and 5 in that order; tag 3 is
            // repeated and optional, so it has no flag.
            var receivedTagCheck0 = false;
            var receivedTagCheck1 = false;
            // Characters are collected in a list during the loop and turned into the message's
            // array only once, after the loop.
            var messages2 = new List<PlayerSettings.Character>();
            var receivedTagCheck2 = false;
            var receivedTagCheck3 = false;
            // Tags with no matching case are skipped. A repeated scalar tag overwrites the earlier
            // value, so the last one wins, while each tag-3 occurrence appends one character.
            foreach (var tag in reader)
            {
                switch (tag.Tag)
                {
                    case 1:
                        {
                            message.UserId = tag.ToUInt64(ProtoFieldEncoding.Fixed);
                            receivedTagCheck0 = true;
                            break;
                        }
                    case 2:
                        {
                            message.UserDisplayName = tag.ToString(ProtoFieldEncoding.Utf8);
                            receivedTagCheck1 = true;
                            break;
                        }
                    case 3:
                        {
                            var subRef4 = tag.ToBytesRef();
                            // The tag's byte reference gives the nested payload's buffer, start
                            // and length. The character serializer then decodes exactly that range
                            // of the same buffer.
                            messages2.Add(PlayerSettings_Character_Serializer.Deserialize_Static(subRef4.Buffer, subRef4.Start, subRef4.Length));
                            break;
                        }
                    case 4:
                        {
                            message.DefaultCharacterTemplateId = tag.ToString(ProtoFieldEncoding.Utf8);
                            receivedTagCheck2 = true;
                            break;
                        }
                    case 5:
                        {
                            message.IsAI = tag.ToBool();
                            receivedTagCheck3 = true;
                            break;
                        }
                }
            }
            // Missing fields are reported in tag order, so the first absent required tag decides
            // the exception. For example, input with only tags 4 and 5 fails on UserId, even
            // though tag 2 is also absent.
            if (!receivedTagCheck0) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 1, "UserId");
            if (!receivedTagCheck1) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 2, "UserDisplayName");
            // The array is assigned only if tags 1 and 2 were both present; otherwise the
            // exception above leaves AvailableCharacters as the constructor set it.
            message.AvailableCharacters = messages2.ToArray();
            if (!receivedTagCheck2) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 4, "DefaultCharacterTemplateId");
            if (!receivedTagCheck3) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 5, "IsAI");
        }

        /// <summary>
        /// Validates the range, creates a message and fills it. Because PlayerSettings has required
        /// fields, empty input is an error here, not an empty message.
        /// </summary>
        public static PlayerSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty buffer or a zero length all report the first required field,
            // UserId, as missing. This runs before the range checks, so a zero length never
            // triggers ArgumentOutOfRangeException.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(PlayerSettings), 1, "UserId");
            // Worked example with a 10-byte buffer: start 4 with length 6 ends at 10 and is
            // accepted, while length 7 ends at 11 and throws for "length". Start 10 with a nonzero
            // length throws for "start".
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");

            PlayerSettings message = new PlayerSettings();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public PlayerSettings Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is routed into Deserialize_Static as (null, 0, 0), so it gets the same
        /// missing-UserId exception as an empty array.
        /// </summary>
        public PlayerSettings Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
    #endregion
    #region Message SceneElementTemplateList
    /// <summary>
    /// Serializer for SceneElementTemplateList, a message made entirely of optional repeated nested
    /// templates, each kind under its own tag. Reading it never fails for missing fields.
    /// </summary>
    public class SceneElementTemplateList_Serializer : IProtoSerializer<SceneElementTemplateList>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly SceneElementTemplateList_Serializer Instance = new SceneElementTemplateList_Serializer();
        public static readonly Guid MetaId_Static = new Guid("9fbea494-95ed-3280-8de4-209870fdd6fd");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Writes each non-null collection in turn under tags 1, 2, 11 to 16 and 31 to 36. Each
        /// element becomes one nested byte field, so related tag groups keep a gap between them on
        /// the wire.
        /// </summary>
        public static byte[] Serialize_Static(SceneElementTemplateList message)
        {
            if (message == null) throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            if (message.Blockables != null)
            {
                foreach (var item in message.Blockables)
                {
                    // Like every collection in this method, a null element aborts the whole
                    // serialization with ProtoNullValueException; null collections themselves are
                    // simply skipped.
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(1, BlockableElementTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.NonBlockables != null)
            {
                foreach (var item in message.NonBlockables)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(2, NonBlockableElementTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.CatSpawners != null)
            {
                foreach (var item in message.CatSpawners)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(11, CatSpawnerTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.MouseSpawners != null)
            {
                foreach (var item in message.MouseSpawners)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(12, MouseSpawnerTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.CheeseSpawners != null)
            {
                foreach (var item in message.CheeseSpawners)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(13, CheeseSpawnerTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.CheeseSpawnableAreas != null)
            {
                foreach (var item in message.CheeseSpawnableAreas)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(14, CheeseSpawnableAreaTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.CheeseStorageSpots != null)
            {
                foreach (var item in message.CheeseStorageSpots)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(15, CheeseStorageSpotTemplate_Serializer.Serialize_Static(item));
                }
            }
			if (message.SPPotionSpawnableAreas != null)
			{
			    foreach (var item in message.SPPotionSpawnableAreas)
				{
				    if (item == null) throw new ProtoNullValueException();
				    // SPPotionSpawnableAreas uses tag 16, which is separate from SPPotionSpawners
				    // at tag 35; the reader maps each tag to its own list.
				    writer.WriteBytes(16, SPPotionSpawnableAreaTemplate_Serializer.Serialize_Static(item));
				}
			}
            if (message.Hidables != null)
            {
                foreach (var item in message.Hidables)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(31, HidableElementTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.Doors != null)
            {
                foreach (var item in message.Doors)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(32, DoorTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.TimerDoors != null)
            {
                foreach (var item in message.TimerDoors)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(33, TimerDoorTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.OneWayPassages != null)
            {
                foreach (var item in message.OneWayPassages)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(34, OneWayPassageTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.SPPotionSpawners != null)
            {
                foreach (var item in message.SPPotionSpawners)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(35, SPPotionSpawnerTemplate_Serializer.Serialize_Static(item));
                }
            }
            if (message.Skateboards != null)
            {
                foreach (var item in message.Skateboards)
                {
                    if (item == null) throw new ProtoNullValueException();
                    writer.WriteBytes(36, SkateboardTemplate_Serializer.Serialize_Static(item));
                }
            }
            // The returned buffer may be empty when every collection is null or empty.
            // Deserialize_Static turns that empty input back into a new message.
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((SceneElementTemplateList)message);
        }

        public byte[] Serialize(SceneElementTemplateList message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((SceneElementTemplateList)message);
        }



        /// <summary>
        /// Unlike PlayerSettings, this replaces every collection on the message with a new list
        /// before reading, then appends to those same list objects. Any lists the message already
        /// held are dropped, and every collection ends non-null even when its tag never appears.
        /// </summary>
        public static void DeserializeFields_Static(SceneElementTemplateList message, ProtoReader reader)
        {
            // The local alias and the message property refer to the same list, so adding through
            // messages0 fills message.Blockables directly, with no copy at the end.
            message.Blockables = new List<BlockableElementTemplate>();
            var messages0 = message.Blockables;
            message.NonBlockables = new List<NonBlockableElementTemplate>();
            var messages1 = message.NonBlockables;
            message.CatSpawners = new List<CatSpawnerTemplate>();
            var messages2 = message.CatSpawners;
            message.MouseSpawners = new List<MouseSpawnerTemplate>();
            var messages3 = message.MouseSpawners;
            message.CheeseSpawners = new List<CheeseSpawnerTemplate>();
            var messages4 = message.CheeseSpawners;
            message.CheeseSpawnableAreas = new List<CheeseSpawnableAreaTemplate>();
            var messages5 = message.CheeseSpawnableAreas;
            message.CheeseStorageSpots = new List<CheeseStorageSpotTemplate>();
            var messages6 = message.CheeseStorageSpots;
            message.SPPotionSpawnableAreas = new List<SPPotionSpawnableAreaTemplate>();
            var messages7 = message.SPPotionSpawnableAreas;
            message.Hidables = new List<HidableElementTemplate>();
            var messages8 = message.Hidables;
            message.Doors = new List<DoorTemplate>();
            var messages9 = message.Doors;
            message.TimerDoors = new List<TimerDoorTemplate>();
            var messages10 = message.TimerDoors;
            message.OneWayPassages = new List<OneWayPassageTemplate>();
            var messages11 = message.OneWayPassages;
            message.SPPotionSpawners = new List<SPPotionSpawnerTemplate>();
            var messages12 = message.SPPotionSpawners;
            message.Skateboards = new List<SkateboardTemplate>();
            var messages13 = message.Skateboards;
            // Each matching tag appends one decoded template to its list, in the order the tags
            // appear; unknown tags are ignored, and no presence flags are kept, because every
            // field is optional.
            foreach (var tag in reader)
            {
                switch (tag.Tag)
                {
                    case 1:
                        {
                            var subRef0 = tag.ToBytesRef();
                            messages0.Add(BlockableElementTemplate_Serializer.Deserialize_Static(subRef0.Buffer, subRef0.Start, subRef0.Length));
                            break;
                        }
                    case 2:
                        {
                            var subRef1 = tag.ToBytesRef();
                            messages1.Add(NonBlockableElementTemplate_Serializer.Deserialize_Static(subRef1.Buffer, subRef1.Start, subRef1.Length));
                            break;
                        }
                    case 11:
                        {
                            var subRef2 = tag.ToBytesRef();
                            messages2.Add(CatSpawnerTemplate_Serializer.Deserialize_Static(subRef2.Buffer, subRef2.Start, subRef2.Length));
                            break;
                        }
                    case 12:
                        {
                            var subRef3 = tag.ToBytesRef();
                            messages3.Add(MouseSpawnerTemplate_Serializer.Deserialize_Static(subRef3.Buffer, subRef3.Start, subRef3.Length));
                            break;
                        }
                    case 13:
                        {
                            var subRef4 = tag.ToBytesRef();
                            messages4.Add(CheeseSpawnerTemplate_Serializer.Deserialize_Static(subRef4.Buffer, subRef4.Start, subRef4.Length));
                            break;
                        }
                    case 14:
                        {
                            var subRef5 = tag.ToBytesRef();
                            messages5.Add(CheeseSpawnableAreaTemplate_Serializer.Deserialize_Static(subRef5.Buffer, subRef5.Start, subRef5.Length));
                            break;
                        }
                    case 15:
                        {
                            var subRef6 = tag.ToBytesRef();
                            messages6.Add(CheeseStorageSpotTemplate_Serializer.Deserialize_Static(subRef6.Buffer, subRef6.Start, subRef6.Length));
                            break;
                        }
                    case 16:
                        {
                            var subRef7 = tag.ToBytesRef();
                            messages7.Add(SPPotionSpawnableAreaTemplate_Serializer.Deserialize_Static(subRef7.Buffer, subRef7.Start, subRef7.Length));
                            break;
                        }
                    case 31:
                        {
                            var subRef8 = tag.ToBytesRef();
                            messages8.Add(HidableElementTemplate_Serializer.Deserialize_Static(subRef8.Buffer, subRef8.Start, subRef8.Length));
                            break;
                        }
                    case 32:
                        {
                            var subRef9 = tag.ToBytesRef();
                            messages9.Add(DoorTemplate_Serializer.Deserialize_Static(subRef9.Buffer, subRef9.Start, subRef9.Length));
                            break;
                        }
                    case 33:
                        {
                            var subRef10 = tag.ToBytesRef();
                            messages10.Add(TimerDoorTemplate_Serializer.Deserialize_Static(subRef10.Buffer, subRef10.Start, subRef10.Length));
                            break;
                        }
                    case 34:
                        {
                            var subRef11 = tag.ToBytesRef();
                            messages11.Add(OneWayPassageTemplate_Serializer.Deserialize_Static(subRef11.Buffer, subRef11.Start, subRef11.Length));
                            break;
                        }
                    case 35:
                        {
                            var subRef12 = tag.ToBytesRef();
                            messages12.Add(SPPotionSpawnerTemplate_Serializer.Deserialize_Static(subRef12.Buffer, subRef12.Start, subRef12.Length));
                            break;
                        }
                    case 36:
                        {
                            var subRef13 = tag.ToBytesRef();
                            messages13.Add(SkateboardTemplate_Serializer.Deserialize_Static(subRef13.Buffer, subRef13.Start, subRef13.Length));
                            break;
                        }
                }
            }
        }

        public static SceneElementTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input yields a fresh message rather than an exception. The collections
            // then hold whatever the constructor gives them, because DeserializeFields_Static is
            // not called on this path.
            if (buffer == null || buffer.Length == 0 || length == 0) return new SceneElementTemplateList();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");

            SceneElementTemplateList message = new SceneElementTemplateList();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public SceneElementTemplateList Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public SceneElementTemplateList Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
    #endregion
    #region Message GameManagerSettings
    /// <summary>
    /// Serializer for GameManagerSettings, which carries a single repeated field of nested
    /// PlayerSettings under tag 1.
    /// </summary>
    public class GameManagerSettings_Serializer : IProtoSerializer<GameManagerSettings>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly GameManagerSettings_Serializer Instance = new GameManagerSettings_Serializer();
        public static readonly Guid MetaId_Static = new Guid("bef77a86-bf9d-3911-8533-11abb2447b04");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(GameManagerSettings message)
        {
            if (message == null) throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // A null Players array writes no tags; a null element throws ProtoNullValueException.
            if (message.Players != null)
            {
                foreach (var item in message.Players)
                {
                    if (item == null) throw new ProtoNullValueException();
                    // Each player goes through PlayerSettings_Serializer, so a player missing
                    // UserDisplayName or DefaultCharacterTemplateId makes this whole call throw.
                    writer.WriteBytes(1, PlayerSettings_Serializer.Serialize_Static(item));
                }
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((GameManagerSettings)message);
        }

        public byte[] Serialize(GameManagerSettings message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((GameManagerSettings)message);
        }



        /// <summary>
        /// Collects every tag-1 payload as a player and stores them as an array. Any player's own
        /// missing required field propagates out of this method.
        /// </summary>
        public static void DeserializeFields_Static(GameManagerSettings message, ProtoReader reader)
        {
            var messages0 = new List<PlayerSettings>();
            foreach (var tag in reader)
            {
                switch (tag.Tag)
                {
                    case 1:
                        {
                            var subRef0 = tag.ToBytesRef();
                            messages0.Add(PlayerSettings_Serializer.Deserialize_Static(subRef0.Buffer, subRef0.Start, subRef0.Length));
                            break;
                        }
                }
            }
            // Players is always assigned, so after a non-empty read it is never null; zero tag-1
            // fields give an empty array.
            message.Players = messages0.ToArray();
        }

        public static GameManagerSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input returns a new message without running the field loop, so Players
            // keeps its constructor value in that case.
            if (buffer == null || buffer.Length == 0 || length == 0) return new GameManagerSettings();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");

            GameManagerSettings message = new GameManagerSettings();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public GameManagerSettings Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public GameManagerSettings Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
    #endregion
    #region Message CreatePlayerCommand
    /// <summary>
    /// Serializer for CreatePlayerCommand, a command with a required nested PlayerSettings and a
    /// required AutoConnect flag.
    /// </summary>
    public class CreatePlayerCommand_Serializer : IProtoSerializer<CreatePlayerCommand>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly CreatePlayerCommand_Serializer Instance = new CreatePlayerCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c0f07dbb-b0f2-39dc-be7a-4cf12e096c1b");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(CreatePlayerCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // PlayerSettings must be present, and its own required fields are checked again inside
            // the nested serializer.
            if (message.PlayerSettings == null) throw new ProtoMissingRequiredFieldException(typeof(CreatePlayerCommand), 1, "PlayerSettings");
            // The nested player is embedded as a single length-delimited byte field under tag 1.
            writer.WriteBytes(1, PlayerSettings_Serializer.Serialize_Static(message.PlayerSettings));
            // AutoConnect is always written, because reading demands tag 2 whatever its value.
            writer.WriteBool(2, message.AutoConnect);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CreatePlayerCommand)message);
        }

        public byte[] Serialize(CreatePlayerCommand message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CreatePlayerCommand)message);
        }



        /// <summary>
        /// Reads the nested player and the flag in any order, then requires both. When tag 1
        /// repeats, the last nested player replaces the earlier one.
        /// </summary>
        public static void DeserializeFields_Static(CreatePlayerCommand message, ProtoReader reader)
        {
            var receivedTagCheck0 = false;
            var receivedTagCheck1 = false;
            foreach (var tag in reader)
            {
                switch (tag.Tag)
                {
                    case 1:
                        {
                            var subRef0 = tag.ToBytesRef();
                            // An empty tag-1 payload reaches
                            // PlayerSettings_Serializer.Deserialize_Static with length 0. That
                            // call then throws missing UserId, so an empty nested player is
                            // rejected.
                            message.PlayerSettings = PlayerSettings_Serializer.Deserialize_Static(subRef0.Buffer, subRef0.Start, subRef0.Length);
                            receivedTagCheck0 = true;
                            break;
                        }
                    case 2:
                        {
                            message.AutoConnect = tag.ToBool();
                            receivedTagCheck1 = true;
                            break;
                        }
                }
            }
            // PlayerSettings is checked before AutoConnect, so input lacking both reports tag 1.
            if (!receivedTagCheck0) throw new ProtoMissingRequiredFieldException(typeof(CreatePlayerCommand), 1, "PlayerSettings");
            if (!receivedTagCheck1) throw new ProtoMissingRequiredFieldException(typeof(CreatePlayerCommand), 2, "AutoConnect");
        }

        public static CreatePlayerCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input reports the first required field, PlayerSettings, as missing, following
            // the same rule as PlayerSettings_Serializer rather than returning an empty command.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CreatePlayerCommand), 1, "PlayerSettings");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");

            CreatePlayerCommand message = new CreatePlayerCommand();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CreatePlayerCommand Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer goes through Deserialize_Static as (null, 0, 0) and so throws the
        /// missing-PlayerSettings exception.
        /// </summary>
        public CreatePlayerCommand Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
    #endregion
}
