/*
 * Builds an indented, human-readable dump of a ProtoSharp message using reflection. Format starts
 * AppendMessage at indent 0. AppendMessage gathers the public fields and properties that carry
 * ProtoFieldAttribute, sorts them by tag and writes each through AppendField. AppendField recurses
 * into values whose declared type has ProtoMessageAttribute and uses ToString for everything else.
 * The output is "TypeName (", one line per field, then ")", with two spaces per nesting level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

using ProtoSharp;

namespace Brivabex.Protocol.Utils
{
    public static class ProtoMessageFormatter
    {
        /// <summary>
        /// Throws on a null message, because AppendMessage calls GetType on it.
        /// </summary>
        public static string Format(object message)
        {
            StringBuilder builder = new StringBuilder();
            AppendMessage(builder, message, 0, true);
            builder.AppendLine();
            return builder.ToString();
        }

        private static void AppendMessage(StringBuilder builder, object message, int indent, bool firstIndent)
        {
            Type type = message.GetType();

            // A nested message is called with firstIndent false, because AppendField has already
            // written the indent and "name = " on this line.
            if (firstIndent)
                AppendIndent(builder, indent);
            builder.AppendFormat("{0} (", type.Name); builder.AppendLine();

            List<MessageFieldInfo> fields = new List<MessageFieldInfo>();

            // Only public instance members with ProtoFieldAttribute are listed, so members such as
            // the protected Meta property do not appear.
            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Instance | BindingFlags.Public);
            if (fieldInfos != null)
            {
                fields.AddRange(
                    from f in fieldInfos
                    where f.GetCustomAttributes(typeof(ProtoFieldAttribute), true).Any()
                    select new MessageFieldInfo(message, f)
                );
            }

            PropertyInfo[] propertyInfos = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (propertyInfos != null)
            {
                fields.AddRange(
                    from p in propertyInfos
                    where p.GetCustomAttributes(typeof(ProtoFieldAttribute), true).Any()
                    select new MessageFieldInfo(message, p)
                );
            }
            if (fields.Count > 0)
            {
                // Fields and properties are merged and printed in tag order, whatever their
                // declaration order.
                fields.Sort((f1, f2) => f1.Tag.CompareTo(f2.Tag));
                int count = 0;
                foreach(var field in fields)
                {
                    AppendField(builder, field, indent+1);
                    // A newline goes only between fields. The newline before ")" comes after the
                    // loop, so a message with no tagged members prints "Name (", a blank line and
                    // ")".
                    if (++count < fields.Count)
                        builder.AppendLine();
                }
            }

            builder.AppendLine();
            AppendIndent(builder, indent);
            builder.AppendFormat(")");
        }

        private static void AppendField(StringBuilder builder, MessageFieldInfo field, int indent)
        {
            AppendIndent(builder, indent);
            builder.AppendFormat("{0} = ", field.Name);
            if (field.Value == null)
            {
                builder.Append("null");
            }
            else if (field.IsProtoMessageType)
            {
                // Passes indent+1 so the nested fields sit one level deeper than this field's
                // name. A nested field at level 1 lists its own fields at 6 spaces and closes at
                // 4.
                AppendMessage(builder, field.Value, indent+1, false);
            }
            else
            {
                // Collections and other non-message values print only their ToString text.
                builder.Append(field.Value.ToString());
            }
        }

        private static void AppendIndent(StringBuilder builder, int indent)
        {
            for (int i = 0; i < indent; i++)
                builder.Append("  ");
        }

        private class MessageFieldInfo
        {
            public readonly int Tag;
            public readonly Type Type;
            public readonly string Name;
            public readonly object Value;

            public MessageFieldInfo(object message, FieldInfo info)
                : this(GetProtoFieldTag(info), info.FieldType, info.Name, info.GetValue(message))
            { }

            public MessageFieldInfo(object message, PropertyInfo info)
                : this(GetProtoFieldTag(info), info.PropertyType, info.Name, info.GetValue(message, null))
            { }

            private MessageFieldInfo(int tag, Type type, string name, object value)
            {
                Tag = tag;
                Type = type;
                Name = name;
                Value = value;
            }

            /// <summary>
            /// Only the first ProtoFieldAttribute found supplies the tag used for sorting.
            /// </summary>
            private static int GetProtoFieldTag(MemberInfo info)
            {
                object[] attributes = info.GetCustomAttributes(typeof(ProtoFieldAttribute), true);
                return ((ProtoFieldAttribute)attributes.First()).Tag;
            }

            public bool IsProtoMessageType
            {
                get { return Type.GetCustomAttributes(typeof(ProtoMessageAttribute), true).Length>0; }
            }
        }
    }
}
