/*
 * A JSON-serialized list of asset elements, each with a name, a version and an MD5 hash. GetSync
 * compares this manifest with a newer one and yields one SyncItem per element. Names in both are
 * Keep or Modify depending on the hash, names only in the newer one are Add, and names only in
 * this one are Remove. GetMD5String produces the lowercase hex form of a hash.
 */
using Brivabex.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;


namespace Brivabex.Assets
{
    [Serializable]
    public class Manifest
    {
        public const string DefaultFileName = "Manifest.json";

        [Serializable]
        public class Element
        {
            public string Name;
            public uint Version;
            public string MD5;
        }

        public uint Version;
        public Element[] Elements;

        public static Manifest Load(string json)
        {
            return JsonUtility.FromJson<Manifest>(json);
        }

        public string ToJson()
        {
            return JsonUtility.ToJson(this, true);
        }

        /// <summary>
        /// Lazy, so nothing runs until the result is enumerated, and each enumeration rebuilds the
        /// lookup. A duplicate name in this manifest throws from Dictionary.Add. Keep, Modify and
        /// Add items follow latest's order, and Remove items come last.
        /// </summary>
        public IEnumerable<SyncItem> GetSync(Manifest latest)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (Element e in Elements)
            {
                dict.Add(e.Name, e.MD5);
            }

            foreach (Element e in latest.Elements)
            {
                string md5;
                if (dict.TryGetValue(e.Name, out md5))
                {
                    if (md5 == e.MD5)
                    {
                        yield return new SyncItem(SyncType.Keep, e);
                    }
                    else
                    {
                        yield return new SyncItem(SyncType.Modify, e);
                    }
                    // Matched names are removed, so the keys left over are exactly those absent
                    // from latest; a name repeated in latest is then reported as Add.
                    dict.Remove(e.Name);
                }
                else
                {
                    yield return new SyncItem(SyncType.Add, e);
                }
            }

            foreach (string name in dict.Keys)
            {
                // Remove items carry this manifest's element, while the other kinds carry
                // latest's.
                var element = Elements.First(e => e.Name == name);
                yield return new SyncItem(SyncType.Remove, element);
            }
        }

        public IEnumerable<SyncItem> ConvertToAddSyncItems()
        {
            // A lazy projection that marks every element as Add.
            return Elements.Select(e => new SyncItem(SyncType.Add, e));
        }

        public static string GetMD5String(byte[] bytes)
        {
            byte[] md5 = GetMD5(bytes);
            string hex = ToHexString(md5);
            return hex;
        }

        static byte[] GetMD5(byte[] bytes)
        {
            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(bytes);
            }
        }

        static string ToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                // Two lowercase hex digits per byte, so an MD5 hash yields 32 characters.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
