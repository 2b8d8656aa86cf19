// Stand-in for the Unity player (not in the repository): the console program. It starts the
// client with the entry director named on the command line, runs 30 frames a second in real time,
// and prints the client's log and what changes in its windows; commands typed on stdin (see
// Commands.cs) are applied between frames.
//   dotnet run --project stubs/UnityPlayer -- RootDirector
//   dotnet run --project stubs/UnityPlayer -- BattleRootDirector <ClientReplay|ServerReplay_Event|ServerReplay_Command> <replay file> [<user id>]
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace UnityPlayer
{
    static class Program
    {
        static int Main(string[] args)
        {
            var entry = args.Length > 0 ? args[0] : "RootDirector";
            Console.WriteLine("UnityPlayer: {0}. Type 'show', 'buttons', 'press <handler>', 'set', 'toggle', 'axis', 'skill', 'quit'.", entry);
            Player.Boot(entry, null, args.Skip(1).ToArray());

            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    // "wait <seconds>" holds the next typed commands back (for scripts fed on stdin).
                    if (line.StartsWith("wait ", StringComparison.Ordinal))
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(double.Parse(line.Substring(5), System.Globalization.CultureInfo.InvariantCulture)));
                        continue;
                    }
                    Player.Enqueue(line);
                }
            });
            reader.IsBackground = true;
            reader.Start();

            var clock = Stopwatch.StartNew();
            var lastShown = -1.0;
            long frame = 0;
            while (!Application.isQuitRequested)
            {
                Player.Frame();
                // The windows' changes, at most twice a second (timers change every frame).
                if (clock.Elapsed.TotalSeconds - lastShown >= 0.5)
                {
                    var changes = Screens.Changes();
                    if (changes.Length > 0)
                        Console.WriteLine(changes);
                    lastShown = clock.Elapsed.TotalSeconds;
                }
                ++frame;
                var wait = TimeSpan.FromSeconds(frame * Player.FrameTime) - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
            }
            Console.WriteLine("UnityPlayer: quit");
            return 0;
        }
    }
}
