/*
 * Defines a serialized vision-radius setting and a component that reads it by casting its Settings
 * to that type.
 */
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class FieldOfViewSettings : SimulatorObject.ISettings
    {
        [ProtoField(1)]
        public float Radius;
    }

    public sealed class FieldOfView : BattleComponent
    {
        public float Radius => ((FieldOfViewSettings)Settings).Radius;
    }
}
