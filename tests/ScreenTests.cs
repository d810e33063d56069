/*
 * Tests of the Screen module bound to screen S1, run against the shared rig. Scr and Grp are the
 * device paths of screen S1 and of its screen group S1. Commands run on the host and are checked
 * as frames the device received after a FrameCount mark. Device changes come either through
 * DeviceReplace, which changes the device's state and so is undone in finally blocks for later
 * tests, or through Dispatch.Feed, which hands a frame straight to the library's dispatch and
 * leaves the device untouched.
 */
using Xunit;

namespace LivePremierTests
{
    /// <summary>The Screen module (instance "Screen", SCREENNAME=S1) with the device state of tests/state/screen.json.</summary>
    [Collection("device")]
    public class ScreenTests
    {
        private const string Scr = "DeviceObject/$screen/@items/S1/", Grp = "DeviceObject/$screenGroup/@items/S1/";
        /// <summary>
        /// Expected for both screen-source refusals of the refusal test: code 250 to a preview
        /// layer and 301 to a program layer.
        /// </summary>
        private const string Forbidden = "EvnenixScreen-ERROR: Forbidden action. Screens cannot display PROGRAMS or PREVIEWS";
        private readonly Rig rig;
        public ScreenTests(Rig rig) { this.rig = rig; rig.Settle(); }

