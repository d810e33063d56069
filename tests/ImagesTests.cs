/*
 * Checks that the still and image-library modules mirror device state. A refresh must send get
 * frames for available items only, the feedback outputs must match the device's state file, and
 * device-side replaces must change them. Each status test changes item 2 inside try, restores the
 * original values in finally, and asserts the original feedback again afterwards, so later tests
 * see the same device. The last test checks that assigning a library image to a still sends the
 * still's source.
 */
using Xunit;
using static LivePremierTests.InputsTests;

namespace LivePremierTests
{
    [Collection("device")]
    public class ImagesTests
    {
        /// <summary>
        /// Device path of still 2, whose feedback appears on the Images _FB[2] outputs.
        /// </summary>
        private const string Still2 = "DeviceObject/$still/@items/2";
        /// <summary>
        /// Props of library bank item 2; a replace of this whole object feeds the Library _FB[2]
        /// outputs.
        /// </summary>
        private const string Bank2 = "DeviceObject/$still/library/$bank/@items/2/status/@props";
        private readonly Rig rig;
        public ImagesTests(Rig rig) { this.rig = rig; rig.Settle(); }

        /// <summary>
        /// Sends the capability, the label and the status object in that order; status is written
        /// with single quotes and converted by J.
        /// </summary>
        private void SetStill2(string status, string label, string capability)
        {
            // the capability first: a new image size makes the module read it again
            rig.DeviceReplace("DeviceObject/preconfig/stills/current/$still/@items/2/status/@props/capability", capability);
            rig.DeviceReplace(Still2 + "/control/@props/label", label);
            rig.DeviceReplace(Still2 + "/status", J(status));
        }

        [Fact]
        public void StillStatusFollowsTheDeviceOnRefreshAndNotifications()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Images REFRESHINFOS");
            // The trailing quote in the status path matches only the get of the whole status, not
            // the longer paths under it.
            foreach (string path in new[] { "$still/@items/2/status\"", "$still/@items/2/status/@props/capability", "$still/@items/2/control/@props/label" })
                Assert.NotNull(rig.FrameAfter(mark, 10, "\"get\"", path));
            Assert.Null(rig.FrameAfter(mark, 1, "$still/@items/3/control/@props/label")); // still 3 is not available
            // FORMAT_FB is width and height joined by "x", so 1920 and 1080 give 1920x1080.
            Holds(rig, "Images", "AVAILABLE_FB[1]=1;VALID_FB[1]=1;USEDINPROGRAM_FB[1]=1;USEDINPREVIEW_FB[1]=0;OUTOFCAPABILITIES_FB[1]=0;IMAGEWIDTH_FB[1]=1920;IMAGEHEIGHT_FB[1]=1080;FORMAT_FB[1]=1920x1080;CAPABILITIES_FB[1]=4K;LABEL_FB[1]=Logo");
            string still2 = "AVAILABLE_FB[2]=1;VALID_FB[2]=1;USEDINPROGRAM_FB[2]=0;USEDINPREVIEW_FB[2]=1;OUTOFCAPABILITIES_FB[2]=1;IMAGEWIDTH_FB[2]=1280;IMAGEHEIGHT_FB[2]=720;FORMAT_FB[2]=1280x720;CAPABILITIES_FB[2]=HD;LABEL_FB[2]=Backdrop";
            Holds(rig, "Images", still2);
            try
            {
                // Every flag is flipped and the size changed, so each output in the following
                // check must move from its original value.
                SetStill2("{'@props':{'isOnProgram':true,'isOnPreview':false,'outOfCapability':false,'imageWidth':3840,'imageHeight':2160,'isAvailable':false,'isValid':false}}", "\"Slide\"", "\"4K\"");
                Holds(rig, "Images", "AVAILABLE_FB[2]=0;VALID_FB[2]=0;USEDINPROGRAM_FB[2]=1;USEDINPREVIEW_FB[2]=0;OUTOFCAPABILITIES_FB[2]=0;IMAGEWIDTH_FB[2]=3840;IMAGEHEIGHT_FB[2]=2160;FORMAT_FB[2]=3840x2160;CAPABILITIES_FB[2]=4K;LABEL_FB[2]=Slide");
            }
            finally
            {
                SetStill2("{'@props':{'isAvailable':true,'isValid':true,'isOnProgram':false,'isOnPreview':true,'outOfCapability':true,'imageWidth':1280,'imageHeight':720}}", "\"Backdrop\"", "\"HD\"");
            }
            // Asserting again after finally shows the restored values reached the feedback before
            // the next test.
            Holds(rig, "Images", still2);
        }

        [Fact]
        public void LibraryStatusFollowsTheDeviceOnRefreshAndNotifications()
        {
            int mark = rig.FrameCount;
            rig.Host.Execute("pulse Library REFRESHINFOS");
            // The closing quote limits the match to the get of the props object itself.
            Assert.NotNull(rig.FrameAfter(mark, 10, "\"get\"", Bank2 + "\""));
            Holds(rig, "Library", "VALID_FB[1]=1;USED_FB[1]=1;FILENAME_FB[1]=logo.png;CAPABILITIES_FB[1]=4K;FORMAT_FB[1]=1920x1080");
            string image2 = "VALID_FB[2]=1;USED_FB[2]=0;FILENAME_FB[2]=backdrop.jpg;CAPABILITIES_FB[2]=HD;FORMAT_FB[2]=1280x720";
            Holds(rig, "Library", image2);
            try
            {
                // The replace carries the whole props object, so all five outputs of item 2 change
                // together.
                rig.DeviceReplace(Bank2, J("{'width':3840,'height':2160,'isUsed':true,'fileName':'slide.png','capability':'4K','isValid':false}"));
                Holds(rig, "Library", "VALID_FB[2]=0;USED_FB[2]=1;FILENAME_FB[2]=slide.png;CAPABILITIES_FB[2]=4K;FORMAT_FB[2]=3840x2160");
            }
            finally
            {
                rig.DeviceReplace(Bank2, J("{'isValid':true,'width':1280,'height':720,'isUsed':false,'fileName':'backdrop.jpg','capability':'HD'}"));
            }
            Holds(rig, "Library", image2);
        }

        [Fact]
        public void AssigningAnImageToAStillSendsItsSourceAndTheFeedbackFollows()
        {
            int mark = rig.FrameCount;
            // The analog value 2 becomes the numeric source of still 1 in the replace frame.
            rig.Host.Execute("analog Library IMAGEAFFECTATION_CMD[1] 2");
            Assert.NotNull(rig.FrameAfter(mark, 5, "\"replace\"", "DeviceObject/$still/@items/1/control/@props/source\",\"value\":2}"));
            rig.WaitFor("Library.IMAGEAFFECTATION_FB[1]", "2");
            // Setting it back to 1 is checked only through the feedback, not through a frame.
            rig.Host.Execute("analog Library IMAGEAFFECTATION_CMD[1] 1");
            rig.WaitFor("Library.IMAGEAFFECTATION_FB[1]", "1");
        }
    }
}
