/*
 * Message that submits login credentials for checking. It carries only the credentials and exposes
 * its own static metadata.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class ValidateUser : Message
    {
        [ProtoField(1)]
        public LoginCredentials LoginCredentials;

        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }

        public static MetaInfo s_metaInfo = null;
    }
}
