/*
 * Drives the audio module through host commands and checks both directions. Each mute or routing
 * command must produce a matching replace frame toward the device, and the module's feedback
 * outputs must then follow. The refresh test first reads the level-detection feedback set at
 * start. It then pulses a refresh and checks which get frames went out. Finally it changes device
 * values and waits for the feedback. Every step records rig.FrameCount before acting, so that only
 * frames sent after that mark are searched.
 */
using Xunit;

namespace LivePremierTests
{
    // Index i = (slot-1)*8 + channel. The state file has IN_24 and output 20 available (1..19 not) and DANTE_1.
    [Collection("device")]
    public class AudioTests
    {
        /// <summary>
        /// Prefix of every audio control path on the device; the receive side sits under $rx and
        /// the transmit side under $tx.
        /// </summary>
        private const string Audio = "DeviceObject/audio/control/";
        private readonly Rig rig;
        public AudioTests(Rig rig) { this.rig = rig; rig.Settle(); }

        /// <summary>Mutes then unmutes the channel I (restoring the state file's false): frame, then feedback.</summary>
        private void Mute(string kind, int i, string path)
        {
            // Going "true" then "false" ends each call with the channel unmuted; the reverse order
            // would leave it muted for the tests that follow.
            foreach (string state in new[] { "true", "false" })
            {
                int mark = rig.FrameCount;
                // The command name is built from kind and state, for example "IN" with "true"
                // gives INMUTEON_CMD[192].
                rig.Host.Execute("pulse Audio " + kind + "MUTE" + (state == "true" ? "ON" : "OFF") + "_CMD[" + i + "]");
                Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", Audio + path + "/control/@props/mute\",\"value\":" + state + "}"));
                // Feedback is a digital output, so the expected value is "1" or "0", not the JSON
                // word.
                rig.WaitFor("Audio." + kind + "MUTEISON_FB[" + i + "]", state == "true" ? "1" : "0");
            }
        }

        [Fact]
        public void InputMuteOnAndOffReachTheDeviceAndTheFeedbackFollows()
        {
            // 192 = (24-1)*8 + 8, that is input slot 24 channel 8, matching the path.
            Mute("IN", 192, "$rx/@items/INPUT_24_CHANNEL_8");
            // Dante channels use the same formula with slot 1: (1-1)*8 + 2 = 2.
            Mute("DANTEIN", 2, "$rx/@items/DANTE_1_CHANNEL_2");
        }

        [Fact]
        public void OutputMuteOnAndOffReachTheDeviceAndTheFeedbackFollows()
        {
            // 160 = (20-1)*8 + 8, output 20 channel 8; DANTEOUT 4 below is DANTE_1 channel 4.
            Mute("OUT", 160, "$tx/@items/OUTPUT_20/$channel/@items/8");
            Mute("DANTEOUT", 4, "$tx/@items/DANTE_1/$channel/@items/4");
        }

        [Fact]
        public void RoutingSendsTheSourceNameAndTheFeedbackDecodesTheDevicesValue()
        {
            // Each tuple is signal, destination index, destination path under $tx, source code and
            // the source name the device must receive. Codes 186 and 192 are input 24 channels 2
            // and 8 by the index formula, and 9 is input 2 channel 1. Codes past 192 go on to
            // DANTE_1 (193 is channel 1, 200 is channel 8), and 0 means no source.
            var routes = new[] {
                ("OUTSRC", 156, "OUTPUT_20/$channel/@items/4", 186, "INPUT_24_CHANNEL_2"),
                ("OUTSRC", 156, "OUTPUT_20/$channel/@items/4", 192, "INPUT_24_CHANNEL_8"),
                ("OUTSRC", 156, "OUTPUT_20/$channel/@items/4", 200, "DANTE_1_CHANNEL_8"),
                ("OUTSRC", 156, "OUTPUT_20/$channel/@items/4", 0, "NONE"),
                ("DANTEOUTSRC", 8, "DANTE_1/$channel/@items/8", 193, "DANTE_1_CHANNEL_1"),
                ("DANTEOUTSRC", 8, "DANTE_1/$channel/@items/8", 9, "INPUT_2_CHANNEL_1"),
                ("DANTEOUTSRC", 8, "DANTE_1/$channel/@items/8", 0, "NONE") };
            foreach (var (signal, i, path, code, name) in routes)
            {
                int mark = rig.FrameCount;
                rig.Host.Execute("analog Audio " + signal + "_CMD[" + i + "] " + code);
                Assert.NotNull(rig.FrameAfter(mark, 5, Audio + "$tx/@items/" + path + "/control/@props/source\", \"value\":\"" + name + "\"}"));
                // The feedback must come back as the same numeric code, so the module maps the
                // device's name back to that code.
                rig.WaitFor("Audio." + signal + "_FB[" + i + "]", code.ToString());
            }
        }

        [Fact]
        public void RefreshReadsTheAvailableChannelsAndLevelDetectionFollowsTheDevice()
        {
            // read by the refresh at start: INPUT_24_CHANNEL_3, DANTE_1_CHANNEL_5, output 20 channel 7, DANTE_1 channel 2
            foreach (string detected in new[] { "INAUDIODETECTED_FB[187]", "DANTEINAUDIODETECTED_FB[5]", "OUTAUDIODETECTED_FB[159]", "DANTEOUTAUDIODETECTED_FB[2]" })
                Assert.Equal("1", rig.Output("Audio." + detected));
            Assert.Equal("1", rig.Output("Inputs.AVAILABLE_FB[24]")); // the Inputs module hears the same availability replies
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Audio REFRESHINFOS");
            // The 30-second wait is on this get; the checks that follow use a zero wait and so
            // rely on their gets having been sent by the time this one is seen.
            Assert.NotNull(rig.FrameAfter(mark, 30, "\"get\"", Audio + "$tx/@items/DANTE_8/$channel/@items/8/control/@props/source"));
            foreach (string path in new[] { "$output/@items/19/status/@props/isAvailable", "$input/@items/IN_24/$plug/@items/1/status/@props/isAvailable",
                Audio + "$rx/@items/INPUT_24_CHANNEL_8/status/@props/isLevelDetected", Audio + "$rx/@items/DANTE_8_CHANNEL_8/control/@props/mute",
                Audio + "$tx/@items/OUTPUT_20/$channel/@items/8/control/@props/source" })
                Assert.NotNull(rig.FrameAfter(mark, 0, "\"get\"", path));
            // Output 19 is unavailable, so its availability is asked but none of its audio
            // channels are read.
            Assert.Null(rig.FrameAfter(mark, 0, "$tx/@items/OUTPUT_19/"));
            // Going false then true returns both channels to the detected state asserted at the
            // start of the test.
            foreach (string state in new[] { "false", "true" })
            {
                rig.DeviceReplace(Audio + "$tx/@items/OUTPUT_20/$channel/@items/7/status/@props/isLevelDetected", state);
                rig.WaitFor("Audio.OUTAUDIODETECTED_FB[159]", state == "true" ? "1" : "0");
                rig.DeviceReplace(Audio + "$rx/@items/INPUT_24_CHANNEL_3/status/@props/isLevelDetected", state);
                rig.WaitFor("Audio.INAUDIODETECTED_FB[187]", state == "true" ? "1" : "0");
            }
        }
    }
}
