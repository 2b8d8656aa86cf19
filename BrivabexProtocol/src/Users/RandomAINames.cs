/*
 * Holds configured AI names, which validation requires to be non-empty, and picks one at random.
 */
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Users
{
    [ProtoMessage]
    public class RandomAINames : DataConfig.IConfg
    {
        [ProtoField(1), XmlAttribute()]
        public string[] Names;

        void DataConfig.IConfg.Validate()
        {
            this.Names.ValidateNotEmpty("名字");
        }

        public string GetRandomName(Random random)
        {
            // The upper bound is exclusive, so with three names the index is 0, 1 or 2.
            return this.Names[random.Next(0, this.Names.Length)];
        }
    }
}
