/*
 * Empty events whose type alone tells ConnectionManager which state to switch to.
 */
using System.Xml.Serialization;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class PlayerConnectedEvent : Event.IArgs
{
}

[ProtoMessage]
public class PlayerDisconnectedEvent : Event.IArgs
{
}

}
