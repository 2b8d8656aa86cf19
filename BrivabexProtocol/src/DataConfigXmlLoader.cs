/*
 * Reads a config table from the file named after the table plus .xml under baseDirectory with
 * XmlSerializer. The root element must carry the file's name, so Battle.xml needs a root element
 * named Battle whatever the target type is called.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Brivabex.Protocol
{
    public sealed class DataConfigXmlLoader : DataConfig.ILoader
    {
        private string m_baseDirectory;

        public DataConfigXmlLoader(string baseDirectory)
        {
            m_baseDirectory = baseDirectory;
        }

        T DataConfig.ILoader.Load<T>(string path)
        {
            path = Path.Combine(m_baseDirectory, $"{path}.xml");

            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // force xml type name same as filename, since name conflicts on root element
                var typeName = Path.GetFileNameWithoutExtension(path);

                var xmlAttr = new XmlAttributes
                {
                    XmlRoot = new XmlRootAttribute(typeName),
                };

                var attrs = new XmlAttributeOverrides();
                attrs.Add(typeof(T), xmlAttr);

                var serializer = new XmlSerializer(typeof(T), attrs);
                // DTDs are prohibited and no resolver is set, so a document containing a DTD
                // throws XmlException and no external resource is fetched.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(fs, settings))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
        }
    }
}
