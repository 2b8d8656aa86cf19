/*
 * Sets up the one client process that the "Client" test collection shares, the helpers its tests
 * use to read and press the player's windows, and tests of boot, login, message boxes and a failed
 * download. xUnit creates ClientProcess once for the collection through ClientCollection and
 * passes that same instance to each test class constructor. Its Log gathers the messages Unity's
 * log reports, so a test can clear it, act, and then look for a line. Each test boots the player
 * itself with Player.Boot, then advances frames with Player.Run or Player.RunUntil until the
 * window or state it waits for shows up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brivabex.App;
using Brivabex.Protocol;
using Brivabex.Protocol.Messages;
using UnityEngine;
using UnityPlayer;
using Xunit;
using static Brivabex.Tests.Ui;

namespace Brivabex.Tests
{
    /// <summary>
    /// The client is one process-wide state (GameApp.Instance, the serializers, DataConfig): its
    /// tests share it and run one after another, each starting the player anew with Player.Boot.
    /// </summary>
    public sealed class ClientProcess : IDisposable
    {
        /// <summary>
        /// Unity's log callback writes this list and tests read it, and each access shown takes a
        /// lock on the list itself.
        /// </summary>
        public readonly List<string> Log = new List<string>();

        public ClientProcess()
        {
            // A temp folder named after the OS process id keeps this run's persistent data apart
            // from other runs; the download test writes its file here.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "Brivabex.Tests-" + Environment.ProcessId);
            Directory.CreateDirectory(Application.persistentDataPath);
            // The handler stays subscribed for the life of the fixture, so messages from every
            // test in the collection land in the same Log.
            Application.logMessageReceived += (condition, stackTrace, type) =>
            {
                lock (Log)
                    Log.Add(type + ": " + condition);
            };
        }

        public void Dispose()
        {
            // Runs once the whole collection is done, destroying the root objects left by the last
            // boot.
            foreach (var root in PlayerLoop.Roots())
                UnityEngine.Object.DestroyImmediate(root);
        }
    }

    /// <summary>
    /// The name ties this fixture to each class marked [Collection("Client")]; xUnit runs the tests
    /// of one collection one at a time, which the shared state needs.
    /// </summary>
    [CollectionDefinition("Client")]
    public sealed class ClientCollection : ICollectionFixture<ClientProcess>
    {
    }

    /// <summary>
    /// What the client tests read from and type into the player's windows.
    /// </summary>
    static class Ui
    {
        // The data load runs on the client's own thread while frames go on: a long bound in game
        // time, left as soon as the window is up.
        public const float LoadingSeconds = 3000f;

        public static bool Open(string window)
        {
            return Screens.Find(window) != null;
        }

        public static string Press(string command)
        {
            // Gives back what Commands.Execute returns; the tests treat a null result as success.
            return Commands.Execute("press " + command);
        }

        public static string Shown(string window, string path)
        {
            string value;
            var w = Screens.Find(window);
            // Null both when the window is not open and when it has no control at that path, so an
            // assertion on the text also fails on a missing window or control.
            return w != null && Screens.Controls(w).TryGetValue(path, out value) ? value : null;
        }
    }

    [Collection("Client")]
    public class ClientJobsTests
    {
        readonly ClientProcess m_process;

        public ClientJobsTests(ClientProcess process)
        {
            m_process = process;
        }

        [Fact]
        public void Boot_LoadsDataThenEntryDirector_AndReportsAnUnknownEntry()
        {
            Player.Boot("RootDirector");
            Assert.True(Player.RunUntil(() => Open("LoginWindow"), LoadingSeconds));
            Assert.True(ProtocolMessages.Initialized);
            Assert.True(DataConfig.IsInitialized);
            Assert.NotNull(DataConfig.Battle);

            // Cleared just before the second boot so that the check below sees only what that boot
            // logged.
            lock (m_process.Log)
                m_process.Log.Clear();
            Player.Boot("NoSuchDirector");
            Player.Run(1f);
            // An unknown director opens no window at all.
            Assert.Empty(Screens.OpenWindows());
            lock (m_process.Log)
                Assert.Contains(m_process.Log, l => l.Contains("Invalid director type 'NoSuchDirector'"));
        }

        [Fact]
        public void Login_DirectEnter_OpensMainWindowAndItsBattlePage()
        {
            Player.Boot("RootDirector");
            Assert.True(Player.RunUntil(() => Open("LoginWindow"), LoadingSeconds));

            Assert.Null(Press("OnClickDirectEnter"));
            // Waits for both conditions, because the main window may be up while the login window
            // is still closing.
            Assert.True(Player.RunUntil(() => Open("MainWindow") && !Open("LoginWindow"), 5f));
            var objects = Screens.Objects(Screens.Find("MainWindow")).Select(p => p.Key).ToList();
            Assert.Contains("Pages/Home", objects);
            Assert.DoesNotContain("Pages/Battle", objects);

            Assert.Null(Press("OnClickEntryButton Battle"));
            Player.Run(0.5f);
            // Switching pages swaps which page object exists: Battle appears and Home is gone.
            objects = Screens.Objects(Screens.Find("MainWindow")).Select(p => p.Key).ToList();
            Assert.Contains("Pages/Battle", objects);
            Assert.DoesNotContain("Pages/Home", objects);
            Assert.Contains("Pages/Battle/TabPanel/Characters", objects);
        }

        [Fact]
        public void MessageBoxes_TestBoxAndABadServerAddress()
        {
            Player.Boot("RootDirector");
            Assert.True(Player.RunUntil(() => Open("LoginWindow"), LoadingSeconds));

            Assert.Null(Press("OnTestMessageBox"));
            Player.Run(0.2f);
            Assert.Equal("Hello", Shown("MessageBox", "Text"));
            Assert.Equal("OK", Shown("MessageBox", "ButtonGroup1/Button0/Text"));
            Assert.Null(Press("OnClickButton 0"));
            Assert.True(Player.RunUntil(() => !Open("MessageBox"), 1f));

            // Cleared so that the expected error line can only come from the login attempt below.
            lock (m_process.Log)
                m_process.Log.Clear();
            Assert.Null(Commands.Execute("set LoginWindow/Login/Server localhost"));
            Assert.Null(Press("OnClickLogin"));
            Player.Run(0.5f);
            // Matched as the client logs it, including the double space.
            lock (m_process.Log)
                Assert.Contains(m_process.Log, l => l.Contains("Invalid server address  localhost!"));
            // The rejected login leaves the player on the login window.
            Assert.True(Open("LoginWindow"));
        }

        [Fact]
        public void Download_ThatFails_KeepsTheLocalFile()
        {
            var path = Path.Combine(Application.persistentDataPath, "bundle");
            // The known content lets the last assertion tell an untouched file from an overwritten
            // one.
            File.WriteAllText(path, "valid");
            // Nothing listens on port 1 of loopback: the download fails at once.
            var task = Activator.CreateInstance(typeof(GameApp).Assembly.GetType("Brivabex.UI.AsyncDownloadingTask"), 1f, "Downloading", "http://127.0.0.1:1/bundle", path);
            var run = (System.Collections.IEnumerator)task.GetType().GetMethod("AsyncRun").Invoke(task, null);
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // Drives the coroutine by hand without frames, failing if it is still running after
            // ten seconds.
            while (run.MoveNext())
                Assert.True(clock.ElapsedMilliseconds < 10000);
            // The failed download must leave the existing file at the target path as it was.
            Assert.Equal("valid", File.ReadAllText(path));
        }
    }
}
