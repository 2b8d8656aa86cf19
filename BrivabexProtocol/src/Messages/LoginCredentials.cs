/*
 * Serializable login identity: a platform, channel and token, plus an optional uid and extra data.
 * InternalChannelUid joins platform, channel and uid into one dotted key.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class LoginCredentials
    {
        [ProtoField(1)]
        public PlatformId Platform;

        [ProtoField(2)]
        public string Channel;

        [ProtoField(3)]
        public string Token;

        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        public string Uid;

        [ProtoField(5, Rule = ProtoFieldRule.Optional)]
        public string ExtraData;

        /// <summary>
        /// The parameters take uid before token, which is not the tag order, so callers passing
        /// arguments by position must follow this order.
        /// </summary>
        public LoginCredentials(PlatformId platform, string channel, string uid, string token, string extraData)
        {
            Platform = platform;
            Channel = channel;
            Uid = uid;
            Token = token;
            ExtraData = extraData;
        }

        public LoginCredentials() { }

        public string InternalChannelUid
        {
            // Example: Channel "web" and Uid "42" give "<platform>.web.42". A null Uid is
            // formatted as empty, so the key ends with a dot.
            get { return string.Format("{0}.{1}.{2}", Platform, Channel, Uid); }
        }
    }
}
