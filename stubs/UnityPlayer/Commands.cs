// Stand-in for the Unity player (not in the repository): a person's input, typed, in place of
// touches and clicks. Each command is applied between frames:
//   show                          the open windows: texts, input fields (= text), toggles ([x])
//   buttons                       the handlers the windows' buttons call
//   set <Window>/<path> <text>    fill an input field (e.g. set LoginWindow/Login/Server 127.0.0.1:6000),
//                                 or move a slider (0 to 1; its value-changed handler above it is called)
//   toggle <Window>/<path> on|off set a toggle; the Event_OnValueChanged... handler above it is called
//   press <handler> [arg]         call a handler as its button would (e.g. press OnClickDirectEnter);
//                                 [Window.]handler picks the window; arg picks the widget (a name on
//                                 its path or its id) or is the handler's argument (a number, or the
//                                 name of the object the button passes)
//   drag <Window>/<path> <dx> <dy>  touch an object, drag it by (dx, dy) screen pixels, let go
//   axis <x> <y>                  the joystick (Horizontal, Vertical), from -1 to 1
//   skill 1|2, abort              the battle's skill and abort buttons
//   key <name>                    a key pressed for one frame
//   open <Director>               create a director from its prefab, as a button of a window that
//                                 is not in the build would (e.g. open CustomBattleLayoutDirector)
//   quit                          quit the player
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Brivabex.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityPlayer
{
    public static class Commands
    {
        /// <summary>Applies a command; returns what it prints.</summary>
        public static string Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                return null;
            var parts = line.Split(new[] { ' ' }, 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            try
            {
                switch (parts[0].ToLowerInvariant())
                {
                    case "show":
                        return Screens.Show();
                    case "buttons":
                        var handlers = Screens.Handlers();
                        return handlers.Count == 0 ? "(no button)" : string.Join(Environment.NewLine, handlers.Select(h => "  " + h));
                    case "set":
                        return Set(rest);
                    case "toggle":
                        return Toggle(rest);
                    case "press":
                        return Press(rest);
                    case "drag":
                        return Drag(rest);
                    case "axis":
                        var xy = rest.Split(' ');
                        SetAxis("Horizontal", float.Parse(xy[0], CultureInfo.InvariantCulture));
                        SetAxis("Vertical", float.Parse(xy[1], CultureInfo.InvariantCulture));
                        return null;
                    case "skill":
                        return Button("Skill" + rest);
                    case "abort":
                        return Button("Abort");
                    case "open":
                        return Open(rest);
                    case "key":
                        Input.PressKey(rest);
                        return null;
                    case "quit":
                        Application.Quit();
                        return null;
                    default:
                        return "Unknown command '" + parts[0] + "' (show, buttons, set, toggle, press, drag, axis, skill, abort, key, open, quit)";
                }
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // A handler that throws is logged, as the engine's event system logs it.
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            catch (Exception e)
            {
                return string.Format("{0}: {1}", e.GetType().Name, e.Message);
            }
        }

        // GameDirector.Create<T>(), as TelbebexGameplayDirector opens the battle layout editor.
        static string Open(string name)
        {
            var type = Prefabs.ClientType(name);
            if (type == null || !type.IsSubclassOf(typeof(Brivabex.App.GameDirector)) || type.IsAbstract)
                return "No director '" + name + "'";
            typeof(Brivabex.App.GameDirector).GetMethod("Create", Type.EmptyTypes).MakeGenericMethod(type).Invoke(null, null);
            return null;
        }

        static string Set(string rest)
        {
            var parts = rest.Split(new[] { ' ' }, 2);
            var go = Control(parts[0]);
            var input = go.GetComponents<InputField>().FirstOrDefault();
            var slider = go.GetComponents<Slider>().FirstOrDefault();
            if (slider != null)
            {
                slider.value = float.Parse(parts[1], CultureInfo.InvariantCulture);
                ValueChanged(go, slider);
                return null;
            }
            if (input == null)
                return "No input field at " + parts[0];
            input.text = parts.Length > 1 ? parts[1] : "";
            return null;
        }

        static string Drag(string rest)
        {
            var parts = rest.Split(' ');
            var go = Control(parts[0]);
            var delta = new Vector2(float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
            var start = new Vector2(go.transform.position.x, go.transform.position.y);
            var data = new UnityEngine.EventSystems.PointerEventData(null) { pointerId = 1, position = start };
            foreach (var handler in go.GetComponents<MonoBehaviour>().OfType<UnityEngine.EventSystems.IPointerDownHandler>().ToList())
                handler.OnPointerDown(data);
            data.position = start + delta;
            foreach (var handler in go.GetComponents<MonoBehaviour>().OfType<UnityEngine.EventSystems.IDragHandler>().ToList())
                handler.OnDrag(data);
            foreach (var handler in go.GetComponents<MonoBehaviour>().OfType<UnityEngine.EventSystems.IPointerUpHandler>().ToList())
                handler.OnPointerUp(data);
            return null;
        }

        static string Toggle(string rest)
        {
            var parts = rest.Split(' ');
            var go = Control(parts[0]);
            var toggle = go.GetComponents<UnityEngine.UI.Toggle>().FirstOrDefault();
            if (toggle == null)
                return "No toggle at " + parts[0];
            bool on = parts.Length < 2 ? !toggle.isOn : parts[1] == "on" || parts[1] == "1" || parts[1] == "true";
            if (toggle.isOn == on)
                return null;
            toggle.isOn = on;
            // The toggles under a "Toggles" object form a group: one on at a time.
            if (on && go.transform.parent != null && go.transform.parent.name == "Toggles")
            {
                foreach (Transform sibling in go.transform.parent)
                {
                    var other = sibling.GetComponent<UnityEngine.UI.Toggle>();
                    if (sibling != go.transform && other != null)
                        other.isOn = false;
                }
            }
            ValueChanged(go, toggle);
            return null;
        }

        // The prefab's control calls the value-changed handler of the nearest behaviour above it
        // that has one (Event_On...ValueChange..., with no argument or the control).
        static void ValueChanged(GameObject go, Selectable control)
        {
            for (var t = go.transform; t != null; t = t.parent)
            {
                foreach (var component in t.GetComponents<MonoBehaviour>())
                {
                    var method = component.GetType().GetMethods().FirstOrDefault(m => m.Name.StartsWith("Event_On", StringComparison.Ordinal) && m.Name.Contains("ValueChange")
                        && (m.GetParameters().Length == 0 || m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(control)));
                    if (method != null)
                    {
                        method.Invoke(component, method.GetParameters().Length == 0 ? new object[0] : new object[] { control });
                        return;
                    }
                }
            }
        }

        // "<Window>/<path>" or a path in any open window (the last opened first).
        static GameObject Control(string path)
        {
            var windows = Screens.OpenWindows();
            windows.Reverse();
            var slash = path.IndexOf('/');
            if (slash > 0)
            {
                var window = Screens.Find(path.Substring(0, slash));
                if (window != null)
                {
                    windows = new System.Collections.Generic.List<Window> { window };
                    path = path.Substring(slash + 1);
                }
            }
            foreach (var window in windows)
            {
                var found = Screens.Objects(window).FirstOrDefault(p => string.Equals(p.Key, path, StringComparison.OrdinalIgnoreCase));
                if (found.Value != null)
                    return found.Value;
            }
            throw new ArgumentException("No control at '" + path + "' in the open windows");
        }

        static string Press(string rest)
        {
            var parts = rest.Split(new[] { ' ' }, 2);
            var name = parts[0];
            var argument = parts.Length > 1 ? parts[1].Trim() : null;
            string windowName = null;
            var dot = name.IndexOf('.');
            if (dot > 0)
            {
                windowName = name.Substring(0, dot);
                name = name.Substring(dot + 1);
            }
            if (name.StartsWith("Event_", StringComparison.Ordinal))
                name = name.Substring("Event_".Length);
            if (!name.StartsWith("On", StringComparison.Ordinal))
                name = "On" + name;

            var handlers = Screens.Handlers().Where(h => string.Equals(h.Name, name, StringComparison.OrdinalIgnoreCase)
                && (windowName == null || string.Equals(Screens.WindowName(h.Window), windowName, StringComparison.OrdinalIgnoreCase))).ToList();
            if (handlers.Count == 0)
                return "No button calls " + name + " in the open windows (see 'buttons')";

            var handler = handlers[0];
            object[] arguments = new object[0];
            var parameter = handler.Method.GetParameters().FirstOrDefault();
            if (parameter == null)
            {
                if (argument != null)
                {
                    // The argument picks the widget: a name on its path, or its id.
                    handler = handlers.FirstOrDefault(h => Matches(h, argument));
                    if (handler == null)
                        return "No " + name + " button for '" + argument + "': " + string.Join(", ", handlers.Select(h => h.Path));
                }
                else if (handlers.Count > 1 && handlers[1].Window == handlers[0].Window && handlers[1].Target.GetType() == handlers[0].Target.GetType())
                {
                    return "Which " + name + "? " + string.Join(", ", handlers.Select(h => Id(h) ?? h.Path));
                }
            }
            else
            {
                if (argument == null)
                    return name + " takes a " + parameter.ParameterType.Name;
                arguments = new[] { Argument(handler, parameter.ParameterType, argument) };
            }
            handler.Method.Invoke(handler.Target, arguments);
            return null;
        }

        static bool Matches(Screens.Handler handler, string argument)
        {
            return string.Equals(Id(handler), argument, StringComparison.OrdinalIgnoreCase)
                || handler.Path.Split('/').Any(p => string.Equals(p, argument, StringComparison.OrdinalIgnoreCase))
                || string.Equals(handler.Path, argument, StringComparison.OrdinalIgnoreCase);
        }

        // A widget's id (CharacterId, SkillId...), if it has one.
        static string Id(Screens.Handler handler)
        {
            var property = handler.Target.GetType().GetProperties().FirstOrDefault(p => p.Name.EndsWith("Id", StringComparison.Ordinal) && p.PropertyType == typeof(string));
            return property == null ? null : (string)property.GetValue(handler.Target);
        }

        static object Argument(Screens.Handler handler, Type type, string argument)
        {
            if (type == typeof(string))
                return argument;
            if (type.IsPrimitive)
                return Convert.ChangeType(argument, type, CultureInfo.InvariantCulture);
            // The object the button passes: by name (or path) in the window.
            var objects = Screens.Objects(handler.Window, true);
            var found = objects.Where(p => string.Equals(p.Key, argument, StringComparison.OrdinalIgnoreCase)).Concat(
                objects.Where(p => string.Equals(p.Value.name.Replace("(Clone)", ""), argument, StringComparison.OrdinalIgnoreCase))).Select(p => p.Value).FirstOrDefault();
            if (found == null)
                throw new ArgumentException("No object '" + argument + "' in " + Screens.WindowName(handler.Window));
            if (type == typeof(GameObject))
                return found;
            var component = found.GetComponents<Component>().FirstOrDefault(c => type.IsInstanceOfType(c));
            if (component == null)
                throw new ArgumentException("'" + argument + "' has no " + type.Name);
            return component;
        }

        static void SetAxis(string name, float value)
        {
            if (CrossPlatformInputManager.AxisExists(name))
                CrossPlatformInputManager.SetAxis(name, value);
            else
                Input.SetAxis(name, value);
        }

        static string Button(string name)
        {
            CrossPlatformInputManager.SetButtonUp(name);
            return null;
        }
    }
}
