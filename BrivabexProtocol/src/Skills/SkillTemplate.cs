using System.Xml.Serialization;

using Brivabex.Protocol.Characters;
using Brivabex.Protocol.Utils;

using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Skills
{
	/// <summary>
	/// 技能的基础数据配置信息。
	/// </summary>
	[ProtoMessage]
	public class SkillTemplate : DataConfig.IConfigElement<string>
	{
		/// <summary>
		/// 技能的唯一 ID。
		/// </summary>
		[XmlAttribute]
		[ProtoField(1)]
		public string Id { get; set; }
		
		/// <summary>
		/// 技能所需 SP。
		/// </summary>
		[XmlAttribute]
		[ProtoField(2)]
		public uint SPCost;

		/// <summary>
		/// 技能 CD 时间（毫秒）。
		/// </summary>
		[XmlAttribute]
		[ProtoField(3)]
		public uint CooldownDuration;

		/// <summary>
		/// 是否自动中断运输奶酪状态。仅在本技能无法用于运输奶酪时使用。
		/// </summary>
		[XmlAttribute]
		[ProtoField(4)]
		public bool AutoAbortCheeseTransport = true;
		
		/// <summary>
		/// 可使用技能的角色定位。
		/// </summary>
		[XmlAttribute]
		[ProtoField(5)]
		public CharacterRole Role = CharacterRole.Cat;

		/// <summary>
		/// Validation rejects an empty Id, and a zero SP cost or zero cooldown, so every skill must
		/// cost energy and have a cooldown. Role must be a defined CharacterRole value, which also
		/// applies to the default of Cat.
		/// </summary>
		public virtual void Validate()
		{
			Id.ValidateNotEmpty("技能 ID");
			SPCost.ValidateNotZero("所需 SP");
			CooldownDuration.ValidateNotZero("CD 时间（毫秒）");
			Role.ValidateIsDefined("可使用角色");
		}
	}
}
