/*
 * Exercises the library's parsing and dispatch rules directly. The tests cover how a path template
 * yields its placeholder segments and value, and how a byte stream is cut into frames and routed
 * to the first matching register. They also cover when the ready callback fires and which
 * templates the restricted main subscribes to. Frames are parsed either by a lone Parser or pushed
 * through Dispatch into registered callbacks. The last test reads the subscription frames the rig
 * recorded at start.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using libEvnenix;
using libEvnenix.parser;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LivePremierTests
{
    /// <summary>The rules libEvnenix's dispatch rests on.</summary>
    [Collection("device")]
    public class LibEvnenixTests
    {
        private readonly Rig rig;
        public LibEvnenixTests(Rig rig) { this.rig = rig; rig.Settle(); }

        /// <summary>
        /// Returns the response the parser handed to its callback; the assertion first requires the
        /// frame to match the template, otherwise got would stay at its default.
        /// </summary>
        private static ResponseStruct Parse(string template, string frame)
        {
            ResponseStruct got = default(ResponseStruct);
            var parser = new Parser(template);
            parser.addNewCallback(r => got = r);
            Assert.True(parser.retrieveDataResp(frame));
            return got;
        }

        [Fact]
        public void ATemplateGivesItsSegmentsAndTheValueWithoutAtAndDollar()
        {
            ResponseStruct r = Parse("\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/mute\"",
                "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/OUTPUT_2/$channel/@items/7/control/@props/mute\",\"value\":true}");
            // Each _?_VAL_!_ placeholder yields one entry of dataElts, in path order.
            Assert.Equal(new[] { "OUTPUT_2", "7" }, r.dataElts);
            Assert.Equal("true", r.value);
            r = Parse("\"DeviceObject/$input/@items/_?_VAL_!_/status\"",
                "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_3/status\",\"value\":{\"@props\":{\"$x\":1}}}");
            // Inside an object value the leading @ and $ of keys are dropped: @props becomes props
            // and $x becomes x.
            Assert.Equal("{\"props\":{\"x\":1}}", r.value);
            // A get frame carries no value, and the value comes back as an empty string.
            Assert.Equal("", Parse("\"DeviceObject/$input/@items/_?_VAL_!_/status\"", "{\"op\":\"get\",\"path\":\"DeviceObject/$input/@items/IN_3/status\"}").value);
            // A path that does not fit the template makes retrieveDataResp return false.
            Assert.False(new Parser("\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/freeze\"")
                .retrieveDataResp("{\"op\":\"replace\",\"path\":\"DeviceObject/$still/@items/1/control/@props/label\",\"value\":\"x\"}"));
        }

        [Fact]
        public void FramesSplitOnCharFourAcrossReadsAndTheFirstMatchingParserWins()
        {
            var got = new List<string>();
            var specific = new CallbackRegister { name = "TestSpecific" };
            // Registers are added specific first; the expected result shows that a frame goes to
            // the first register whose template matches it.
            specific.addParserTemplate("\"TestObject/_?_VAL_!_/@props/x\"");
            specific.parserFn = r => got.Add("specific " + r.dataElts[0] + "=" + r.value);
            var general = new CallbackRegister { name = "TestGeneral" };
            general.addParserTemplate("\"TestObject/_?_VAL_!_/@props\"");
            general.parserFn = r => got.Add("general " + r.dataElts[0]);
            EvnenixInterface.addFunctionRegister(specific);
            EvnenixInterface.addFunctionRegister(general);

            Dispatch.Quietly(() =>
            {
                Dispatch.Receive("\u0004"); // an empty frame first
                Dispatch.Receive("{\"op\":\"replace\",\"path\":\"TestObject/1/@props/x\",\"val");
                Assert.Empty(got);
                // One read can close a pending frame, carry a whole one and open another; frame 3
                // is completed by the next read.
                Dispatch.Receive("ue\":5}\u0004{\"op\":\"replace\",\"path\":\"TestObject/2/@props\",\"value\":{}}\u0004{\"op\":\"replace\",\"path\":\"TestObject/3/@pr");
                Dispatch.Receive("ops/x\",\"value\":6}\u0004");
            });
            // The empty frame produced no entry, so exactly three callbacks ran, in arrival order.
            Assert.Equal(new[] { "specific 1=5", "general 2", "specific 3=6" }, got);
        }

        [Fact]
        public void OnReadyComesWhenEverySubscriptionIsAcknowledged()
        {
            // The pending-subscription counter is private, so it is set through reflection to
            // stand for two outstanding subscriptions.
            FieldInfo count = typeof(EvnenixInterface).GetField("nbSubscriptionToProcess", BindingFlags.NonPublic | BindingFlags.Static);
            EvnenixInterface.ReadyFct main = EvnenixInterface.onReady;
            int ready = 0;
            // The real onReady is saved and swapped for a counter, then put back in finally so the
            // main module's handler survives.
            EvnenixInterface.onReady = () => ready++;
            try
            {
                count.SetValue(null, 2);
                Dispatch.Feed("{\"op\":\"replace\",\"path\":\"Subscriptions/add\",\"value\":true}");
                Assert.Equal(0, ready);
                Dispatch.Feed("{\"op\":\"replace\",\"path\":\"Subscriptions/add\",\"value\":true}");
                // Only the second acknowledgement fires onReady, and only once.
                Assert.Equal(1, ready);
            }
            finally { EvnenixInterface.onReady = main; }
        }

        [Fact]
        public void TheRestrictedMainSubscribesNoLayerWidgetOrEnableTemplateAndNoUnregisteredOne()
        {
            // Every recorded subscription frame carries an array of templates in value; all of
            // them are flattened into one list.
            List<string> templates = rig.Frames("Subscriptions/add").SelectMany(f => JObject.Parse(f)["value"].Select(t => (string)t)).ToList();
            Assert.Contains(templates, t => t.Contains("$input/@items/*/control/@props/freeze"));
            Assert.Contains(templates, t => t.Contains("$layer") && t.Contains("source"));
            Assert.DoesNotContain(templates, t => t.EndsWith("@props/isEnabled") || t.Contains("status/@props/down"));
            // Layer templates are allowed only for source, label, capability and status up.
            Assert.DoesNotContain(templates, t => t.Contains("$layer") && !t.Contains("source") && !t.Contains("control/@props/label")
                && !t.Contains("@props/capability") && !t.Contains("status/@props/up"));
            Assert.DoesNotContain(templates, t => t.Contains("$widget") && !t.Contains("source"));
            // The whole-status input template must not be among them.
            Assert.DoesNotContain("DeviceObject/$input/@items/*/status", templates);
        }
    }
}
