/*
 * Request naming the character template and player skill to spawn. The server checks both first.
 */
using System.Xml.Serialization;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
[ProtoMessage]
public class ChooseCharacterCommand : Command.IArgs
{
  [ProtoField(1)]
  public string CharacterTemplateId;

  [ProtoField(2)]
  public string PlayerSkillTemplateId;
}

}
