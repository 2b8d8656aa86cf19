// Stand-in for Unity's Standard Assets cross-platform input (UnityStandardAssets.CrossPlatformInput),
// not in the repository: named virtual axes and buttons that on-screen controls (or the host, with
// SetAxis and SetButtonUp) feed and the game reads. An axis that no control
// registered reads Input.GetAxis.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, VirtualAxis> s_axes = new Dictionary<string, VirtualAxis>();
        static readonly Dictionary<string, int> s_upFrames = new Dictionary<string, int>();

        public static void RegisterVirtualAxis(VirtualAxis axis)
        {
            if (s_axes.ContainsKey(axis.name))
            {
                Debug.LogError("There is already a virtual axis named " + axis.name + " registered.");
                return;
            }
            s_axes.Add(axis.name, axis);
        }

        public static void UnRegisterVirtualAxis(string name)
        {
            s_axes.Remove(name);
        }

        public static bool AxisExists(string name)
        {
            return s_axes.ContainsKey(name);
        }

        public static float GetAxis(string name)
        {
            VirtualAxis axis;
            return s_axes.TryGetValue(name, out axis) ? axis.GetValue : Input.GetAxis(name);
        }

        /// <summary>True during the frame after the button was released.</summary>
        public static bool GetButtonUp(string name)
        {
            int frame;
            return s_upFrames.TryGetValue(name, out frame) && frame == Time.frameCount;
        }

        public static void SetButtonUp(string name)
        {
            s_upFrames[name] = Time.frameCount + 1;
        }

        /// <summary>Sets a registered virtual axis.</summary>
        public static void SetAxis(string name, float value)
        {
            VirtualAxis axis;
            if (s_axes.TryGetValue(name, out axis)) axis.Update(value);
            else Debug.LogError("No axis named " + name + " exists.");
        }

        public class VirtualAxis
        {
            float m_value;

            public VirtualAxis(string name)
            {
                this.name = name;
            }

            public string name { get; private set; }

            public float GetValue { get { return m_value; } }

            public void Update(float value)
            {
                m_value = value;
            }

            public void Remove()
            {
                UnRegisterVirtualAxis(name);
            }
        }
    }
}
