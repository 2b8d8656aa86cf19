/*
 * Shows a smoothed frame time and frame rate in the top-left corner, with a button that toggles
 * the LightmapEffect on the same GameObject.
 */
using UnityEngine;


namespace Brivabex.Battle.Render
{
	public class FPSDisplay : MonoBehaviour {

        float deltaTime = 0.0f;

        void Update()
        {
            // An exponential moving average moves the estimate 10% toward the latest frame time
            // each frame, so one 50 ms spike during a steady 16 ms only lifts it to 16 + (50 - 16)
            // * 0.1 = 19.4 ms.
            deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        }

        void OnGUI()
        {
            GUIStyle style = new GUIStyle();

            style.alignment = TextAnchor.UpperLeft;
            style.fontSize = Screen.height * 2 / 100;
            style.normal.textColor = Color.white;
            float msec = deltaTime * 1000.0f;
            float fps = 1.0f / deltaTime;
            string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
            Rect rect = new Rect(0, 0, Screen.width, Screen.height * 2 / 100);
            GUI.Label(rect, text, style);


            rect.yMin += 40;
            rect.width = 50;
            rect.height = 50;
            if (GUI.Button(rect, "Toggle"))
            {
                var effect = GetComponent<LightmapEffect>();
                effect.enabled = !effect.enabled;
            }
        }
    }
}
