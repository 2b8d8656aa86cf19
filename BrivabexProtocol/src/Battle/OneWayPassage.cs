/*
 * Holds a one-way passage's allowed travel direction, read from the template's X and Y components
 * at initialization and exposed through Direction. The template's Validate rejects the zero
 * vector, so a validated template yields a non-zero direction.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 单向通行触发器数据模板。
    /// </summary>
    [ProtoMessage]
    public class OneWayPassageTemplate : SceneElementTemplate
    {
        /// <summary>
        /// 允许通行的方向（X）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public float DirectionX;

        /// <summary>
        /// 允许通行的方向（Y）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public float DirectionY;

        /// <summary>
        /// 验证数据是否有效。
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            // The check fails only when both parts are exactly zero; (0, 0.0001) passes.
            if (DirectionX == 0.0f && DirectionY == 0.0f)
                throw new ValidationException("方向不能为 0");
        }
    }

    /// <summary>
    /// 单向通行触发器。
    /// </summary>
    public sealed class OneWayPassage : SceneElementComponent
    {
        private Vector2D m_direction;

        /// <summary>
        /// 允许通行的方向。
        /// </summary>
        public Vector2D Direction => m_direction;

        /// <summary>
        /// 初始化。
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            OneWayPassageTemplate template = (OneWayPassageTemplate)ElementTemplate;
            // The vector is kept as configured and is not normalized, so (0, 2) stays (0, 2).
            m_direction = new Vector2D(template.DirectionX, template.DirectionY);
        }
    }
}
