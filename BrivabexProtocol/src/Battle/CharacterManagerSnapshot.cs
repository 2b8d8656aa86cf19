/*
 * Serialized state of CharacterManager: the spawned character's entity id, where 0 means none yet.
 */
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class CharacterManagerSnapshot : ComponentSnapshot.IArgs
{
  [ProtoField(1)]
  public uint CharacterEntityId;
}

}
