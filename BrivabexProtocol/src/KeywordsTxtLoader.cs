/*
 * Reads the keyword file, such as ForbiddenKeywords.txt under baseDirectory with the default
 * extension, as UTF-8 text and passes its lines, one entry per line, to the KeywordFilter
 * constructor.
 */
using Brivabex.Protocol;
using ProtoSharp;
using System.IO;
using System.Text;

namespace Brivabex.Protocol
{
    public sealed class KeywordsTxtLoader : DataConfig.IKeywordsLoader
    {
        private string m_baseDirectory;
        private string m_fileExtension;

        public KeywordsTxtLoader(string baseDirectory, string fileExtension = ".txt")
        {
            m_baseDirectory = baseDirectory;
            m_fileExtension = fileExtension;
        }

        Utils.KeywordFilter DataConfig.IKeywordsLoader.Load(string path)
        {
            path = Path.Combine(m_baseDirectory, $"{path}{m_fileExtension}");
            var words = File.ReadAllLines(path, Encoding.UTF8);
            return new Utils.KeywordFilter(words);
        }
    }
}
