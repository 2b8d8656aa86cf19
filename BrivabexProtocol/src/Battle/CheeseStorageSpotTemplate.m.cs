/*
 * Configuration for a cheese storage spot, holding only its trigger size.
 */
using System.Xml.Serialization;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class CheeseStorageSpotTemplate : SceneElementTemplate
    {
        [XmlAttribute, ProtoField(1)]
        public float TriggerSize = 0.1f;
    }
}
