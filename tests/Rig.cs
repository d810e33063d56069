// The test rig: the device stand-in with the states of tests/state/*.json, and the host example's program
// (example/program.txt) loaded and connected through the free Main, shared by every test of the "device" collection.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using LivePremierExample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LivePremierTests
{
    /// <summary>libEvnenix's own dispatch, as the TCP client hands it what the device sends.</summary>
    public class Dispatch : libEvnenix.EvnenixInterface
    {
        /// <summary>
        /// These read libEvnenix's private static fields by name, so the names must match the
        /// library's. A missing field throws when the type initializes.
        /// </summary>
        private static readonly object receiveLock = typeof(libEvnenix.EvnenixInterface).GetField("lockObj", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        private static readonly FieldInfo buffer = typeof(libEvnenix.EvnenixInterface).GetField("internalBuffer", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>Runs ACTION holding the receive lock (processData re-enters it) once no part of a device frame is
        /// pending, so that what a test feeds and what the device sends don't mix.</summary>
        public static void Quietly(Action action)
        {
            // The lock is released between tries, every 10 ms, so the receive thread can finish a
            // partly buffered device frame.
            while (true)
            {
                lock (receiveLock)
                    if ((string)buffer.GetValue(null) == "")
                    {
                        // Runs inside the lock. processData takes the same lock again, which C#
                        // lock allows on the same thread.
                        action();
                        return;
                    }
                Thread.Sleep(10);
            }
        }

        public static void Receive(string data) { processData(data); }

        /// <summary>
        /// (char)4 ends a frame, as in DeviceReplace.
        /// </summary>
        public static void Feed(string frame) { Quietly(() => Receive(frame + (char)4)); }

        /// <summary>A device frame: PATH replaced by the JSON VALUE.</summary>
        public static string Frame(string path, string jsonValue) { return "{\"op\":\"replace\",\"path\":\"" + path + "\",\"value\":" + jsonValue + "}"; }
    }

    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<Rig> { }

    public class Rig : IDisposable
    {
        public const int Port = 10606;
        private readonly FileStream portLock;
        private Process device;
        private readonly string stateFile = MergedState();
        private static readonly string pidFile = Path.Combine(Path.GetTempPath(), "livepremier-device.pid");
        private readonly List<string> frames = new List<string>();
        private readonly ConcurrentDictionary<string, string> outputs = new ConcurrentDictionary<string, string>();
        public readonly Host Host = new Host();

        public Rig()
        {
            // one device on port 10606 at a time on this machine
            string lockPath = Path.Combine(Path.GetTempPath(), "livepremier-device-port.lock");
            // FileShare.None makes the open fail while another process holds the file. It retries
            // every 500 ms. At the 1201st IOException, about 10 minutes in, the filter lets the
            // exception through and the fixture fails.
            for (int i = 0; portLock == null; i++)
            {
                try { portLock = new FileStream(lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); }
                catch (IOException) when (i < 1200) { Thread.Sleep(500); }
            }
            // a device left behind by a run whose test host died would hold the port
            if (File.Exists(pidFile))
                try { Process.GetProcessById(int.Parse(File.ReadAllText(pidFile))).Kill(); } catch (ArgumentException) { }
            device = StartDevice(stateFile);
            // Subscribed before LoadProgram so that outputs set while loading and initializing are
            // recorded.
            Host.OutputChanged += (name, value) => outputs[name] = value;
            Host.LoadProgram(Path.Combine(AppContext.BaseDirectory, "program.txt"));
            Host.Execute("push Main ENABLEMODULE");
            // These steps run in order: first the connection, then the init progress reaching 100
            // (up to 60 s), then initializing ending.
            WaitFor("Main.DEVICEREADY", "1");
            WaitFor("Main.INITPROGRESS_FB", "100", 60);
            WaitFor("Main.INITIALIZING_FB", "0", 30);
        }

        /// <summary>The leaves of every tests/state/*.json, in one state file.</summary>
        private static string MergedState()
        {
            var merged = new System.Text.Json.Nodes.JsonObject();
            string dir = Path.Combine(AppContext.BaseDirectory, "state");
            // Files are sorted by name. A later file replaces a top-level key set by an earlier
            // one, and every tests/state file overrides state.json.
            string[] states = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.json").OrderBy(f => f).ToArray() : new string[0];
            // the device stand-in's own sample first: what the Main module comes up with
            foreach (string file in states.Prepend(Path.Combine(AppContext.BaseDirectory, "state.json")))
                foreach (var pair in System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(file)).AsObject())
                    merged[pair.Key] = pair.Value == null ? null : pair.Value.DeepClone();
            // The process id in the name keeps concurrent test processes from writing the same
            // file.
            string path = Path.Combine(Path.GetTempPath(), "livepremier-test-state-" + Environment.ProcessId + ".json");
            File.WriteAllText(path, merged.ToJsonString());
            return path;
        }

        private Process StartDevice(string stateFile)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            foreach (string a in new[] { Path.Combine(AppContext.BaseDirectory, "LivePremierDevice.dll"), stateFile, Port.ToString() })
                info.ArgumentList.Add(a);
            Process p = Process.Start(info);
            // The pid is written right away, so a run whose host dies still leaves it for the next
            // run to kill.
            File.WriteAllText(pidFile, p.Id.ToString());
            var listening = new ManualResetEventSlim();
            p.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                if (e.Data.StartsWith("listening")) listening.Set();
                // A line starting with "<- " is a frame the device received. The three-character
                // prefix is cut off.
                if (e.Data.StartsWith("<- ")) lock (frames) frames.Add(e.Data.Substring(3));
            };
            p.BeginOutputReadLine();
            Assert.True(listening.Wait(30000), "device stand-in did not start");
            return p;
        }

        /// <summary>The device goes away, and comes back with its state file.</summary>
        public void RestartDevice(Action whileAway)
        {
            // WaitForExit frees the port before whileAway runs and before the restart. The same
            // merged state file is used again.
            device.Kill();
            device.WaitForExit();
            whileAway();
            device = StartDevice(stateFile);
        }

        public string Output(string name) { return outputs.TryGetValue(name, out string v) ? v : null; }

        /// <summary>Waits until the output NAME ("Inst.SIGNAL[i]") holds VALUE.</summary>
        public void WaitFor(string name, string value, int seconds = 10)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (Output(name) != value && sw.Elapsed.TotalSeconds < seconds) Thread.Sleep(20);
            // Also asserts after a timeout, so a failure reports the last value seen.
            Assert.Equal(value, Output(name));
        }

        /// <summary>Waits until the device has received nothing for a second: what the last test set going (a
        /// refresh sends hundreds of gets) is over.</summary>
        public void Settle()
        {
            Stopwatch all = Stopwatch.StartNew(), quiet = Stopwatch.StartNew();
            // quiet restarts at every new frame. This returns after 1 s with no frames, or after
            // 60 s in all even if traffic continues.
            for (int count = FrameCount; quiet.Elapsed.TotalSeconds < 1 && all.Elapsed.TotalSeconds < 60; Thread.Sleep(50))
                if (FrameCount != count)
                {
                    count = FrameCount;
                    quiet.Restart();
                }
        }

        /// <summary>How many frames the device has received so far: a mark for FrameAfter.</summary>
        public int FrameCount { get { lock (frames) return frames.Count; } }

        /// <summary>The first frame received since MARK that contains every one of PARTS, or null after SECONDS.</summary>
        public string FrameAfter(int mark, double seconds, params string[] parts)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // do-while checks at least once, so a wait of 0 is a single look.
            do
            {
                lock (frames)
                {
                    // Only frames after mark count. Parts are plain substrings, so "S1" also
                    // matches "S10".
                    string f = frames.Skip(mark).FirstOrDefault(x => parts.All(x.Contains));
                    if (f != null) return f;
                }
                Thread.Sleep(20);
            } while (sw.Elapsed.TotalSeconds < seconds);
            return null;
        }

        /// <summary>Every frame received so far that contains every one of PARTS.</summary>
        public List<string> Frames(params string[] parts) { lock (frames) return frames.Where(x => parts.All(x.Contains)).ToList(); }

        /// <summary>Plays "the device changed": a second client replaces PATH with the JSON VALUE.</summary>
        public void DeviceReplace(string path, string jsonValue)
        {
            // This is a second TCP client, separate from the module's connection.
            using (var client = new TcpClient("127.0.0.1", Port))
            {
                int mark = FrameCount;
                client.GetStream().Write(Encoding.UTF8.GetBytes(Dispatch.Frame(path, jsonValue) + (char)4));
                // Proves only that the device received the frame. Callers still WaitFor the output
                // the notification sets.
                Assert.NotNull(FrameAfter(mark, 5, path));
            }
        }

        public void Dispose()
        {
            // An InvalidOperationException here is ignored, so the port lock below is still
            // released.
            try { device.Kill(); } catch (InvalidOperationException) { }
            // Releasing the lock lets a waiting run on this machine start its own device.
            portLock.Dispose();
        }
    }
}
