/*
 * Checks the multiviewer module against output MVW_1 of the device: status and label feedback,
 * preset listing and recall, and widget source, enable and geometry. Device state is changed with
 * replaces on the rig's device where the module subscribes to the path. Where the restricted main
 * has no template, as for the isEnabled paths, frames are fed straight into the dispatch instead.
 * Each test restores what it changed in finally, since all tests share one device.
 */
using Xunit;

namespace LivePremierTests
{
    [Collection("device")]
    public class MultiviewerTests
    {
        private const string Mvw = "DeviceObject/$monitoring/@items/MVW_1/";
        /// <summary>
        /// Widget items under MVW_1; device item n shows on the module's index n+1, so item 1 feeds
        /// the _FB[2] outputs.
        /// </summary>
        private const string Widget = Mvw + "layout/$widget/@items/";
        private readonly Rig rig;
        public MultiviewerTests(Rig rig) { this.rig = rig; rig.Settle(); }


        /// <summary>
        /// Replaces one leaf under MVW_1 on the device and waits for the named Mvw output to show
        /// value.
        /// </summary>
        private void Change(string leaf, string json, string output, string value)
        {
            rig.DeviceReplace(Mvw + leaf, json);
            rig.WaitFor("Mvw." + output, value);
        }

        [Fact]
        public void StatusComesFromRefreshAndNotifications()
        {
            // These are the state file's values, each allowed up to 30 s.
            foreach (string[] o in new[] { new[] { "AVAILABLE_FB", "1" }, new[] { "ENABLED_FB", "1" }, new[] { "VALIDOUTPUT_FB", "1" }, new[] { "WIDTH_FB", "1920" }, new[] { "HEIGHT_FB", "1080" }, new[] { "LABEL_FB[1]", "Multiviewer 1" } })
                rig.WaitFor("Mvw." + o[0], o[1], 30);
            try
            {
                Change("status/@props/isAvailable", "false", "AVAILABLE_FB", "0");
                Change("status/@props/isValid", "false", "VALIDOUTPUT_FB", "0");
                Change("status/@props/sizeH", "1280", "WIDTH_FB", "1280");
                Change("status/@props/sizeV", "720", "HEIGHT_FB", "720");
                // The label is a JSON string on the device, so the replace carries quotes while
                // the output does not.
                Change("control/@props/label", "\"Wall\"", "LABEL_FB[1]", "Wall");
                // restricted mode subscribes no isEnabled template: the device frame, fed from behind the check
                rig.DeviceReplace(Mvw + "status/@props/isEnabled", "false");
                Dispatch.Feed(Dispatch.Frame(Mvw + "status/@props/isEnabled", "false"));
                rig.WaitFor("Mvw.ENABLED_FB", "0");
                // With the device set back to true before the refresh, only the refresh can bring
                // ENABLED_FB back to 1, which shows it reads isEnabled.
                rig.DeviceReplace(Mvw + "status/@props/isEnabled", "true");
                int mark = rig.FrameCount;
                rig.Host.Execute("pulse Mvw REFRESHINFOS");
                // The trailing quote matches the get of the whole status props.
                Assert.NotNull(rig.FrameAfter(mark, 5, "\"get\"", Mvw + "status/@props\""));
                rig.WaitFor("Mvw.ENABLED_FB", "1");
                Assert.NotNull(rig.FrameAfter(mark, 30, "monitoringBank/$bank/@items/50/status/@props/isValid")); // the refresh ran through
            }
            finally
            {
                Change("status/@props/isAvailable", "true", "AVAILABLE_FB", "1");
                Change("status/@props/isValid", "true", "VALIDOUTPUT_FB", "1");
                Change("status/@props/sizeH", "1920", "WIDTH_FB", "1920");
                Change("status/@props/sizeV", "1080", "HEIGHT_FB", "1080");
                Change("control/@props/label", "\"Multiviewer 1\"", "LABEL_FB[1]", "Multiviewer 1");
                // If the try stopped before its refresh, the device and the feedback are put back
                // here.
                if (rig.Output("Mvw.ENABLED_FB") != "1")
                {
                    rig.DeviceReplace(Mvw + "status/@props/isEnabled", "true");
                    rig.Host.Execute("pulse Mvw REFRESHINFOS");
                }
            }
        }

        [Fact]
        public void PresetsAreListedAndRecalledAndAMissingOneIsRefused()
        {
            // The preset labels come from the monitoring bank read at start.
            rig.WaitFor("Mvw.PRESETAVAILABLE_FB[1]", "1", 30);
            rig.WaitFor("Mvw.PRESETLABEL_FB[1]", "Quad", 30);
            rig.WaitFor("Mvw.PRESETLABEL_FB[2]", "Full", 30);
            int mark = rig.FrameCount;
            rig.Host.Execute("analog Mvw RECALLPRESET_CMD 2");
            // Recalling preset 2 is a replace of the xRequest under load slot 2 for MVW_1.
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", "DeviceObject/monitoringBank/control/load/$slot/@items/2/$output/@items/MVW_1/@props/xRequest"));
            rig.WaitFor("Mvw.LASTPRESETCALLED_FB", "2");
            // A recall made on the device side, slot 1, also moves LASTPRESETCALLED_FB.
            rig.DeviceReplace("DeviceObject/monitoringBank/control/load/$slot/@items/1/$output/@items/MVW_1/@props/xRequest", "true");
            rig.WaitFor("Mvw.LASTPRESETCALLED_FB", "1");
            mark = rig.FrameCount;
            foreach (string n in new[] { "3", "51" })
            {
                // Both 3 and 51 must give the warning, whose text including its trailing space
                // must match, and neither may send an xRequest.
                rig.Host.Execute("analog Mvw RECALLPRESET_CMD " + n);
                rig.WaitFor("Main.MESSAGE", "EvnenixMultiviewer-WARN: Multiviewer preset " + n + " is not available ");
            }
            Assert.Null(rig.FrameAfter(mark, 1.5, "xRequest"));
        }

