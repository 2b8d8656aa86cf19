// Stand-in for the game's server, which is not in the repository: the console program.
//   GameServer <host> <lobby TCP port> <battle UDP port> [data folder] [replay folder]
// e.g. dotnet run --project stubs/GameServer -- 127.0.0.1 6000 5000
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Brivabex.Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: GameServer <host> <lobby TCP port> <battle UDP port> [data folder] [replay folder]");
                return 2;
            }
            string dataDirectory = args.Length > 3 ? args[3] : Path.Combine(AppContext.BaseDirectory, "Data");
            GameServer.LoadData(dataDirectory);

            var stop = new ManualResetEvent(false);
            Action<PosixSignalContext> onSignal = context =>
            {
                context.Cancel = true;
                stop.Set();
            };
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal))
            using (var server = new GameServer(args[0], int.Parse(args[1]), int.Parse(args[2]), dataDirectory))
            {
                server.Battle.ReplayDirectory = args.Length > 4 ? Directory.CreateDirectory(args[4]).FullName : null;
                server.Start();
                Console.WriteLine("Stand-in game server: lobby {0}:{1}, battle {0}:{2}, data {3}; Ctrl+C (or SIGTERM) stops it", args[0], server.LobbyPort, server.BattlePort, dataDirectory);
                stop.WaitOne();
            }
            return 0;
        }
    }
}
