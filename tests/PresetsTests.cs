/*
 * Tests of the Presets module, driven through the shared rig's host. Each test takes FrameCount as
 * a mark before acting, so FrameAfter only matches frames the device received from then on.
 * Device-side changes arrive through DeviceReplace, and the module's answer is read back with
 * WaitFor. The rig is shared by the "device" collection, so a preset left in PREVIEW or PROGRAM
 * here stays there for later tests.
 */
using Xunit;

namespace LivePremierTests
{
    [Collection("device")]
    public class PresetsTests
    {
        private const string Load = "DeviceObject/masterPresetBank/control/load/$slot/@items/";
        private readonly Rig rig;
        /// <summary>
        /// Settle returns once the device has received nothing for a second, so a previous test's
        /// traffic cannot land after this test's mark.
        /// </summary>
        public PresetsTests(Rig rig) { this.rig = rig; rig.Settle(); }

        [Fact]
        public void RefreshListsTheValidPresetsWithTheirLabels()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Presets REFRESHINFOS");
            Assert.NotNull(rig.FrameAfter(mark, 10, "\"get\"", "$bank/@items/100/status/@props/isValid"));
            Assert.NotNull(rig.FrameAfter(mark, 10, "\"get\"", "$bank/@items/2/control/@props/label"));
            // With zero seconds the do-while body runs once, so this checks only what has arrived
            // after the wait above; slot 3 is the one shown as not valid below.
            Assert.Null(rig.FrameAfter(mark, 0, "$bank/@items/3/control/@props/label"));
            rig.WaitFor("Presets.VALID_FB[1]", "1");
            rig.WaitFor("Presets.LABEL_FB[1]", "Opening");
            rig.WaitFor("Presets.VALID_FB[2]", "1");
            rig.WaitFor("Presets.LABEL_FB[2]", "Keynote");
            // NotEqual rather than Equal "0", because the output may never have been set and
            // Output then returns null.
            Assert.NotEqual("1", rig.Output("Presets.VALID_FB[3]"));
            Assert.Null(rig.Output("Presets.LABEL_FB[3]"));
        }

        [Fact]
        public void RecallRequestsTheLoadAndTheDeviceLoadingSetsTheFeedback()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("analog Presets PREVIEWPRESET_CMD 2");
            // The appended text makes the match end the path right after xRequest and require the
            // value true.
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", Load + "2/$preset/@items/PREVIEW/@props/xRequest\",\"value\":true"));
            rig.Host.Execute("analog Presets PROGRAMPRESET_CMD 1");
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", Load + "1/$preset/@items/PROGRAM/@props/xRequest\",\"value\":true"));
            // Feedback is awaited only after the device reports isLoading for the slot: true sets
            // the slot and RECALLING_FB 1, false clears RECALLING_FB.
            rig.DeviceReplace(Load + "2/$preset/@items/PREVIEW/@props/isLoading", "true");
            rig.WaitFor("Presets.PREVIEWPRESET_FB", "2");
            rig.WaitFor("Presets.RECALLING_FB", "1");
            rig.DeviceReplace(Load + "1/$preset/@items/PROGRAM/@props/isLoading", "false");
            rig.WaitFor("Presets.PROGRAMPRESET_FB", "1");
            rig.WaitFor("Presets.RECALLING_FB", "0");
        }

        [Fact]
        public void RecallOfAPresetThatIsNotValidShowsTheModulesErrorAndSendsNothing()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("analog Presets PROGRAMPRESET_CMD 3");
            rig.WaitFor("Main.MESSAGE", "EvnenixMasterPreset-ERROR: Preset is not available ");
            // Absence is shown only over a window: no load frame for any slot within 1.5 seconds.
            Assert.Null(rig.FrameAfter(mark, 1.5, "masterPresetBank/control/load"));
        }

        [Fact]
        public void TakeSendsOneXTakePerScreenGroupOfThePreviewPresetAndNeedsOne()
        {
            rig.DeviceReplace(Load + "1/$preset/@items/PREVIEW/@props/isLoading", "true");
            rig.WaitFor("Presets.PREVIEWPRESET_FB", "1");
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Presets TAKE_CMD");
            // Take reads the PREVIEW preset's screenFilter first, then sends xTake to each screen
            // group it names, here S1 and S2.
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"get\"", "masterPresetBank/$bank/@items/1/status/@props/screenFilter"));
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", "DeviceObject/$screenGroup/@items/S1/control/@props/xTake"));
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", "DeviceObject/$screenGroup/@items/S2/control/@props/xTake"));

            // a load frame for slot 0 is the only one that empties the module's PREVIEW
            rig.DeviceReplace(Load + "0/$preset/@items/PREVIEW/@props/isLoading", "false");
            rig.WaitFor("Presets.PREVIEWPRESET_FB", "0");
            mark = rig.FrameCount;
            rig.Host.Execute("pulse Presets TAKE_CMD");
            rig.WaitFor("Main.MESSAGE", "Please load a Master Preset in PREVIEW first");
            // Without a screenFilter get, the module refused before asking the device anything.
            Assert.Null(rig.FrameAfter(mark, 1.5, "screenFilter"));
        }
    }
}