        [Fact]
        public void RefreshAndNotificationsSetTheScreenStatus()
        {
            // the refresh the Main ran at start (retrieveInfoFn)
            Assert.Equal("1", rig.Output("Screen.IS_AVAILABLE_FB"));
            // Read as they stand, without waiting: the rig's constructor already waited for
            // initialisation to finish.
            Assert.Equal("1920", rig.Output("Screen.SCREENWIDTH_FB"));
            Assert.Equal("1080", rig.Output("Screen.SCREENHEIGHT_FB"));
            Assert.Equal("3", rig.Output("Screen.LAYERCOUNT_FB"));
            Assert.Equal("GROUP_1", rig.Output("Screen.SCREENGROUP_TXT[1]"));
            Assert.Equal("Stage", rig.Output("Screen.SCREENLABEL_TXT[1]"));
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Screen REFRESHINFOS");
            // The escaped quote after "status" and "control" makes the path end there, so only a
            // get of the whole node matches, not one of a leaf below it.
            foreach (string path in new[] { Grp + "status/@props/isUsed", Scr + "status\"", Scr + "control\"", Grp + "control/@props/copyMode", Grp + "status/@props/transition" })
                Assert.NotNull(rig.FrameAfter(mark, 5, "\"get\"", path));

            // notifications: path, new value, output, shown, then the value it had, shown
            var changes = new[]
            {
                new[] { Grp + "status/@props/isUsed", "false", "Screen.IS_AVAILABLE_FB", "0", "true", "1" },
                new[] { Scr + "status/size/@props/sizeH", "3840", "Screen.SCREENWIDTH_FB", "3840", "1920", "1920" },
                new[] { Scr + "status/size/@props/sizeV", "2160", "Screen.SCREENHEIGHT_FB", "2160", "1080", "1080" },
                new[] { Scr + "status/@props/layerCount", "2", "Screen.LAYERCOUNT_FB", "2", "3", "3" },
                new[] { Scr + "control/@props/group", "\"GROUP_2\"", "Screen.SCREENGROUP_TXT[1]", "GROUP_2", "\"GROUP_1\"", "GROUP_1" },
                new[] { Scr + "control/@props/label", "\"Backstage\"", "Screen.SCREENLABEL_TXT[1]", "Backstage", "\"Stage\"", "Stage" },
            };
            // The finally replays all six original values even if a WaitFor fails partway, because
            // the device keeps its state for the tests that follow.
            try
            {
                foreach (string[] c in changes)
                {
                    rig.DeviceReplace(c[0], c[1]);
                    rig.WaitFor(c[2], c[3]);
                }
            }
            finally
            {
                // Marked again so the final check sees only frames caused by the restoring
                // replaces.
                mark = rig.FrameCount;
                foreach (string[] c in changes)
                    rig.DeviceReplace(c[0], c[4]);
            }
            // Reached only when no change failed; then every output must show its original value
            // again.
            foreach (string[] c in changes)
                rig.WaitFor(c[2], c[5]);
            // a layer come back with the layer count is read again
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"get\"", "$layer/@items/3/source"));
        }

        [Fact]
        public void TakeAndCutGoToTheScreenGroupAndTakeFbFollowsTheDevice()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Screen TAKE_CMD");
            // The "true" part requires the replace to set xTake to true, not just to name the
            // path.
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", Grp + "control/@props/xTake", "true"));
            rig.Host.Execute("pulse Screen CUT_CMD");
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", Grp + "control/@props/xCut", "true"));
            // The take status arrives as the strings "ON" and "OFF" and shows as 1 and 0.
            rig.DeviceReplace(Grp + "status/@props/take", "\"ON\"");
            rig.WaitFor("Screen.TAKE_FB", "1");
            rig.DeviceReplace(Grp + "status/@props/take", "\"OFF\"");
            rig.WaitFor("Screen.TAKE_FB", "0");
        }

        [Fact]
        public void TheTBarOfItsOwnScreenGroupDecidesWhichPresetIsPreviewAndWhichIsProgram()
        {
            // at the start the T-bar is up: A is preview (layer 1: LIVE_1), B is program (LIVE_2)
            try
            {
                // AT_DOWN swaps the roles: B becomes preview, so layer 1's preview shows 2
                // (LIVE_2) and its program shows 1.
                rig.DeviceReplace(Grp + "status/@props/transition", "\"AT_DOWN\"");
                rig.WaitFor("Screen.PRVSOURCE_FB[1]", "2");
                rig.WaitFor("Screen.PRGSOURCE_FB[1]", "1");
                // another screen group's T-bar (S10 holds "S1") changes nothing; the label tells it was dispatched
                rig.DeviceReplace("DeviceObject/$screenGroup/@items/S10/status/@props/transition", "\"AT_UP\"");
                rig.DeviceReplace(Scr + "control/@props/label", "\"T-bar\"");
                rig.WaitFor("Screen.SCREENLABEL_TXT[1]", "T-bar");
                int mark = rig.FrameCount;
                // With the T-bar down, a preview source goes into preset B, not A.
                rig.Host.Execute("analog Screen PRVSOURCE_CMD[1] 2");
                Assert.NotNull(rig.FrameAfter(mark, 5, Scr + "$preset/@items/B/$layer/@items/1/source/@props/inputNum\",\"value\":\"LIVE_2\""));
                // the "up" capacity is the preview's while the T-bar is down
                rig.DeviceReplace(Scr + "$layer/@items/1/status/@props/up", "\"OUT_OF_CAPACITY\"");
                rig.WaitFor("Screen.PREVIEWLAYEROUTOFCAPABILITIES_FB[1]", "1");
                rig.DeviceReplace(Scr + "$layer/@items/1/status/@props/up", "\"OK\"");
                rig.WaitFor("Screen.PREVIEWLAYEROUTOFCAPABILITIES_FB[1]", "0");
            }
            finally
            {
                // Puts back the label and then the transition for later tests; the waits after the
                // finally check that the T-bar is up again.
                rig.DeviceReplace(Scr + "control/@props/label", "\"Stage\"");
                rig.DeviceReplace(Grp + "status/@props/transition", "\"AT_UP\"");
            }
            rig.WaitFor("Screen.PRVSOURCE_FB[1]", "1");
            rig.WaitFor("Screen.PRGSOURCE_FB[1]", "2");
        }

        [Fact]
        public void CopyModeIsSetOnTheScreenGroupAndItsFeedbackFollows()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Screen ENABLECOPYSCREENMODE_CMD");
            // The mark is not moved between enable and disable; the value in each matched text
            // tells the two frames apart.
            Assert.NotNull(rig.FrameAfter(mark, 5, Grp + "control/@props/copyMode\",\"value\":true"));
            rig.WaitFor("Screen.COPYSCREENMODEENABLED_FB[1]", "1");
            rig.Host.Execute("pulse Screen DISABLECOPYSCREENMODE_CMD");
            Assert.NotNull(rig.FrameAfter(mark, 5, Grp + "control/@props/copyMode\",\"value\":false"));
            rig.WaitFor("Screen.COPYSCREENMODEENABLED_FB[1]", "0");
        }

        /// <summary>Drives COMMAND, sees NAME reach LAYER of PRESET on the device and the feedback FB show SHOWN.</summary>
        private void Source(string command, string preset, string layer, string name, string fb, string shown)
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("analog Screen " + command);
            Assert.NotNull(rig.FrameAfter(mark, 5, Scr + "$preset/@items/" + preset + "/$layer/@items/" + layer + "/source/@props/inputNum\",\"value\":\"" + name + "\""));
            rig.WaitFor("Screen." + fb, shown);
        }

        [Fact]
        public void LayerAndNativeSourcesGoToThePreviewAndProgramPresetsThenUpdateAndFollowTheDevice()
        {
            int mark = rig.FrameCount;
            // Layer source 3 is sent as "LIVE_3" into preset A (preview) and is followed by an
            // xUpdate on the screen-group control node, which has no item in its path.
            Source("PRVSOURCE_CMD[2] 3", "A", "2", "LIVE_3", "PRVSOURCE_FB[2]", "3");
            Assert.NotNull(rig.FrameAfter(mark, 5, "DeviceObject/$screenGroup/control/@props/xUpdate\",\"value\":true"));
            // A program source goes into preset B; code 105 is sent as "STILL_5", and 102 below as
            // "STILL_2".
            Source("PRGSOURCE_CMD[2] 105", "B", "2", "STILL_5", "PRGSOURCE_FB[2]", "105");
            // Native sources go to the preset's "NATIVE" layer and are sent as NATIVE_n.
            Source("PRVNATIVESOURCE_CMD 2", "A", "NATIVE", "NATIVE_2", "PRVNATIVESOURCE_FB[1]", "2");
            Source("PRGNATIVESOURCE_CMD 3", "B", "NATIVE", "NATIVE_3", "PRGNATIVESOURCE_FB[1]", "3");
            // back as they were, through the other codes: COLOR (400 and up) and NONE (0)
            Source("PRVSOURCE_CMD[2] 102", "A", "2", "STILL_2", "PRVSOURCE_FB[2]", "102");
            Source("PRGSOURCE_CMD[2] 400", "B", "2", "COLOR", "PRGSOURCE_FB[2]", "400");
            Source("PRVNATIVESOURCE_CMD 1", "A", "NATIVE", "NATIVE_1", "PRVNATIVESOURCE_FB[1]", "1");
            Source("PRGNATIVESOURCE_CMD 0", "B", "NATIVE", "NONE", "PRGNATIVESOURCE_FB[1]", "0");
        }

        [Fact]
        public void ProgramOrPreviewSourcesScreenSourcesOnAScreenAndLayersAboveTheCountAreRefusedWithAMessage()
        {
            int mark = rig.FrameCount;
            // 250 is refused for a preview layer on a screen.
            rig.Host.Execute("analog Screen PRVSOURCE_CMD[3] 250");
            rig.WaitFor("Main.MESSAGE", Forbidden);
            rig.Host.Execute("analog Screen PRVSOURCE_CMD[4] 1");
            // Layer 4 is above the layer count of 3 from the state file; the expected message ends
            // with a space.
            rig.WaitFor("Main.MESSAGE", "EvnenixScreen-WARN: Layer 4 is not available in Screen/Aux S1. The number of current layer is 3 ");
            // SCREEN_n is for an aux (a name with "A"); S1 is a screen
            rig.Host.Execute("analog Screen PRGSOURCE_CMD[3] 301");
            rig.WaitFor("Main.MESSAGE", Forbidden);
            // None of the three refused commands sent a source replace within 1.5 seconds.
            Assert.Null(rig.FrameAfter(mark, 1.5, "\"replace\"", "source/@props/inputNum"));
        }

        [Fact]
        public void LayerCapabilitiesAndTheUpOutOfCapacityFollowTheDevice()
        {
            // Layer 3's capability comes from the start-up refresh.
            Assert.Equal("FULL", rig.Output("Screen.LAYERCAPABILITIES_FB[3]"));
            rig.DeviceReplace(Scr + "$layer/@items/3/status/@props/capability", "\"HALF\"");
            rig.WaitFor("Screen.LAYERCAPABILITIES_FB[3]", "HALF");
            // with the T-bar up (A preview), "up" is the program's
            rig.DeviceReplace(Scr + "$layer/@items/3/status/@props/up", "\"OUT_OF_CAPACITY\"");
            rig.WaitFor("Screen.PROGRAMLAYEROUTOFCAPABILITIES_FB[3]", "1");
            rig.DeviceReplace(Scr + "$layer/@items/3/status/@props/up", "\"OK\"");
            rig.WaitFor("Screen.PROGRAMLAYEROUTOFCAPABILITIES_FB[3]", "0");
            // Restored so that later tests see FULL again.
            rig.DeviceReplace(Scr + "$layer/@items/3/status/@props/capability", "\"FULL\"");
            rig.WaitFor("Screen.LAYERCAPABILITIES_FB[3]", "FULL");
        }

        [Fact]
        public void TheFreeMainRefusesLayerGeometryBorderAndLayerPresetRecall()
        {
            // Nine commands in all: layer geometry, border and layer preset recall, each on layer
            // 1.
            int mark = rig.FrameCount;
            foreach (string command in new[] { "analog Screen PRVWIDTH_CMD[1] 800", "analog Screen PRGHEIGHT_CMD[1] 600",
                "analog Screen PRVTOP_CMD[1] 10", "analog Screen PRGLEFT_CMD[1] 20", "pulse Screen ENABLEPREVBORDER_CMD[1]",
                "pulse Screen DISABLEPROGBORDER_CMD[1]", "serial Screen BORDERCOLOR_CMD[1] 255,0,0",
                "analog Screen RECALLPRESETPREVIEWLAYER_CMD[1] 2", "analog Screen RECALLPRESETPROGRAMLAYER_CMD[1] 2" })
                rig.Host.Execute(command);
            Assert.NotNull(rig.FrameAfter(mark, 10, "xUpdate")); // the module ran them ...
            Assert.Null(rig.FrameAfter(mark, 2, "\"replace\"", "$layer/@items/1/")); // ... and none reached the device
        }

        [Fact]
        public void FromBehindTheCheckPositionAndBorderFramesSetTheirOutputs()
        {
            // Layer 1 of preset A and of preset B, written only through Dispatch.Feed, so nothing
            // here changes the device or needs restoring.
            string a = Scr + "$preset/@items/A/$layer/@items/1/", b = Scr + "$preset/@items/B/$layer/@items/1/";
            // a whole position (the device's posH/posV are the centre; the module shows left/top)
            Dispatch.Feed(Dispatch.Frame(a + "position", "{\"@props\":{\"posH\":1000,\"posV\":400,\"sizeH\":960,\"sizeV\":540}}"));
            rig.WaitFor("Screen.PRVWIDTH_FB[1]", "960");
            rig.WaitFor("Screen.PRVHEIGHT_FB[1]", "540");
            // Left is the centre minus half the width: 1000 - 960/2 = 520; top likewise, 400 -
            // 540/2 = 130.
            rig.WaitFor("Screen.PRVLEFT_FB[1]", "520");
            rig.WaitFor("Screen.PRVTOP_FB[1]", "130");
            // single leaves
            Dispatch.Feed(Dispatch.Frame(b + "position/@props/sizeH", "800"));
            Dispatch.Feed(Dispatch.Frame(b + "position/@props/posH", "500"));
            rig.WaitFor("Screen.PRGWIDTH_FB[1]", "800");
            // 500 - 800/2 = 100: the left uses the new width fed just before the centre.
            rig.WaitFor("Screen.PRGLEFT_FB[1]", "100");
            // border: the style leaf and the whole edge
            Dispatch.Feed(Dispatch.Frame(a + "border/edge/@props/style", "[\"EDGE\"]"));
            // A style list holding "EDGE" shows as enabled.
            rig.WaitFor("Screen.PREVBORDERENABLED_FB[1]", "1");
            // The same result when the edge's whole @props object arrives, here for B's program
            // border.
            Dispatch.Feed(Dispatch.Frame(b + "border/edge/@props", "{\"style\":[\"EDGE\"]}"));
            rig.WaitFor("Screen.PROGBORDERENABLED_FB[1]", "1");
            // An empty style list turns the border off again.
            Dispatch.Feed(Dispatch.Frame(a + "border/edge/@props/style", "[]"));
            rig.WaitFor("Screen.PREVBORDERENABLED_FB[1]", "0");
        }
    }
}
