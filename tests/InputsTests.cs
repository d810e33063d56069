/*
 * Checks the inputs module against the device. A refresh must send gets only for available inputs,
 * the feedback outputs must match the device's state file, and device-side replaces of input 2
 * must change them, with the original state restored in finally. It also checks that freeze
 * toggles send replace frames and that an unavailable input is refused with a message. HDCP
 * commands must send nothing, while the HDCP feedback still follows frames fed into the dispatch.
 * Holds and J are shared with ImagesTests through a static import.
 */
using Xunit;

namespace LivePremierTests
{
    [Collection("device")]
    public class InputsTests
    {
        private const string In2 = "DeviceObject/$input/@items/IN_2";
        /// <summary>
        /// Capability is read from the preconfig tree, apart from the input's own status.
        /// </summary>
        private const string Cap2 = "DeviceObject/preconfig/inputs/current/$input/@items/IN_2/status/@props/capability";
        private const string In1Hdcp = "DeviceObject/$input/@items/IN_1/$plug/@items/1/status/signal/@props/isHdcp";
        private readonly Rig rig;
        public InputsTests(Rig rig) { this.rig = rig; rig.Settle(); }

        /// <summary>Waits until each "SIGNAL=value" (separated by ';') of INSTANCE holds; a digital never set holds 0.</summary>
        internal static void Holds(Rig rig, string instance, string pairs)
        {
            // Each piece must contain '='; an empty piece, as a trailing ';' would leave, gives
            // IndexOf -1, and Substring throws.
            foreach (string pair in pairs.Split(';'))
            {
                // Name and value split at the first '=', so "FORMAT_FB[1]=1080p60" gives
                // Inputs.FORMAT_FB[1] and 1080p60.
                string name = instance + "." + pair.Substring(0, pair.IndexOf('=')), value = pair.Substring(pair.IndexOf('=') + 1);
                // A value of "0" on an output not yet set is taken as already held, instead of
                // waiting for a change that never comes.
                if (value != "0" || rig.Output(name) != null) rig.WaitFor(name, value);
            }
        }

        /// <summary>
        /// Turns single-quoted JSON into double-quoted JSON; every apostrophe is replaced, so no
        /// value passed here can contain one.
        /// </summary>
        internal static string J(string json) { return json.Replace('\'', '"'); }

        private void SetIn2(string plug, string control, string status, string capability)
        {
            rig.DeviceReplace(Cap2, capability);
            rig.DeviceReplace(In2 + "/$plug/@items/1/status", J(plug));
            rig.DeviceReplace(In2 + "/control", J(control));
            rig.DeviceReplace(In2 + "/status", J(status));
        }

