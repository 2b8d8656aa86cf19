/*
 * Holds a battle control layout as JSON-serializable data, with each element's position stored as
 * a fraction of the UI reference resolution and its size stored in centimetres. Element.Create
 * converts UI-unit values into that form, and Apply converts them back. Both read the current
 * reference resolution and the cm-to-UI factor from CustomBattleLayoutWindow, so a saved layout is
 * rescaled to the canvas and screen it is loaded on.
 */
using UnityEngine;
using Brivabex.App;
using Brivabex.UI;

namespace Brivabex.Main
{
    [System.Serializable]
    class BattleLayout
    {
        public string Name;
        public Element[] Elements;

        [System.Serializable]
        public class Element
        {
            public string Name;
            public float CmSize;
            public Vector2 Position = Vector2.zero;

            public static Element Create(string name, Vector2 pos, float size)
            {
                var pxSize = UIRoot.GetInstance().ReferenceResolution;
                var factor = CustomBattleLayoutWindow.GetCmToUIFactor(pxSize.y);

                // Example: with a 1920x1080 reference resolution, a UI position of (960, 540) is
                // stored as (0.5, 0.5), and a size of 141.7 UI units with a factor of 70.85 is
                // stored as 2 cm.
                return new Element
                {
                    Name = name,
                    Position = new Vector2(pos.x / pxSize.x, pos.y / pxSize.y),
                    CmSize = size / factor
                };
            }

            public void Apply(out Vector2 pos, out float size)
            {
                var pxSize = UIRoot.GetInstance().ReferenceResolution;

                pos = Vector2.Scale(pxSize, Position);

                var factor = CustomBattleLayoutWindow.GetCmToUIFactor(pxSize.y);

                size = CmSize * factor;
            }
        }

        static public BattleLayout Load(string json)
        {
            return JsonUtility.FromJson<BattleLayout>(json);
        }

        public string ToJson()
        {
            return JsonUtility.ToJson(this, true);
        }
    }
}
