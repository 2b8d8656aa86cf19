// Stand-in for the Unity engine (not in the repository): assets and their loading. The engine's
// assets (prefabs, scenes, art) are not in the repository: the host registers what it builds in
// AssetRegistry and points it at a folder of files; any other asset loads as a blank placeholder
// of the asked type with that name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// The host's asset store. Paths are compared without case and with '/' separators; an asset
    /// registered with an extension is found with or without it.
    /// </summary>
    public static class AssetRegistry
    {
        static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A folder whose files load as TextAssets by their path under it (null: none).</summary>
        public static string folder;

        public static void Register(string path, Object asset)
        {
            path = path.Replace('\\', '/');
            s_assets[path] = asset;
            string ext = Path.GetExtension(path);
            if (ext.Length > 0) s_assets[path.Substring(0, path.Length - ext.Length)] = asset;
        }

        /// <summary>A new prefab root: in no scene, so its components do not wake (build its children
        /// as new GameObjects, SetParent them under it, then add their components).</summary>
        public static GameObject NewPrefab(string name)
        {
            var go = new GameObject(name, false);
            go.m_isAsset = true;
            return go;
        }

        /// <summary>The registered asset, a file of the folder, or a placeholder (kept for later loads).</summary>
        public static Object Load(string path, Type type)
        {
            path = path.Replace('\\', '/');
            Object asset;
            if (!s_assets.TryGetValue(path, out asset))
                s_assets.TryGetValue(Path.ChangeExtension(path, null), out asset);
            if (asset && type.IsInstanceOfType(asset)) return asset;
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type))
            {
                Component c = go.GetComponent(type);
                if (c != null) return c;
            }
            asset = LoadFile(path, type) ?? Placeholder(Path.GetFileNameWithoutExtension(path), type);
            Register(path, asset is Component component ? component.gameObject : asset);
            return asset;
        }

        static Object LoadFile(string path, Type type)
        {
            if (folder == null || !type.IsAssignableFrom(typeof(TextAsset))) return null;
            string file = Path.Combine(folder, path);
            if (!File.Exists(file))
            {
                string dir = Path.GetDirectoryName(file);
                if (!Directory.Exists(dir)) return null;
                string[] matches = Directory.GetFiles(dir, Path.GetFileName(file) + ".*");
                if (matches.Length == 0) return null;
                file = matches[0];
            }
            return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(path) };
        }

        static Object Placeholder(string name, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = NewPrefab(name);
                if (type == typeof(Object) || type == typeof(GameObject)) return go;
                return go.AddComponent(type);
            }
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            // As a loaded asset's serialized arrays and lists: empty, never null.
            foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                if (field.IsInitOnly || field.IsNotSerialized || !(field.IsPublic || field.IsDefined(typeof(SerializeField), true)) || field.GetValue(asset) != null) continue;
                if (field.FieldType.IsArray) field.SetValue(asset, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                else if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>)) field.SetValue(asset, Activator.CreateInstance(field.FieldType));
            }
            return asset;
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return (T)AssetRegistry.Load(path, typeof(T));
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation { m_isDone = true };
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;

        public TextAsset() : this(new byte[0])
        {
        }

        public TextAsset(byte[] bytes)
        {
            m_bytes = bytes;
        }

        public byte[] bytes { get { return m_bytes; } }
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>An HTTP GET that runs in the background.</summary>
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_client = new HttpClient();
        readonly Task<byte[]> m_task;

        public WWW(string url)
        {
            this.url = url;
            m_task = s_client.GetByteArrayAsync(url);
        }

        public string url { get; private set; }

        public bool isDone { get { return m_task.IsCompleted; } }

        public float progress { get { return isDone ? 1f : 0f; } }

        public byte[] bytes { get { return m_task.IsCompletedSuccessfully ? m_task.Result : new byte[0]; } }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public string error { get { return m_task.IsFaulted ? m_task.Exception.GetBaseException().Message : m_task.IsCanceled ? "Request timeout" : null; } }

        public override bool keepWaiting { get { return !isDone; } }

        public void Dispose()
        {
        }
    }
}
