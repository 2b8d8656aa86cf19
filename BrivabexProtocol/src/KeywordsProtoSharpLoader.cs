/*
 * Reads the keyword file, such as ForbiddenKeywords.bytes under baseDirectory with the default
 * extension, as raw bytes and hands them unparsed to the KeywordFilter constructor.
 */
using Brivabex.Protocol;
using ProtoSharp;
using System.IO;

namespace Brivabex.Protocol
{
    public sealed class KeywordsProtoSharpLoader : DataConfig.IKeywordsLoader
    {
        private string m_baseDirectory;
        private string m_fileExtension;

        public KeywordsProtoSharpLoader(string baseDirectory, string fileExtension = ".bytes")
        {
            m_baseDirectory = baseDirectory;
            m_fileExtension = fileExtension;
        }

        Utils.KeywordFilter DataConfig.IKeywordsLoader.Load(string path)
        {
            path = Path.Combine(m_baseDirectory, $"{path}{m_fileExtension}");
            var bytes = File.ReadAllBytes(path);
            return new Utils.KeywordFilter(bytes);
        }
    }
}
