/*
 * Holds the platform id and channel given at construction; neither is set anywhere else.
 */
using Brivabex.Protocol.Messages;

namespace Brivabex.Platforms
{
	internal class DefaultPlatform : IPlatform
	{
		public DefaultPlatform(PlatformId id, IChannel channel)
		{
			Id = id;
			Channel = channel;
		}

		public PlatformId Id { get; private set; }
		public IChannel Channel { get; private set; }
	}
}
