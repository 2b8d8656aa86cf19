/*
 * Reads a config table from a binary file named after the table, such as Battle.bytes under
 * baseDirectory with the default extension, and decodes it with ProtoSharp; validation is left to
 * DataConfig.
 */
using ProtoSharp;
using System.IO;

namespace Brivabex.Protocol
{
    public sealed class DataConfigProtoSharpLoader : DataConfig.ILoader
    {
        private string m_baseDirectory;
        private string m_fileExtension;

        public DataConfigProtoSharpLoader(string baseDirectory, string fileExtension = ".bytes")
        {
            m_baseDirectory = baseDirectory;
            m_fileExtension = fileExtension;
        }

        T DataConfig.ILoader.Load<T>(string path)
        {
            path = Path.Combine(m_baseDirectory, $"{path}{m_fileExtension}");
            var bytes = File.ReadAllBytes(path);
            return ProtoSerializer<T>.Deserialize(bytes);
        }
    }
}
