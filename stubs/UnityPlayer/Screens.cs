// Stand-in for the Unity player (not in the repository): what the open windows show, as text,
// since nothing is drawn: each window's texts, input fields and toggles, and the handlers
// (Event_On... methods) that its buttons call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Brivabex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace UnityPlayer
{
    public static class Screens
    {
        /// <summary>A handler a button of an open window calls: a public Event_On... method.</summary>
        public sealed class Handler
        {
            public Window Window;
            public Component Target;
            public MethodInfo Method;
            public string Path;

            public string Name { get { return Method.Name.Substring("Event_".Length); } }

            public override string ToString()
            {
                var parameter = Method.GetParameters().FirstOrDefault();
                var argument = parameter == null ? "" : " <" + parameter.ParameterType.Name + ">";
                return string.Format("{0}.{1}{2}   ({3})", WindowName(Window), Name, argument, Path);
            }
        }

        static readonly Dictionary<Window, Dictionary<string, string>> s_shown = new Dictionary<Window, Dictionary<string, string>>();

        /// <summary>The open windows: active windows shown on screen (not parked invisible), in
        /// the order they were opened.</summary>
        public static List<Window> OpenWindows()
        {
            var windows = new List<Window>();
            foreach (var root in PlayerLoop.Roots())
            {
                if (!root.activeInHierarchy || root.name == "UIInvisible")
                    continue;
                windows.AddRange(root.GetComponentsInChildren<Window>().Where(w => w && w.enabled));
            }
            return windows.OrderBy(w => w.GetInstanceID()).ToList();
        }

        /// <summary>The open window with that name (the last opened one), or null.</summary>
        public static Window Find(string name)
        {
            return OpenWindows().LastOrDefault(w => string.Equals(WindowName(w), name, StringComparison.OrdinalIgnoreCase));
        }

        public static string WindowName(Window window)
        {
            return window.GetType().Name;
        }

        /// <summary>The controls of a window: path -> what it shows ("text", "= input", "[x]", a
        /// slider's "&lt;0.50&gt;", a draggable's "at (x, y) size w x h").</summary>
        public static Dictionary<string, string> Controls(Window window)
        {
            var controls = new Dictionary<string, string>();
            foreach (var pair in Objects(window))
            {
                var go = pair.Value;
                var input = go.GetComponents<InputField>().FirstOrDefault();
                var toggle = go.GetComponents<Toggle>().FirstOrDefault();
                var text = go.GetComponents<Text>().FirstOrDefault();
                var slider = go.GetComponents<Slider>().FirstOrDefault();
                var dragged = go.GetComponents<MonoBehaviour>().OfType<UnityEngine.EventSystems.IDragHandler>().Any() ? go.transform as RectTransform : null;
                if (slider != null)
                    controls[pair.Key] = string.Format(CultureInfo.InvariantCulture, "<{0:0.00}>", slider.value);
                else if (dragged != null)
                    controls[pair.Key] = string.Format(CultureInfo.InvariantCulture, "at ({0:0}, {1:0}) size {2:0}x{3:0}", dragged.anchoredPosition.x, dragged.anchoredPosition.y, dragged.sizeDelta.x, dragged.sizeDelta.y);
                else if (input != null)
                    controls[pair.Key] = "= " + input.text;
                else if (toggle != null)
                    controls[pair.Key] = toggle.isOn ? "[x]" : "[ ]";
                else if (text != null && text.text.Length > 0)
                    controls[pair.Key] = text.text.Replace("\n", " | ");
            }
            return controls;
        }

        /// <summary>The handlers the buttons of the open windows call (last opened window first).</summary>
        public static List<Handler> Handlers()
        {
            var handlers = new List<Handler>();
            var windows = OpenWindows();
            windows.Reverse();
            foreach (var window in windows)
            {
                foreach (var pair in Objects(window, true))
                {
                    foreach (var component in pair.Value.GetComponents<MonoBehaviour>())
                    {
                        if (component.GetType().Assembly != Prefabs.Client)
                            continue;
                        foreach (var method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                        {
                            if (method.Name.StartsWith("Event_On", StringComparison.Ordinal) && method.GetParameters().Length <= 1)
                                handlers.Add(new Handler { Window = window, Target = component, Method = method, Path = pair.Key });
                        }
                    }
                }
            }
            return handlers;
        }

        /// <summary>Every open window with its controls.</summary>
        public static string Show()
        {
            var text = new StringBuilder();
            foreach (var window in OpenWindows())
            {
                text.AppendLine("[" + WindowName(window) + "]");
                foreach (var pair in Controls(window))
                    text.AppendLine("  " + pair.Key + ": " + pair.Value);
            }
            return text.Length == 0 ? "(no window open)" : text.ToString().TrimEnd();
        }

        /// <summary>What changed on screen since the last call: windows opened and closed, and
        /// the controls that changed.</summary>
        public static string Changes()
        {
            var text = new StringBuilder();
            var open = OpenWindows();
            foreach (var closed in s_shown.Keys.Where(w => !open.Contains(w)).ToList())
            {
                text.AppendLine("[" + (closed ? WindowName(closed) : "window") + "] closed");
                s_shown.Remove(closed);
            }
            foreach (var window in open)
            {
                Dictionary<string, string> before;
                bool opened = !s_shown.TryGetValue(window, out before);
                var now = Controls(window);
                var changed = now.Where(p => opened || !before.TryGetValue(p.Key, out var old) || old != p.Value).ToList();
                if (opened)
                    text.AppendLine("[" + WindowName(window) + "] opened");
                foreach (var pair in changed)
                    text.AppendLine("  " + WindowName(window) + "/" + pair.Key + ": " + pair.Value);
                s_shown[window] = now;
            }
            return text.ToString().TrimEnd();
        }

        /// <summary>The active objects of a window by path, without the windows opened inside it;
        /// with <paramref name="withFrame"/>, also the popup frame around it.</summary>
        public static List<KeyValuePair<string, GameObject>> Objects(Window window, bool withFrame = false)
        {
            var objects = new List<KeyValuePair<string, GameObject>>();
            Collect(window.transform, "", window, objects);
            if (withFrame)
            {
                // A popup window sits inside its frame (PopupWidgets), which holds the close button.
                for (var parent = window.transform.parent; parent != null && parent.GetComponents<UIRoot>().Length == 0 && !(parent.GetComponents<Window>().Length > 0); parent = parent.parent)
                {
                    foreach (Transform child in parent)
                    {
                        if (child != window.transform && child.GetComponents<Window>().Length == 0)
                            Collect(child, "Frame/" + Name(child), window, objects);
                    }
                    objects.Add(new KeyValuePair<string, GameObject>("Frame", parent.gameObject));
                }
            }
            return objects;
        }

        static void Collect(Transform t, string path, Window window, List<KeyValuePair<string, GameObject>> objects)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            if (t != window.transform && t.GetComponents<Window>().Length > 0)
                return;
            objects.Add(new KeyValuePair<string, GameObject>(path.Length == 0 ? "." : path, t.gameObject));
            foreach (Transform child in t)
                Collect(child, path.Length == 0 ? Name(child) : path + "/" + Name(child), window, objects);
        }

        static string Name(Transform t)
        {
            return t.name.Replace("(Clone)", "");
        }
    }
}
