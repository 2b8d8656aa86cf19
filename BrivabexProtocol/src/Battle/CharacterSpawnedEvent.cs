/*
 * Event carrying a new character's entity id, which CharacterManager copies into its snapshot.
 */
using System.Xml.Serialization;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class CharacterSpawnedEvent : Event.IArgs
{
  [ProtoField(1)]
  public uint CharacterEntityId;
}

}
