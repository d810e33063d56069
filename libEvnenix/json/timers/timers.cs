/*
 * Json.NET model for a timer's settings and its start, pause and stop flags, plus
 * TimerControlValue, which fills the model from a JSON string and returns 1 or 0. Each flag has a
 * ushort twin prefixed ui, written by the flag's setter, so numeric readers see the same state.
 */
using System;
using Newtonsoft.Json;
using Crestron.SimplSharp;



namespace libEvnenix.json.timers
{
    public class TimerControl
        {
            public int countdownDuration
            {
                get;
                set;
            }

            public string currentTimeMode
            {
                get;
                set;
            }

            public string label
            {
                get;
                set;
            }

            public int timeOffset
            {
                get;
                set;
            }

            public string type
            {
                get;
                set;
            }

            public string unitMode
            {
                get;
                set;
            }

            public ushort uixPause
            {
                get;
                set;
            }

            /// <summary>
            /// Non-public, so Json.NET ignores it by default; the xPause key sets it through the
            /// public property below.
            /// </summary>
            protected bool _xPause
            {
                get;
                set;
            }

            public bool xPause
            {
                get
                {
                    return _xPause;
                }
                set
                {
                    _xPause = value;
                    // Maps true to 1 and false to 0; nothing else in this class changes uixPause.
                    uixPause = (ushort)(value == true ? 1 : 0);

                }
            }

            public ushort uixStart
            {
                get;
                set;
            }

            protected bool _xStart
            {
                get;
                set;
            }

            /// <summary>
            /// xStart and xStop repeat the xPause pattern, each with its own ui twin.
            /// </summary>
            public bool xStart
            {
                get
                {
                    return _xStart;
                }
                set
                {
                    _xStart = value;
                    uixStart = (ushort)(value == true ? 1 : 0);
                }
            }

            public ushort uixStop
            {
                get;
                set;
            }

            protected bool _xStop
            {
                get;
                set;
            }

            public bool xStop
            {
                get
                {
                    return _xStop;
                }
                set
                {
                    _xStop = value;
                    uixStop = (ushort)(value == true ? 1 : 0);
                }
            }

        }

        public class TimerControlValue
        {
            /// <summary>
            /// Public field that callers read after a call returns 1; it is null after a null
            /// result and unchanged after a throw.
            /// </summary>
            public TimerControl value;


            /// <summary>
            /// Returns 1 when deserialization yields an object, and 0 after logging an exception or
            /// when the result is null.
            /// </summary>
            public ushort deserialize(string toParse)
            {
                try
                {
                    value = JsonConvert.DeserializeObject<TimerControl>(toParse);
                    if (value != null)
                        return 1;

                }
                catch (Exception e)
                {
                    TdLogger.err("Cannot deserialize TimerControlValue. toParse= " + toParse);
                    TdLogger.err("Deserialize Exception is: " + e.Message);
                }
                
                return 0;
                
            }
        }
}
