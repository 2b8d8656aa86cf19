/*
 * Extension methods that turn a CLR Type into the names and identifiers used for generated message
 * code. Nested-type '+' separators become '_' in message names. ToProtoMessageName and
 * ToEnumMetaDataClassName go further and turn every '.' into '_'. ToCSharpMessageName instead
 * rebuilds a C# type expression: keywords for primitives, '[]' for arrays, and angle brackets for
 * generics. The serializer and metadata names are built by adding a fixed suffix to one of these
 * names.
 */
using System;
using System.Globalization;
using System.Linq;

namespace ProtoSharp.Inspection
{
    static class MessageHelper
    {
        /// <summary>
        /// Returns Type.GUID, so the id comes from the runtime type itself.
        /// </summary>
        public static Guid ToTypeGuid(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");
            
            return messageType.GUID;
        }

        public static string ToMessageName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");

            string messageName = messageType.FullName;

            // Keeps only the text after the last '.'. For example, "Ns.Outer+Inner" becomes
            // "Outer+Inner", then "Outer_Inner". A name with no '.' is kept whole.
            int lastNodeSplash = messageName.LastIndexOf('.');
            if (lastNodeSplash > 0)
            {
                messageName = messageName.Substring(lastNodeSplash + 1);
            }

            messageName = messageName.Replace('+', '_');

            return messageName;
        }

        public static string ToPackageName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");

            var messageName = messageType.FullName;

            // Returns everything before the last '.', so "Ns.Sub.Msg" gives "Ns.Sub". A type with
            // no namespace gives an empty string.
            int lastNodeSplash = messageName.LastIndexOf('.');
            if (lastNodeSplash > 0)
            {
                return messageName.Substring(0, lastNodeSplash);
            }

            return String.Empty;
        }

        /// <summary>
        /// Only '+' changes here, so "Ns.Outer+Inner" gives "Ns.Outer_Inner" and the namespace dots
        /// stay.
        /// </summary>
        public static string ToMessageFullName(this String messageTypeName)
        {
            if (messageTypeName == null) throw new ArgumentNullException("messageType");

            return messageTypeName.Replace('+', '_');
        }

        public static string ToMessageFullName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");

            return messageType.FullName.ToMessageFullName();
        }

        public static string ToMessageFieldFullName(this Type messageType, string fieldName)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");
            // Uses StringHelper.IsNullOrWhiteSpace, so "   " is rejected as well as null and "".
            if (fieldName.IsNullOrWhiteSpace()) throw new ArgumentNullException("fieldName");

            return String.Concat(messageType.ToMessageFullName(), ".", fieldName);
        }

        public static string ToProtoMessageName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");

            // Builds on the full name and then flattens the dots, so "Ns.Outer+Inner" becomes
            // "Ns.Outer_Inner" and then "Ns_Outer_Inner".
            return messageType.ToMessageFullName()
                .Replace('.', '_');
        }

        public static string ToCSharpMessageName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");

            // Recurses on the element type, so int[][] yields "int[][]".
            if (messageType.IsArray)
            {
                return String.Concat(
                    messageType.GetElementType().ToCSharpMessageName(),
                    "[]");
            }

            if (messageType == typeof(bool)) return "bool";
            if (messageType == typeof(double)) return "double";
            if (messageType == typeof(float)) return "float";
            if (messageType == typeof(byte)) return "byte";
            if (messageType == typeof(sbyte)) return "sbyte";
            if (messageType == typeof(char)) return "char";
            if (messageType == typeof(short)) return "short";
            if (messageType == typeof(ushort)) return "ushort";
            if (messageType == typeof(int)) return "int";
            if (messageType == typeof(uint)) return "uint";
            if (messageType == typeof(long)) return "long";
            if (messageType == typeof(ulong)) return "ulong";
            if (messageType == typeof(decimal)) return "decimal";
            if (messageType == typeof(string)) return "string";

            // Here '+' turns into '.', unlike the other helpers, so a nested type reads as C#:
            // "Ns.Outer+Inner" gives "Ns.Outer.Inner".
            var names = messageType.FullName
                .Replace('+', '.');

            // For a generic type, the name is cut at the backtick, which also drops the bracketed
            // argument list in FullName. Each argument is then rendered recursively, so List<int>
            // in namespace Ns gives "Ns.List<int>".
            int genericArgSplash = names.IndexOf('`');
            if (genericArgSplash > 0)
            {
                names = names.Substring(0, genericArgSplash);

                var genericArgsTypeNames = String.Join(", ",
                    messageType.GetGenericArguments()
                    .Select(typeArgument => typeArgument.ToCSharpMessageName())
                    .ToArray());

                if (genericArgsTypeNames != null)
                {
                    names += "<" + genericArgsTypeNames + ">";
                }
            }

            return names;
        }

        public static string ToFullMessageSerializerName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");
            
            // Full-name variant: "Ns.Outer+Inner" gives "Ns.Outer_Inner_Serializer".
            return String.Format(
                CultureInfo.InvariantCulture,
                "{0}_Serializer",
                messageType.ToMessageFullName());
        }

        public static string ToMessageSerializerName(this Type messageType)
        {
            if (messageType == null) throw new ArgumentNullException("messageType");

            // Short-name variant: "Ns.Outer+Inner" gives "Outer_Inner_Serializer".
            return String.Format(
                CultureInfo.InvariantCulture,
                "{0}_Serializer",
                messageType.ToMessageName());
        }


        public static string ToEnumMetaDataClassName(this Type enumType)
        {
            if (enumType == null) throw new ArgumentNullException("enumType");
            if (!enumType.IsEnum) throw new ArgumentException("Expects an enum type.", "enumType");

            // For an enum Ns.Color, this gives "Ns_Color_MetaData".
            return String.Format(
                CultureInfo.InvariantCulture,
                "{0}_MetaData",
                enumType.ToProtoMessageName());
        }

        public static string ToCustomSerializerName(this Type customSerializerType)
        {
            if (customSerializerType == null) throw new ArgumentNullException("enumType");

            // The serializer type is named exactly as ToCSharpMessageName renders it, generics and
            // nesting included.
            return customSerializerType.ToCSharpMessageName();
        }
    }
}
