using System.Threading;
using Xunit;

namespace LivePremierTests
{
    // The two selection modules need no device; the program loads them as AudioSelect and SourceSelect.
    [Collection("device")]
    public class SelectionTests
    {
        private readonly Rig rig;
        /// <summary>
        /// Settle lets device traffic from earlier tests end, even though these modules send none.
        /// </summary>
        public SelectionTests(Rig rig) { this.rig = rig; rig.Settle(); }

        /// <summary>Picks with PICK, then routes with ROUTE until FB shows VALUE (each input event runs on a thread of its own).</summary>
        private void Route(string module, string pick, string route, string fb, string value)
        {
            rig.Host.Execute("pulse " + module + " " + pick);
            // A route pulse can run before the pick's thread has stored the pick. The route is
            // retried up to 10 times, waiting up to 1 s after each.
            for (int i = 0; i < 10 && rig.Output(module + "." + fb) != value; i++)
            {
                rig.Host.Execute("pulse " + module + " " + route);
                SpinWait.SpinUntil(() => rig.Output(module + "." + fb) == value, 1000);
            }
            Assert.Equal(value, rig.Output(module + "." + fb));
        }

        /// <summary>Sets the analog REALFB to CODE and waits for NAME on the string output NAMEOUT.</summary>
        private void Name(string module, string realFb, int code, string nameOut, string name)
        {
            rig.Host.Execute("analog " + module + " " + realFb + " " + code);
            rig.WaitFor(module + "." + nameOut, name);
        }

        [Fact]
        public void AudioSelectionPicksAndRoutesAndShowsTheNames()
        {
            // Names are set first so the NAME outputs have text to show.
            rig.Host.Execute("serial AudioSelect INPUTNAME[16] Mic 16");
            rig.Host.Execute("serial AudioSelect DANTEINNAME[8] Dante 8");
            Route("AudioSelect", "AUDIOIN_CMD[16]", "AUDIOOUT_CMD[1]", "AUDIOOUT_FB[1]", "16");
            // Dante input 8 reads back as 200 on either kind of output.
            Route("AudioSelect", "DANTEIN_CMD[8]", "DANTEOUT_CMD[8]", "DANTEOUT_FB[8]", "200");
            Route("AudioSelect", "DANTEIN_CMD[8]", "AUDIOOUT_CMD[1]", "AUDIOOUT_FB[1]", "200");
            Route("AudioSelect", "NOSOURCE_CMD", "DANTEOUT_CMD[8]", "DANTEOUT_FB[8]", "0");
            Name("AudioSelect", "AUDIOOUT_REAL_FB[1]", 16, "AUDIOOUT_NAME[1]", "Mic 16");
            Name("AudioSelect", "AUDIOOUT_REAL_FB[1]", 200, "AUDIOOUT_NAME[1]", "Dante 8");
            Name("AudioSelect", "DANTEOUT_REAL_FB[8]", 200, "DANTEOUT_NAME[8]", "Dante 8");
            Name("AudioSelect", "DANTEOUT_REAL_FB[8]", 16, "DANTEOUT_NAME[8]", "Mic 16");
            // Code 0 gives an empty name.
            Name("AudioSelect", "DANTEOUT_REAL_FB[8]", 0, "DANTEOUT_NAME[8]", "");
        }

        [Fact]
        public void SourceSelectionPicksAndRoutesEverySourceToEveryDestinationAndShowsItsName()
        {
            // Names are set at the highest index of each kind, so the last index of every array is
            // exercised.
            foreach (string name in new[] { "INPUTNAME[24] Cam 24", "IMAGENAME[48] Logo", "SCREENNAME[1] S1", "SCREENNAME[24] S24", "AUXNAME[1] Aux", "TIMERNAME[3] Clock" })
                rig.Host.Execute("serial SourceSelect " + name);
            // destination (its CMD/FB, REALFB and NAME signals), each at its last index
            var destinations = new[] { ("SCREEN1_LAYERSRC_{0}[10]", "SCREEN1_LAYERSRC_REALFB[10]", "LAYER_SCREEN1_NAME[10]"),
                ("SCREEN2_LAYERSRC_{0}[10]", "SCREEN2_LAYERSRC_REALFB[10]", "LAYER_SCREEN2_NAME[10]"),
                ("AUX1_LAYERSRC_{0}[2]", "AUX1_LAYERSRC_REALFB[2]", "LAYER_AUX1_NAME[2]"),
                ("MVW_WIDGETSRC_{0}[64]", "MVW_WIDGET_REALFB[64]", "MVW_WIDGET_NAME[64]") };
            // Sources are picked at index n and read back as codes. Image 48 is 148, screen
            // preview 1 is 201, screen program 24 is 324, aux 1 is 601, and timer 3 is 703.
            var sources = new[] { ("INPUT_CMD[24]", 24, "Cam 24"), ("IMAGES_CMD[48]", 148, "Logo"), ("SCREEN_PRV_CMD[1]", 201, "Prv-S1"),
                ("SCREEN_PRG_CMD[24]", 324, "Prg-S24"), ("COLOR_CMD", 400, "Color"), ("AUX_CMD[1]", 601, "Aux"), ("TIMER_CMD[3]", 703, "Clock"), ("NOSOURCE_CMD", 0, "") };
            foreach (var (route, realFb, nameOut) in destinations)
                foreach (var (pick, code, name) in sources)
                {
                    // {0} is filled with CMD or FB to make the destination's command and feedback
                    // signals.
                    Route("SourceSelect", pick, string.Format(route, "CMD"), string.Format(route, "FB"), code.ToString());
                    if (code != 601 || route.StartsWith("MVW")) // only the widget names an aux (layers show 400 and up as "Color")
                        Name("SourceSelect", realFb, code, nameOut, name);
                }
        }
    }
}
