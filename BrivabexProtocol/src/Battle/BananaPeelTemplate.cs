using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Protobuf spec for a BananaPeelTemplate message
    /// </summary>
    public class BananaPeelTemplate : ItemTemplate {
        /// <summary>
        /// The inherited ItemTemplate fields travel inside tag 127. That tag sits far above the
        /// subtype tags so that new subtype fields never collide with it.
        /// </summary>
        public BananaPeelTemplate() {
        }

        /// <summary>
        /// Field SkateDuration has tag 1 and uses encoding Fixed32.
        /// </summary>
        public uint SkateDuration {
            get;
            set;
        }

        /// <summary>
        /// Field SkateSpeed has tag 2 and uses encoding Float.
        /// </summary>
        public float SkateSpeed {
            get;
            set;
        }

        /// <summary>
        /// Field MinSkateAngle has tag 3 and uses encoding Float.
        /// </summary>
        public float MinSkateAngle {
            get;
            set;
        }

        /// <summary>
        /// Field MaxSkateAngle has tag 4 and uses encoding Float.
        /// </summary>
        public float MaxSkateAngle {
            get;
            set;
        }

        /// <summary>
        /// Field StunBuffTemplateId has tag 5 and uses encoding ByteLength.
        /// </summary>
        public string StunBuffTemplateId {
            // Null is refused on write, but an empty id is accepted.
            get;
            set;
        }

        /// <summary>
        /// Field StunBuffDuration has tag 6 and uses encoding Fixed32.
        /// </summary>
        public uint StunBuffDuration {
            get;
            set;
        }
    }

}
