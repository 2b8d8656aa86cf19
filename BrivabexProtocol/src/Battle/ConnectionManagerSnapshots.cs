/*
 * Empty snapshot types. Which one ConnectionManager stores as its state is the connection status.
 */
using System.Xml.Serialization;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class ConnectingSnapshot : ComponentSnapshot.IArgs
{
}

[ProtoMessage]
public class ConnectedSnapshot : ComponentSnapshot.IArgs
{
}

[ProtoMessage]
public class DisconnectedSnapshot : ComponentSnapshot.IArgs
{
}

}