        [Fact]
        public void StatusFollowsTheDeviceOnRefreshAndNotifications()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Inputs REFRESHINFOS");
            // The trailing quotes restrict the first three matches to the exact plug-status,
            // control and status paths.
            foreach (string path in new[] { "IN_2/$plug/@items/1/status\"", "IN_2/control\"", "IN_2/status\"", "$input/@items/IN_2/status/@props/capability" })
                Assert.NotNull(rig.FrameAfter(mark, 10, "\"get\"", path));
            Assert.Null(rig.FrameAfter(mark, 1, "IN_3/control")); // IN_3 is not available
            Holds(rig, "Inputs", "AVAILABLE_FB[1]=1;SIGNALPRESENCE_FB[1]=1;FORMAT_FB[1]=1080p60;SIGNALWIDTH_FB[1]=1920;SIGNALHEIGHT_FB[1]=1080;HDCP_FB[1]=0;FROZEN_FB[1]=0;USEDINPROGRAM_FB[1]=1;USEDINPREVIEW_FB[1]=0;LABEL_FB[1]=Camera 1;CAPABILITIES_FB[1]=4K;OUTOFCAPABILITIES_FB[1]=0");
            string in2 = "AVAILABLE_FB[2]=1;SIGNALPRESENCE_FB[2]=1;FORMAT_FB[2]=720p50;SIGNALWIDTH_FB[2]=1280;SIGNALHEIGHT_FB[2]=720;HDCP_FB[2]=1;FROZEN_FB[2]=1;USEDINPROGRAM_FB[2]=0;USEDINPREVIEW_FB[2]=1;LABEL_FB[2]=Laptop;CAPABILITIES_FB[2]=HD;OUTOFCAPABILITIES_FB[2]=1";
            Holds(rig, "Inputs", in2);
            try
            {
                // isHdcp 'INACTIVE' is expected as HDCP_FB 0 and isValid false as
                // SIGNALPRESENCE_FB 0; the restore in finally uses 'HDCP_1X' for 1.
                SetIn2("{'@props':{'isAvailable':false},'signal':{'@props':{'isValid':false,'outOfCapability':false,'formatName':'2160p30','formatWidth':3840,'formatHeight':2160,'isHdcp':'INACTIVE'}}}",
                    "{'@props':{'freeze':false,'label':'Stage'}}", "{'@props':{'isOnProgram':true,'isOnPreview':false}}", "\"4K\"");
                Holds(rig, "Inputs", "AVAILABLE_FB[2]=0;SIGNALPRESENCE_FB[2]=0;FORMAT_FB[2]=2160p30;SIGNALWIDTH_FB[2]=3840;SIGNALHEIGHT_FB[2]=2160;HDCP_FB[2]=0;FROZEN_FB[2]=0;USEDINPROGRAM_FB[2]=1;USEDINPREVIEW_FB[2]=0;LABEL_FB[2]=Stage;CAPABILITIES_FB[2]=4K;OUTOFCAPABILITIES_FB[2]=0");
            }
            finally
            {
                SetIn2("{'@props':{'isAvailable':true},'signal':{'@props':{'isValid':true,'outOfCapability':true,'formatName':'720p50','formatWidth':1280,'formatHeight':720,'isHdcp':'HDCP_1X'}}}",
                    "{'@props':{'freeze':true,'label':'Laptop'}}", "{'@props':{'isOnProgram':false,'isOnPreview':true}}", "\"HD\"");
            }
            Holds(rig, "Inputs", in2);
        }

        [Fact]
        public void FreezeToggleFreezesTheInputAndFrozenFollowsTheDevice()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Inputs FREEZETOGGLE_CMD[1]");
            // The first toggle from the unfrozen state must send true and the second false; both
            // searches start at the same mark and differ by value.
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", "IN_1/control/@props/freeze\", \"value\":true"));
            rig.WaitFor("Inputs.FROZEN_FB[1]", "1");
            rig.Host.Execute("pulse Inputs FREEZETOGGLE_CMD[1]");
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", "IN_1/control/@props/freeze\", \"value\":false"));
            rig.WaitFor("Inputs.FROZEN_FB[1]", "0");

            mark = rig.FrameCount;
            rig.Host.Execute("pulse Inputs FREEZETOGGLE_CMD[3]");
            // The message text, including its spacing, must match exactly.
            rig.WaitFor("Main.MESSAGE", "EvnenixInputs-ERROR: This input is not available: Input  3");
            // Input 3 is unavailable, so no frame may touch its control path.
            Assert.Null(rig.FrameAfter(mark, 1.5, "IN_3/control"));
        }

        [Fact]
        public void HdcpToggleAndDefaultStopAtTheLicenceCheckAndHdcpFollowsTheDevice()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Inputs HDCPTOGGLE_CMD[1]");
            rig.Host.Execute("pulse Inputs HDCPDEFAULT_CMD[1]");
            // Neither command may send an enableHdcp frame within 1.5 s.
            Assert.Null(rig.FrameAfter(mark, 1.5, "enableHdcp"));

            // The HDCP feedback is driven by frames fed straight into the dispatch, not by a
            // device-side replace.
            Dispatch.Feed(Dispatch.Frame(In1Hdcp, "\"HDCP_1X\""));
            rig.WaitFor("Inputs.HDCP_FB[1]", "1");
            Dispatch.Feed(Dispatch.Frame(In1Hdcp, "\"INACTIVE\""));
            rig.WaitFor("Inputs.HDCP_FB[1]", "0");
        }
    }
}
