/*
 * Login request carrying the credentials, device id and client version. Field tags go 1, 3, 4.
 * Meta returns the static s_metaInfo, which starts null.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages {
    [ProtoMessage]
    public class LoginUser : Message {
        [ProtoField(1)]
        public LoginCredentials LoginCredentials;

        [ProtoField(3)]
        public string DeviceId;

        [ProtoField(4)]
        public string Version;

        protected override MetaInfo Meta {
            get { return s_metaInfo; }
        }

        public static MetaInfo s_metaInfo = null;
    }
}
