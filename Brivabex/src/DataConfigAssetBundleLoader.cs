/*
 * Two loaders read from the same map of path to raw bytes. The config loader deserializes the
 * bytes with ProtoSharp into the requested type. The keyword loader wraps them in a KeywordFilter.
 * A path that is missing from the map gives default(T) or null, not an exception.
 */
using System.Collections.Generic;
using Brivabex.Protocol;
using static Brivabex.Protocol.DataConfig;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex
{
    class DataConfigAssetBundleLoader : ILoader
    {
        /// <summary>
        /// Only the dictionary reference is stored, so later changes the caller makes to the map
        /// are seen by Load.
        /// </summary>
        Dictionary<string, byte[]> m_dataConfigBytes;
        public DataConfigAssetBundleLoader(Dictionary<string, byte[]> dataConfigBytes)
        {
            m_dataConfigBytes = dataConfigBytes;
        }
        T ILoader.Load<T>(string path)
        {
            byte[] bytes;
            // A missing path returns default(T), which is null for reference types, so callers
            // must check the result.
            if (!m_dataConfigBytes.TryGetValue(path, out bytes))
                return default(T);

            return ProtoSerializer<T>.Deserialize(bytes);
        }
    }

    class KeywordsAssetBundleLoader : IKeywordsLoader
    {
        Dictionary<string, byte[]> m_dataConfigBytes;
        public KeywordsAssetBundleLoader(Dictionary<string, byte[]> dataConfigBytes)
        {
            m_dataConfigBytes = dataConfigBytes;
        }

        KeywordFilter IKeywordsLoader.Load(string path)
        {
            byte[] bytes;
            if (!m_dataConfigBytes.TryGetValue(path, out bytes))       
                return null;

            return new KeywordFilter(bytes);  
        }
    }
}