        [Fact]
        public void WidgetSourceFollowsTheDeviceAndIsSentOnceTheWidgetIsEnabled()
        {
            string[] codes = { "3", "301", "102", "701", "202", "604" }; // IN_3 PROGRAM_S1 STILL_2 TIMER_1 PREVIEW_S2 A4
            // Widget item i on the device is WIDGETSOURCE_FB[i+1], so the loop checks items 0 to
            // 5.
            for (int i = 0; i < codes.Length; i++)
                rig.WaitFor("Mvw.WIDGETSOURCE_FB[" + (i + 1) + "]", codes[i], 30);
            try
            {
                // STILL_5 is reported as 105, following STILL_2 as 102.
                Change("layout/$widget/@items/1/control/@props/source", "\"STILL_5\"", "WIDGETSOURCE_FB[2]", "105");
                int mark = rig.FrameCount;
                rig.Host.Execute("analog Mvw WIDGETSOURCE_CMD[2] 702");
                // Widget 2 is not enabled yet, so the command is refused with a warning.
                rig.WaitFor("Main.MESSAGE", "EvnenixMultiviewer-WARN: Multiviewer widget 2 is not enabled or is not available ");
                Assert.Null(rig.FrameAfter(mark, 1.5, "\"replace\"", Widget + "1/control/@props/source"));
                // isEnabled has no subscribed template, so it is fed into the dispatch directly.
                Dispatch.Feed(Dispatch.Frame(Widget + "1/status/@props/isEnabled", "true"));
                rig.WaitFor("Mvw.WIDGETENABLED_FB[2]", "1");
                rig.Host.Execute("analog Mvw WIDGETSOURCE_CMD[2] 702");
                // The mark is not moved; no source replace was sent before it, so any match here
                // comes from the second command, with 702 sent as TIMER_2.
                Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", Widget + "1/control/@props/source", "\"TIMER_2\""));
                rig.WaitFor("Mvw.WIDGETSOURCE_FB[2]", "702");
            }
            finally
            {
                // Disabling first and then restoring PROGRAM_S1 returns widget 2 to its start
                // state.
                Dispatch.Feed(Dispatch.Frame(Widget + "1/status/@props/isEnabled", "false"));
                Change("layout/$widget/@items/1/control/@props/source", "\"PROGRAM_S1\"", "WIDGETSOURCE_FB[2]", "301");
            }
        }

        [Fact]
        public void WidgetEnableAndGeometryAreRefusedByTheLicenceAndTheirFeedbackIsShown()
        {
            try
            {
                Dispatch.Feed(Dispatch.Frame(Widget + "2/status/@props/isEnabled", "true"));
                rig.WaitFor("Mvw.WIDGETENABLED_FB[3]", "1");
                int mark = rig.FrameCount;
                foreach (string c in new[] { "pulse Mvw ENABLEWIDGET_CMD[3]", "pulse Mvw DISABLEWIDGET_CMD[3]", "pulse Mvw TOGGLEENABLEWIDGET_CMD[3]", "analog Mvw WIDGETTOP_CMD[3] 100", "analog Mvw WIDGETLEFT_CMD[3] 200", "analog Mvw WIDGETWIDTH_CMD[3] 640", "analog Mvw WIDGETHEIGHT_CMD[3] 360" })
                    rig.Host.Execute(c);
                // Enable and geometry commands for widget 3 must send no replace to its control,
                // even while it is enabled.
                Assert.Null(rig.FrameAfter(mark, 1.5, "\"replace\"", Widget + "2/control"));
                foreach (string[] g in new[] { new[] { "posV", "TOP", "100" }, new[] { "posH", "LEFT", "200" }, new[] { "sizeH", "WIDTH", "640" }, new[] { "sizeV", "HEIGHT", "360" } })
                {
                    // Geometry is read from status: posV is TOP, posH is LEFT, sizeH is WIDTH and
                    // sizeV is HEIGHT.
                    Dispatch.Feed(Dispatch.Frame(Widget + "2/status/@props/" + g[0], g[2]));
                    rig.WaitFor("Mvw.WIDGET" + g[1] + "_FB[3]", g[2]);
                }
                Dispatch.Feed(Dispatch.Frame(Widget + "2/status/@props/isEnabled", "false"));
                rig.WaitFor("Mvw.WIDGETENABLED_FB[3]", "0");
                // Once the widget is disabled, its width feedback reads 0 again.
                rig.WaitFor("Mvw.WIDGETWIDTH_FB[3]", "0");
            }
            finally { Dispatch.Feed(Dispatch.Frame(Widget + "2/status/@props/isEnabled", "false")); }
        }
    }
}
