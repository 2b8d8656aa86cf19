// Stand-in for the Unity player (not in the repository): starts the client as the player does
// (the asset store, the prefabs, the "Launcher" scene) and runs its frames. The console program
// (Program.cs) and the tests drive it the same way: Boot, then Frame or RunUntil, with typed
// commands (Commands.cs) applied between frames.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityPlayer
{
    public static class Player
    {
        /// <summary>The frame time: 30 frames a second.</summary>
        public const float FrameTime = 1f / 30f;

        static bool s_registered;
        static readonly Queue<string> s_commands = new Queue<string>();

        /// <summary>
        /// Starts the client with <paramref name="entryDirectorType"/> (e.g. RootDirector or
        /// BattleRootDirector) from the launch scene, as a new player process would: whatever ran
        /// before is destroyed. The asset store is made on the first call, in
        /// <paramref name="storeFolder"/> (default: a folder under the temp folder), and removed
        /// when the player quits. <paramref name="replay"/> is BattleRootDirector's replay
        /// (Prefabs.SetReplay).
        /// </summary>
        public static void Boot(string entryDirectorType, string storeFolder = null, params string[] replay)
        {
            if (!s_registered)
            {
                storeFolder = storeFolder ?? Path.Combine(Path.GetTempPath(), "UnityPlayer-" + Environment.ProcessId);
                AssetStore.Fill(storeFolder, Path.Combine(AppContext.BaseDirectory, "Data"));
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(storeFolder, true);
                Prefabs.Register(entryDirectorType);
                s_registered = true;
            }
            else
            {
                foreach (var root in PlayerLoop.Roots())
                    UnityEngine.Object.DestroyImmediate(root);
                Prefabs.SetEntry(entryDirectorType);
            }
            Prefabs.SetReplay(replay);
            // The login window's servers default to addresses of the maker's network: a new
            // player's settings point them at this machine.
            if (PlayerPrefs.GetString("Login.Server", null) == null)
                PlayerPrefs.SetString("Login.Server", "127.0.0.1:6000");
            if (PlayerPrefs.GetString("Login.BattleServer", null) == null)
                PlayerPrefs.SetString("Login.BattleServer", "127.0.0.1:5000");
            lock (s_commands)
                s_commands.Clear();
            SceneManager.LoadScene("Launcher");
        }

        /// <summary>Queues a typed command; it is applied before the next frame.</summary>
        public static void Enqueue(string command)
        {
            lock (s_commands)
                s_commands.Enqueue(command);
        }

        /// <summary>Applies the queued commands, then runs one frame of <see cref="FrameTime"/>.</summary>
        public static void Frame()
        {
            while (true)
            {
                string command;
                lock (s_commands)
                {
                    if (s_commands.Count == 0)
                        break;
                    command = s_commands.Dequeue();
                }
                var output = Commands.Execute(command);
                if (!string.IsNullOrEmpty(output))
                    Console.WriteLine(output);
            }
            PlayerLoop.RunFrame(FrameTime);
        }

        /// <summary>Runs frames until <paramref name="done"/> holds; false when
        /// <paramref name="maxSeconds"/> of game time passed first.</summary>
        public static bool RunUntil(Func<bool> done, float maxSeconds)
        {
            for (int frames = (int)Math.Ceiling(maxSeconds / FrameTime); frames > 0; --frames)
            {
                if (done())
                    return true;
                Frame();
            }
            return done();
        }

        /// <summary>Runs frames for <paramref name="seconds"/> of game time.</summary>
        public static void Run(float seconds)
        {
            RunUntil(() => false, seconds);
        }
    }
}
