/*
 * Checks the main module's connection life cycle and its device-wide commands against the rig's
 * device. Tests act through host commands, then watch the frames the rig recorded after a mark and
 * wait on outputs; the Wake-on-LAN test listens on a local UDP port instead. Settings given at
 * start, such as a forced Wake-on-LAN option, a licence key or a too-short address, run the host
 * example as a separate dotnet process through RunExample. That process talks to the same device
 * and prints its outputs as lines. Tests that change the connection wait for CONNECTED and
 * DEVICEREADY again before ending.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace LivePremierTests
{
    [Collection("device")]
    public class MainTests
    {
        private readonly Rig rig;
        public MainTests(Rig rig) { this.rig = rig; rig.Settle(); }

        [Fact]
        public void ConnectReadsVersionsAndRefreshesEveryModule()
        {
            // The version outputs come from the device's replies read at connect.
            Assert.Equal("1", rig.Output("Main.CONNECTED"));
            Assert.Equal("1.2.3", rig.Output("Main.UPDATERVERSION"));
            Assert.Equal("4.5.6", rig.Output("Main.WEBAPPVERSION"));
            // Mark 0 with a zero wait searches every frame since the rig started, so these gets
            // must have been sent during the first connection.
            foreach (string refresh in new[] { "$input/@items/IN_1", "$still/@items/1", "$still/library/$bank/@items/1", "masterPresetBank", "$timer/@items/TIMER_1", "$monitoring/@items/MVW_1", "$screen/@items/S1", "audio/control" })
                Assert.NotNull(rig.FrameAfter(0, 0, "\"get\"", refresh));
        }

        [Fact]
        public void ReleaseDisconnectsAndPushConnectsAgain()
        {
            // Releasing ENABLEMODULE must drop both the connection and the ready state.
            rig.Host.Execute("release Main ENABLEMODULE");
            rig.WaitFor("Main.CONNECTED", "0");
            rig.WaitFor("Main.DEVICEREADY", "0");
            int mark = rig.FrameCount;
            rig.Host.Execute("push Main ENABLEMODULE");
            rig.WaitFor("Main.CONNECTED", "1");
            rig.WaitFor("Main.DEVICEREADY", "1");
            // Reconnecting subscribes again, and initialisation must then finish within 30 s.
            Assert.NotNull(rig.FrameAfter(mark, 5, "Subscriptions/add"));
            rig.WaitFor("Main.INITIALIZING_FB", "0", 30);
        }

        [Fact]
        public void TheDeviceGoingAwayDisconnectsAndItsReturnReconnects()
        {
            // The module must report CONNECTED 0 inside the callback given to RestartDevice, then
            // reconnect and finish initialising within 30 s for each output.
            rig.RestartDevice(() => rig.WaitFor("Main.CONNECTED", "0"));
            rig.WaitFor("Main.CONNECTED", "1", 30);
            rig.WaitFor("Main.DEVICEREADY", "1", 30);
            rig.WaitFor("Main.INITIALIZING_FB", "0", 30);
        }

        [Fact]
        public void ShutdownAndRebootReachTheDevice()
        {
            foreach (string request in new[] { "SHUTDOWN", "REBOOT" })
            {
                int mark = rig.FrameCount;
                rig.Host.Execute("pulse Main " + request);
                // The request name itself is the value of the xRequest replace.
                Assert.NotNull(rig.FrameAfter(mark, 5, "DeviceObject/system/shutdown/cmd/@props/xRequest", "\"" + request + "\""));
            }
        }

        [Fact]
        public void WakeOnLanSendsTheMagicPacketOfTheModulesMac()
        {
            // The test expects the packets on UDP port 9 of the loopback address.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9)))
            {
                rig.Host.Execute("pulse Main WAKEONLAN");
                // The first packet carries the MAC the module read from the device, the same one
                // shown as DEVICEMACADDRESS in the licensed test.
                Assert.Equal(MagicPacket(0x8E, 0x7A, 0x01, 0x01, 0x48, 0x59), Receive(listener));
                Thread.Sleep(3500); // the module sends three, a second apart
                rig.Host.Execute("serial Main EXTERNMACADDRESS 00:11:22:33:44:AA");
                rig.Host.Execute("pulse Main WAKEONLAN");
                byte[] expected = MagicPacket(0x00, 0x11, 0x22, 0x33, 0x44, 0xAA), got;
                // Packets still queued from the first burst are skipped until one with another
                // address arrives.
                while ((got = Receive(listener)).SequenceEqual(MagicPacket(0x8E, 0x7A, 0x01, 0x01, 0x48, 0x59))) { }
                Assert.Equal(expected, got);
            }
        }

        private static byte[] MagicPacket(params byte[] mac)
        {
            // A magic packet is six 0xFF bytes followed by the MAC sixteen times: 6 + 16*6 = 102
            // bytes.
            return Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(b => b)).ToArray();
        }

        private static byte[] Receive(UdpClient listener)
        {
            var received = listener.ReceiveAsync();
            // Waits at most 5 s and fails with a message rather than blocking the run.
            Assert.True(received.Wait(5000), "no Wake-on-LAN packet");
            return received.Result.Buffer;
        }

        [Fact]
        public void ADeviceErrorIsShownThenClearedByTheModule()
        {
            var shown = new ManualResetEventSlim();
            // The handler only sets the event; it is removed before the wait for the cleared
            // message.
            Action<string, string> watch = (name, value) => { if (name == "Main.MESSAGE" && value == "EVNENIX-ERROR. Msg:Path not found: DeviceObject/no/such/path") shown.Set(); };
            rig.Host.OutputChanged += watch;
            Dispatch.Feed("{\"error\":{\"code\":\"BAD_REQUEST\",\"message\":{\"text\":\"x\"}}}"); // one that can't be read stops no later frame
            // A get for a path the device does not have must come back as an error that the module
            // shows on MESSAGE.
            libEvnenix.EvnenixInterface.send(libEvnenix.EvnenixInterface.buildGetFunction("DeviceObject/no/such/path"));
            Assert.True(shown.Wait(10000));
            rig.Host.OutputChanged -= watch;
            // An empty MESSAGE within 30 s shows the module clearing the error.
            rig.WaitFor("Main.MESSAGE", "", 30);
        }

        [Fact]
        public void ForceWakeOnLanConfSendsTheWakeOnLanFramesOnReady()
        {
            int mark = rig.FrameCount;
            // Done once both option frames carry true; they appear among the rig's frames because
            // the example connects to the same address.
            RunExample("Main UserModuleClass_LIVEPREMIER_MAIN_V2_0 IPADDRESS=127.0.0.1 FORCEWAKEONLANCONF=1", () =>
                rig.FrameAfter(mark, 0, "shutdown/option/cmd/@props/wakeOnLan", "true") != null
                && rig.FrameAfter(mark, 0, "shutdown/option/cmd/@props/xRequest", "true") != null);
        }

        [Fact]
        public void TheLicensedMainShowsTheDeviceAndRefusesAWrongOrMissingKey()
        {
            // A wrong key still lets the main read the device's MAC and serial before it refuses.
            List<string> lines = RunExample("Main UserModuleClass_LIVEPREMIER_MAIN_VC_V2_0 IPADDRESS=127.0.0.1 LICENSE=WRONG-KEY-0000",
                null, "Main.MESSAGE = INVALID LICENSE");
            Assert.Contains("Main.DEVICEMACADDRESS = 8E-7A-01-01-48-59", lines);
            Assert.Contains("Main.DEVICESERIALNB = LP-0001", lines);
            int mark = rig.FrameCount;
            // With an empty key the example waits for licence data, and a typed SHUTDOWN must not
            // reach the device.
            RunExample("Main UserModuleClass_LIVEPREMIER_MAIN_VC_V2_0 IPADDRESS=127.0.0.1 LICENSE=",
                null, "Main.MESSAGE = WAITING LICENSE INFORMATIONS ...", "pulse Main SHUTDOWN");
            Assert.Null(rig.FrameAfter(mark, 1.5, "xRequest"));
        }

        /// <summary>Runs the host example in a process of its own on PROGRAM, pushes ENABLEMODULE and waits until DONE
        /// holds or a line reads UNTIL; then types the COMMANDS. Gives back what it printed.</summary>
        private static List<string> RunExample(string program, Func<bool> done, string until = null, params string[] commands)
        {
            // The program description goes into a temporary file that Example.dll receives as its
            // argument.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, program);
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
            info.ArgumentList.Add(file);
            var lines = new List<string>();
            using (Process p = Process.Start(info))
            {
                // Lines arrive on another thread, so every access to lines takes its lock,
                // including Contains and the final copy.
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
                p.BeginOutputReadLine();
                p.StandardInput.WriteLine("push Main ENABLEMODULE");
                p.StandardInput.Flush();
                // Polls every 50 ms for up to 30 s; done wins over until when both are given, and
                // a call with neither would time out and fail.
                Stopwatch sw = Stopwatch.StartNew();
                while (!(done != null ? done() : Contains(lines, until)) && sw.Elapsed.TotalSeconds < 30) Thread.Sleep(50);
                Assert.True(done != null ? done() : Contains(lines, until), "the example never got there: " + until);
                foreach (string command in commands) p.StandardInput.WriteLine(command);
                p.StandardInput.Flush();
                // Commands get 1.5 s to take effect before the process is killed; with none, it is
                // killed at once.
                Thread.Sleep(commands.Length > 0 ? 1500 : 0);
                p.Kill();
            }
            // A copy is returned, so the caller reads a list no longer shared with the event
            // handler.
            lock (lines) return lines.ToList();
        }

        private static bool Contains(List<string> lines, string line) { lock (lines) return lines.Contains(line); }

        [Fact]
        public void AnAddressOfFewerThanFourCharactersIsIgnoredAndANewOneIsConnectedTo()
        {
            // not connected yet: the address at start was too short, so no connection was ever made
            Assert.Contains("Main.CONNECTED = 1", RunExample("Main UserModuleClass_LIVEPREMIER_MAIN_V2_0 IPADDRESS=1.2", () => true, null, "serial Main EXTERNIPADDRESS 127.0.0.1"));
            // A second listener on another loopback address stands for a new device on the same
            // port.
            var other = new TcpListener(IPAddress.Parse("127.0.0.2"), Rig.Port);
            other.Start();
            Socket accepted = null;
            try
            {
                // 1.2 has three characters, so the module must ignore it and stay connected.
                rig.Host.Execute("serial Main EXTERNIPADDRESS 1.2");
                Thread.Sleep(1500);
                Assert.Equal("1", rig.Output("Main.CONNECTED"));
                rig.Host.Execute("serial Main EXTERNIPADDRESS 127.0.0.2");
                var connection = other.AcceptSocketAsync();
                Assert.True(connection.Wait(10000), "no connection to the new address");
                accepted = connection.Result;
                rig.WaitFor("Main.CONNECTED", "1");
            }
            finally
            {
                rig.Host.Execute("serial Main EXTERNIPADDRESS 127.0.0.1");
                rig.WaitFor("Main.CONNECTED", "0");
                other.Stop();
                if (accepted != null) accepted.Dispose();
                rig.WaitFor("Main.CONNECTED", "1", 30);
                rig.WaitFor("Main.DEVICEREADY", "1", 30);
            }
        }
    }
}
