// Stand-in for the Unity engine (not in the repository): Debug (to the console), Input (none
// unless the host gives it), Screen, Application (a Windows player; data folders the host can
// set) and SystemInfo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        static readonly object s_lock = new object();

        static void Write(LogType type, string message)
        {
            lock (s_lock)
            {
                TextWriter writer = type == LogType.Log ? Console.Out : Console.Error;
                writer.WriteLine(type == LogType.Log ? message : type + ": " + message);
            }
            Application.RaiseLog(message, type);
        }

        public static void Log(object message) { Write(LogType.Log, message?.ToString() ?? "Null"); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message?.ToString() ?? "Null"); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write(LogType.Error, message?.ToString() ?? "Null"); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.ToString()); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Input
    {
        static readonly Dictionary<string, int> s_keyDownFrames = new Dictionary<string, int>();
        static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        public static bool multiTouchEnabled { get; set; }

        public static bool GetKeyDown(string name)
        {
            int frame;
            return s_keyDownFrames.TryGetValue(name, out frame) && frame == Time.frameCount;
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return s_axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        /// <summary>Host input: the key counts as pressed down during the next frame.</summary>
        public static void PressKey(string name)
        {
            s_keyDownFrames[name] = Time.frameCount + 1;
        }

        /// <summary>Host input: the value GetAxis gives for that axis until set again.</summary>
        public static void SetAxis(string axisName, float value)
        {
            s_axes[axisName] = value;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 96f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Every Debug message, as it is written.</summary>
        public static event LogCallback logMessageReceived;

        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }

        /// <summary>The player's version; the host may set it.</summary>
        public static string version { get; set; } = "1.0";

        /// <summary>The writable data folder; the host may set it (default: PersistentData under the current folder).</summary>
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");

        /// <summary>The read-only data folder; the host may set it (default: StreamingAssets under the current folder).</summary>
        public static string streamingAssetsPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");

        /// <summary>True once Quit was called; the host stops its frame loop.</summary>
        public static bool isQuitRequested { get; private set; }

        public static void Quit()
        {
            isQuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        // Raised on the thread that logged (a worker thread may log too).
        internal static void RaiseLog(string message, LogType type)
        {
            logMessageReceived?.Invoke(message, "", type);
        }
    }

    public static class SystemInfo
    {
        static string s_deviceId;

        /// <summary>Stable for this machine and user.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_deviceId == null)
                {
                    byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    s_deviceId = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return s_deviceId;
            }
        }
    }
}
