// Stand-in for the Unity engine (not in the repository): PlayerPrefs kept in a JSON file under
// Application.persistentDataPath, and JsonUtility over the fields Unity serializes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store s_store;
        static string s_path;

        static Store Current
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (s_store == null || s_path != path)
                {
                    s_path = path;
                    s_store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                }
                return s_store;
            }
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Current.Strings.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Current.Ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Remove(key);
            Current.Strings[key] = value;
            // Every SetString and SetInt rewrites the whole file at once in this stub, whereas
            // Unity's PlayerPrefs keeps changes in memory until Save is called or the application
            // quits.
            Save();
        }

        public static void SetInt(string key, int value)
        {
            Remove(key);
            Current.Ints[key] = value;
            Save();
        }

        static void Remove(string key)
        {
            Current.Strings.Remove(key);
            Current.Ints.Remove(key);
        }

        public static void Save()
        {
            Store store = Current;
            Directory.CreateDirectory(Path.GetDirectoryName(s_path));
            File.WriteAllText(s_path, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    /// <summary>
    /// Objects as JSON by Unity's rules: the public and [SerializeField] fields of [Serializable]
    /// classes and structs; enums as numbers; arrays and lists; a null string or object is written
    /// empty; fields absent from the JSON keep their values.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var stream = new MemoryStream();
            var options = new JsonWriterOptions { Indented = prettyPrint, IndentSize = 4, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
            using (var writer = new Utf8JsonWriter(stream, options))
                WriteObject(writer, obj, obj.GetType());
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            // Any type, a MonoBehaviour too, is created here through its parameterless
            // constructor, whereas Unity's FromJson throws an ArgumentException for types derived
            // from UnityEngine.Object.
            object obj = Activator.CreateInstance(type, true);
            using (JsonDocument doc = JsonDocument.Parse(json))
                obj = ReadObject(doc.RootElement, obj);
            return obj;
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                chain.Insert(0, t);
            foreach (Type t in chain)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && IsSerializable(f.FieldType))
                        yield return f;
        }

        static bool IsSerializable(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return true;
            if (type.IsArray) return type.GetArrayRank() == 1 && IsSerializable(type.GetElementType());
            // A list or array of lists or arrays passes this check, so nested collections are
            // written and read here, while Unity's serializer skips such fields.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(type.GetGenericArguments()[0]);
            if (typeof(Object).IsAssignableFrom(type)) return false;
            return !type.IsAbstract && !type.IsInterface && !type.IsGenericType && type.IsDefined(typeof(SerializableAttribute), false);
        }

        static Type ElementType(Type type)
        {
            return type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
        }

        static void WriteObject(Utf8JsonWriter writer, object obj, Type type)
        {
            writer.WriteStartObject();
            foreach (FieldInfo f in Fields(type))
            {
                writer.WritePropertyName(f.Name);
                WriteValue(writer, f.GetValue(obj), f.FieldType);
            }
            writer.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter writer, object value, Type type)
        {
            if (type == typeof(string)) writer.WriteStringValue((string)value ?? "");
            else if (type == typeof(bool)) writer.WriteBooleanValue((bool)value);
            else if (type.IsEnum) writer.WriteNumberValue(Convert.ToInt64(value));
            else if (type == typeof(float)) writer.WriteNumberValue((float)value);
            else if (type == typeof(double)) writer.WriteNumberValue((double)value);
            else if (type == typeof(ulong)) writer.WriteNumberValue((ulong)value);
            else if (type == typeof(char)) writer.WriteNumberValue((char)value);
            else if (type.IsPrimitive) writer.WriteNumberValue(Convert.ToInt64(value));
            else if (type.IsArray || type.IsGenericType)
            {
                writer.WriteStartArray();
                if (value != null)
                    foreach (object item in (IEnumerable)value)
                        WriteValue(writer, item, ElementType(type));
                writer.WriteEndArray();
            }
            else WriteObject(writer, value ?? Activator.CreateInstance(type, true), type);
        }

        static object ReadObject(JsonElement element, object obj)
        {
            if (element.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must represent an object type.");
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                JsonElement value;
                if (element.TryGetProperty(f.Name, out value))
                    f.SetValue(obj, ReadValue(value, f.FieldType, f.GetValue(obj)));
            }
            return obj;
        }

        static object ReadValue(JsonElement value, Type type, object current)
        {
            if (type == typeof(string)) return value.ValueKind == JsonValueKind.String ? value.GetString() : value.ToString();
            if (type == typeof(bool)) return value.ValueKind == JsonValueKind.True || (value.ValueKind == JsonValueKind.Number && value.GetDouble() != 0);
            if (type.IsEnum) return Enum.ToObject(type, value.GetInt64());
            if (type == typeof(float) || type == typeof(double)) return Convert.ChangeType(value.GetDouble(), type);
            if (type.IsPrimitive) return Convert.ChangeType(value.GetDecimal(), type);
            if (type.IsArray || type.IsGenericType)
            {
                var items = new List<object>();
                if (value.ValueKind == JsonValueKind.Array)
                    foreach (JsonElement item in value.EnumerateArray())
                        items.Add(ReadValue(item, ElementType(type), null));
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                    for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (object item in items) list.Add(item);
                return list;
            }
            if (value.ValueKind != JsonValueKind.Object) return current;
            return ReadObject(value, current ?? Activator.CreateInstance(type, true));
        }
    }
}
