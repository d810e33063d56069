/*
 * Drives the Timers module through the shared Rig. Each test records the frame count, executes a
 * command on the Host and checks that a matching frame follows. It then replaces or reads device
 * state and waits for the matching feedback outputs, so both the sent frame and the returned
 * feedback are covered.
 */
using Xunit;

namespace LivePremierTests
{
    /// <summary>
    /// Tests in the "device" collection are not run in parallel with each other on the same rig.
    /// </summary>
    [Collection("device")]
    public class TimersTests
    {
        private const string Timer = "DeviceObject/$timer/@items/TIMER_";
        private readonly Rig rig;
        /// <summary>
        /// xUnit builds a new instance for each test, so Settle runs before every one.
        /// </summary>
        public TimersTests(Rig rig) { this.rig = rig; rig.Settle(); }

        [Fact]
        public void StartPauseStopSendTheirFrameAndTheDeviceStateSetsExactlyOneFeedback()
        {
            foreach (string cmd in new[] { "Start", "Pause", "Stop" })
            {
                // Only frames sent after this count are searched, so earlier traffic cannot
                // satisfy the assertion.
                int mark = rig.FrameCount;
                rig.Host.Execute("pulse Timers " + cmd.ToUpper() + "TIMER_CMD[2]");
                Assert.NotNull(rig.FrameAfter(mark, 5, Timer + "2/control/@props/x" + cmd + "\", \"value\":true"));
            }
            // from IDLE (the state file) through RUNNING, PAUSED, ELAPSED and back to IDLE
            string[] states = { "IDLE", "RUNNING", "PAUSED", "ELAPSED" }, outputs = { "IDDLE", "RUNNING", "PAUSED", "ELAPSED" };
            // Order matters because each state's predecessor must drop to 0. For example, s=1
            // (RUNNING) waits for IDDLE at 0 since (1+3)%4=0, and the final 0 waits for ELAPSED,
            // index 3, to clear.
            foreach (int s in new[] { 1, 2, 3, 0 })
            {
                rig.DeviceReplace(Timer + "2/status/@props/state", "\"" + states[s] + "\"");
                for (int o = 0; o < 4; o++)
                {
                    string name = "Timers.TIMER_IS_" + outputs[o] + "_FB[2]";
                    if (o == s) rig.WaitFor(name, "1");
                    else if (o == (s + 3) % 4) rig.WaitFor(name, "0");
                    else Assert.NotEqual("1", rig.Output(name));
                }
            }
        }

        [Fact]
        public void ModeSendsTheTypeAsAStringAndTheFeedbackFollows()
        {
            string[] types = { "CURRENTTIME", "COUNTDOWN", "STOPWATCH" };
            // Mode n selects types[n-1], so 2 sends COUNTDOWN. Starting away from 1 makes the
            // first step a real change, and ending on 1 restores CURRENTTIME.
            foreach (int mode in new[] { 2, 3, 1 }) // TIMER_3 is CURRENTTIME in the state file
            {
                int mark = rig.FrameCount;
                rig.Host.Execute("analog Timers TIMER_MODE_CMD[3] " + mode);
                Assert.NotNull(rig.FrameAfter(mark, 5, Timer + "3/control/@props/type", "\"value\":\"" + types[mode - 1] + "\"}"));
                rig.WaitFor("Timers.TIMER_MODE_FB[3]", mode.ToString());
            }
        }

        [Fact]
        public void CountdownSendsTheDurationAndTheFeedbackFollows()
        {
            // 90 differs from the stored value, so its feedback shows a real change, and 600 then
            // restores it.
            foreach (int seconds in new[] { 90, 600 }) // TIMER_4 counts 600 s in the state file
            {
                int mark = rig.FrameCount;
                rig.Host.Execute("analog Timers TIMER_COUNTDOWN_SECONDS_CMD[4] " + seconds);
                Assert.NotNull(rig.FrameAfter(mark, 5, Timer + "4/control/@props/countdownDuration", "\"value\":" + seconds + "}"));
                rig.WaitFor("Timers.TIMER_COUNTDOWN_SECONDS_FB[4]", seconds.ToString());
            }
        }

        [Fact]
        public void RefreshReadsLabelModeCountdownAndStateOfEachTimer()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Timers REFRESHINFOS");
            // The refresh must issue separate gets for timer 4's control props and its state.
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"get\"", Timer + "4/control/@props\""));
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"get\"", Timer + "4/status/@props/state"));
            // The expected timer 1 values arrive only through the refresh, since no command here
            // sets them.
            rig.WaitFor("Timers.TIMER_LABEL_TXT[1]", "Keynote");
            rig.WaitFor("Timers.TIMER_MODE_FB[1]", "2");
            rig.WaitFor("Timers.TIMER_COUNTDOWN_SECONDS_FB[1]", "300");
            rig.WaitFor("Timers.TIMER_IS_RUNNING_FB[1]", "1");
            Assert.NotEqual("1", rig.Output("Timers.TIMER_IS_IDDLE_FB[1]"));
        }
    }
}
