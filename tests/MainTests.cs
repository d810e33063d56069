using System;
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
        public MainTests(Rig rig) { this.rig = rig; }

        [Fact]
        public void ConnectReadsVersionsAndRefreshesEveryModule()
        {
            Assert.Equal("1", rig.Output("Main.CONNECTED"));
            Assert.Equal("1.2.3", rig.Output("Main.UPDATERVERSION"));
            Assert.Equal("4.5.6", rig.Output("Main.WEBAPPVERSION"));
            foreach (string refresh in new[] { "$input/@items/IN_1", "$still/@items/1", "$still/library/$bank/@items/1", "masterPresetBank", "$timer/@items/TIMER_1", "$monitoring/@items/MVW_1", "$screen/@items/S1", "audio/control" })
                Assert.NotNull(rig.FrameAfter(0, 0, "\"get\"", refresh));
        }

        [Fact]
        public void ReleaseDisconnectsAndPushConnectsAgain()
        {
            rig.Host.Execute("release Main ENABLEMODULE");
            rig.WaitFor("Main.CONNECTED", "0");
            rig.WaitFor("Main.DEVICEREADY", "0");
            int mark = rig.FrameCount;
            rig.Host.Execute("push Main ENABLEMODULE");
            rig.WaitFor("Main.CONNECTED", "1");
            rig.WaitFor("Main.DEVICEREADY", "1");
            Assert.NotNull(rig.FrameAfter(mark, 5, "Subscriptions/add"));
            rig.WaitFor("Main.INITIALIZING_FB", "0", 30);
        }

        [Fact]
        public void AnAddressOfFewerThanFourCharactersIsIgnoredAndANewOneIsConnectedTo()
        {
            var other = new TcpListener(IPAddress.Parse("127.0.0.2"), Rig.Port);
            other.Start();
            try
            {
                rig.Host.Execute("serial Main EXTERNIPADDRESS 1.2");
                Thread.Sleep(500);
                Assert.False(other.Pending());
                rig.Host.Execute("serial Main EXTERNIPADDRESS 127.0.0.2");
                Assert.True(other.AcceptSocketAsync().Wait(5000), "no connection to the new address");
            }
            finally
            {
                other.Stop();
                rig.Host.Execute("serial Main EXTERNIPADDRESS 127.0.0.1");
                rig.WaitFor("Main.CONNECTED", "1", 30);
                rig.WaitFor("Main.DEVICEREADY", "1", 30);
                rig.WaitFor("Main.INITIALIZING_FB", "0", 30);
            }
        }
    }
}
