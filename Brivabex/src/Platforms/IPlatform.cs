/*
 * Exposes a platform's PlatformId together with its IChannel.
 */
using Brivabex.Protocol.Messages;

namespace Brivabex.Platforms
{
    interface IPlatform
    {
        PlatformId Id { get; }

        IChannel Channel { get; }
    }
}
