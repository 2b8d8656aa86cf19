/*
 * Checks that every message id constant on ProtocolMessages names exactly one Message class. It
 * also checks that an instance with every proto field set to a non-default value comes back
 * unchanged through BasicMessage bytes and the shared serializers. Fill builds such instances by
 * reflection, DataMembers decides which members count, and AssertSame compares both sides
 * recursively with a readable path. The serializers are bound once when the module loads. Any
 * failure is kept and rethrown on first use, so each test reports it instead of the assembly
 * failing to load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Dvm;
using ProtoSharp;
using Xunit;
using BattleEvent = Brivabex.Protocol.Battle.Event;

namespace Brivabex.Protocol.Tests
{
    /// <summary>
    /// ProtocolMessages.InitializeSerializers binds each serializer slot, and a slot can be bound
    /// once per process: it runs here once, when the test assembly loads, before any test (a test
    /// that calls it again finds it done).
    /// </summary>
    static class ProtocolSerializersFixture
    {
        /// <summary>
        /// Holds the exception from the one initialization, or null when it succeeded.
        /// </summary>
        static Exception s_failure;

        /// <summary>
        /// The runtime runs a module initializer once, when the test module loads. The catch keeps
        /// a failure from being thrown there.
        /// </summary>
        [ModuleInitializer]
        internal static void Initialize()
        {
            try
            {
                ProtocolMessages.InitializeSerializers();
            }
            catch (Exception e)
            {
                s_failure = e;
            }
        }

        public static SerializerSet Serializers
        {
            get
            {
                // Every test that reads the serializers fails with the original exception as its
                // inner one.
                if (s_failure != null) throw new InvalidOperationException("ProtocolMessages.InitializeSerializers failed.", s_failure);
                return ProtocolMessages.Serializers;
            }
        }
    }

    public class MessageRoundTripTests
    {
        static readonly Assembly Protocol = typeof(ProtocolMessages).Assembly;

        /// <summary>
        /// Each public const field gives one theory case of name and value. IsLiteral keeps static
        /// properties and readonly fields out, and the cast needs each constant to be declared
        /// uint.
        /// </summary>
        public static IEnumerable<object[]> RegisteredIds()
        {
            return typeof(ProtocolMessages).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral)
                .Select(f => new object[] { f.Name, (uint)f.GetRawConstantValue() });
        }

        /// <summary>
        /// Every field is filled down the base chain, so a derived event also shows that it keeps
        /// its own id and its base EntityId, Sequence and Timestamp.
        /// </summary>
        [Theory]
        [MemberData(nameof(RegisteredIds))]
        public void RegisteredMessageRoundTripsThroughBasicMessage(string name, uint id)
        {
            var serializers = ProtocolSerializersFixture.Serializers;
            var type = MessageTypeOf(id);
            // The constant's name must equal the class name of the message it identifies.
            Assert.Equal(name, type.Name);
            var message = (Message)Fill(type, 0);

            var basic = message.BasicMessage;
            Assert.Equal(id, basic.Id);
            // The message is rebuilt from raw bytes, so the shared set has to pick the type by id
            // alone.
            var back = serializers.Deserialize(BasicMessage.Create(basic.ToBytes()));

            Assert.IsType(type, back);
            AssertSame(message, back, name);
        }

        [Fact]
        public void RequestAndResponseCarryTheirMessagesWhole()
        {
            var serializers = ProtocolSerializersFixture.Serializers;
            var login = (LoginUser)Fill(typeof(LoginUser), 0);
            // The distinct sequences, 300 and 7, show each wrapper keeps its own rather than a
            // shared default.
            var request = new RequestMessage { Sequence = 300, Message = login.BasicMessage };
            var ack = new LoginUserAck
            {
                R = LoginUserAck.Result.Ok,
                SessionToken = "session-1",
                UserSnapshot = (UserSnapshot)Fill(typeof(UserSnapshot), 0),
            };
            var response = new ResponseMessage { Sequence = 7, Message = ack.BasicMessage };

            // Only the outer wrappers decode here. Each inner BasicMessage is decoded separately
            // below.
            var requestBack = Assert.IsType<RequestMessage>(serializers.Deserialize(BasicMessage.Create(request.BasicMessage.ToBytes())));
            var responseBack = Assert.IsType<ResponseMessage>(serializers.Deserialize(BasicMessage.Create(response.BasicMessage.ToBytes())));

            Assert.Equal(300u, requestBack.Sequence);
            AssertSame(login, Assert.IsType<LoginUser>(serializers.Deserialize(requestBack.Message)), "LoginUser");
            Assert.Equal(7u, responseBack.Sequence);
            var ackBack = Assert.IsType<LoginUserAck>(serializers.Deserialize(responseBack.Message));
            Assert.NotNull(ackBack.UserSnapshot);
            AssertSame(ack, ackBack, "LoginUserAck");
        }

        /// <summary>
        /// The one message class whose own s_metaInfo carries the id.
        /// </summary>
        static Type MessageTypeOf(uint id)
        {
            // DeclaredOnly makes a class match only by the s_metaInfo it declares itself, so a
            // derived class does not inherit its base's id. Assert.Single fails when no class or
            // more than one class carries the id.
            var types = Protocol.GetTypes()
                .Where(t => typeof(Message).IsAssignableFrom(t))
                .Where(t =>
                {
                    var field = t.GetField("s_metaInfo", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    var meta = field == null ? null : (Message.MetaInfo)field.GetValue(null);
                    return meta != null && meta.Id == id;
                })
                .ToList();
            Assert.Single(types);
            return types[0];
        }

        /// <summary>
        /// The proto fields of a message down its base chain; for the other data (the battle
        /// frames' entries) its public fields and properties.
        /// </summary>
        static IEnumerable<MemberInfo> DataMembers(Type type)
        {
            // The inherit flag counts the attribute on a base class too. Messages contribute only
            // ProtoField members, and other types contribute every public field and every
            // non-indexed property.
            bool message = type.IsDefined(typeof(ProtoMessageAttribute), true);
            // Each level is read with DeclaredOnly, so every member is yielded once, at the class
            // that declares it, up to but not including object.
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var member in t.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var property = member as PropertyInfo;
                    if (message ? member.IsDefined(typeof(ProtoFieldAttribute), false) && (member is FieldInfo || property != null)
                                : member is FieldInfo || (property != null && property.GetIndexParameters().Length == 0))
                    {
                        yield return member;
                    }
                }
            }
        }

        static object Get(MemberInfo member, object owner)
        {
            var field = member as FieldInfo;
            return field != null ? field.GetValue(owner) : ((PropertyInfo)member).GetValue(owner);
        }

        /// <summary>
        /// An instance of the type with a value other than the default in every proto field.
        /// </summary>
        static object Fill(Type type, int depth)
        {
            // A nullable member gets the value of its underlying type, so an int? is filled like
            // an int.
            var inner = Nullable.GetUnderlyingType(type);
            if (inner != null) return Fill(inner, depth);
            // The depth in the text makes strings at different nesting levels differ.
            if (type == typeof(string)) return "text-" + depth;
            if (type == typeof(bool)) return true;
            if (type == typeof(float)) return 1.5f;
            if (type == typeof(double)) return -2.25;
            if (type.IsEnum)
            {
                var values = Enum.GetValues(type);
                // Enum.GetValues sorts by unsigned magnitude, so this takes the value with the
                // largest bits.
                return values.GetValue(values.Length - 1);
            }
            // int, long and short get -100 - depth, for example -102 at depth 2, so negative
            // encoding is exercised. Other primitives get 100 + depth, for example 102.
            if (type.IsPrimitive) return Convert.ChangeType(type == typeof(int) || type == typeof(long) || type == typeof(short) ? -100 - depth : 100 + depth, type);
            // A Heartbeat id with an empty body is enough for a nested BasicMessage, which
            // AssertSame compares by Id and Body.
            if (type == typeof(BasicMessage)) return new BasicMessage(ProtocolMessages.Heartbeat, new byte[0]);
            // The battle frames carry these through their own serializers, with polymorphic args.
            if (type == typeof(Command)) return new Command(98, 5, (Command.IArgs)Fill(typeof(ChooseCharacterCommand), depth + 1));
            if (type == typeof(BattleEvent)) return new EntityEvent(96, 10, (BattleEvent.IArgs)Fill(typeof(CanMoveChangedEvent), depth + 1));
            // The snapshot is built through its constructor with one filled component and filled
            // settings.
            if (type == typeof(EntitySnapshot))
            {
                var component = new ComponentSnapshot(98, (ComponentSnapshot.IArgs)Fill(typeof(DeadSnapshot), depth + 1));
                return new EntitySnapshot(96, (SimulatorObject.ISettings)Fill(typeof(FieldOfViewSettings), depth + 1), new[] { component });
            }
            if (type.IsArray)
            {
                // Arrays and lists get two elements, each filled on its own at the next depth.
                var array = Array.CreateInstance(type.GetElementType(), 2);
                for (int i = 0; i < array.Length; i++) array.SetValue(Fill(type.GetElementType(), depth + 1), i);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                list.Add(Fill(type.GetGenericArguments()[0], depth + 1));
                list.Add(Fill(type.GetGenericArguments()[0], depth + 1));
                return list;
            }
            // The true argument allows a non-public constructor. Readonly fields and properties
            // without a public setter keep whatever the constructor set.
            var instance = Activator.CreateInstance(type, true);
            foreach (var member in DataMembers(type))
            {
                var field = member as FieldInfo;
                var property = member as PropertyInfo;
                if (field != null && !field.IsInitOnly) field.SetValue(instance, Fill(field.FieldType, depth + 1));
                else if (property != null && property.SetMethod != null && property.SetMethod.IsPublic) property.SetValue(instance, Fill(property.PropertyType, depth + 1));
            }
            return instance;
        }

        static void AssertSame(object expected, object actual, string path)
        {
            // Null on both sides passes. Null on one side fails with the path.
            if (expected == null || actual == null)
            {
                Assert.True(expected == actual, path + " is null on one side only");
                return;
            }
            Assert.True(expected.GetType() == actual.GetType(), path + ": " + expected.GetType() + " came back as " + actual.GetType());
            var type = expected.GetType();
            // Value types and strings compare by Equals. The float 1.5 and the double -2.25 are
            // exact in binary, so no rounding gets in the way.
            if (type.IsValueType || type == typeof(string))
            {
                Assert.True(expected.Equals(actual), path + ": " + expected + " came back as " + actual);
                return;
            }
            // A nested BasicMessage is compared by Id and Body only.
            var basic = expected as BasicMessage;
            if (basic != null)
            {
                Assert.Equal(basic.Id, ((BasicMessage)actual).Id);
                Assert.Equal(basic.Body, ((BasicMessage)actual).Body);
                return;
            }
            // Strings were handled above, so this branch sees the arrays and lists. Counts must
            // match, then items are compared by index, for example "LoginUser.Items[1]".
            var sequence = expected as IEnumerable;
            if (sequence != null)
            {
                var left = sequence.Cast<object>().ToList();
                var right = ((IEnumerable)actual).Cast<object>().ToList();
                Assert.True(left.Count == right.Count, path + ": " + left.Count + " items came back as " + right.Count);
                for (int i = 0; i < left.Count; i++) AssertSame(left[i], right[i], path + "[" + i + "]");
                return;
            }
            // Any other object is compared member by member, extending the path, for example
            // "LoginUserAck.UserSnapshot.EntityId".
            foreach (var member in DataMembers(type))
            {
                AssertSame(Get(member, expected), Get(member, actual), path + "." + member.Name);
            }
        }
    }
}
