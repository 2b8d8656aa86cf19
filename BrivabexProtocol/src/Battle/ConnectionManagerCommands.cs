/*
 * Empty commands whose type alone asks to connect or disconnect the player.
 */
using System.Xml.Serialization;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class PlayerConnectCommand : Command.IArgs
{
}

[ProtoMessage]
public class PlayerDisconnectCommand : Command.IArgs
{
}

}
