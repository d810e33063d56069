/*
 * Bridges four device timers to SIMPL+ signals by turning control-system inputs into JSON
 * "replace" operations and turning the device's replies back into feedback outputs. Push and
 * analog-change handlers build one JSON operation per event for the timer whose array element
 * fired, and send it through SENDTODEVICE. FunctionMain registers path templates with the
 * interface library, each paired with a public callback that reads the timer number from the reply
 * and writes the matching label, mode, countdown or state output. Refreshing, whether from the
 * REFRESHINFOS push or from the library's retrieve-info hook, issues two GET requests per timer.
 * LogosSplusInitialize must create the signal arrays and attach the handlers before FunctionMain
 * registers anything.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_TIMERS_V2_0
{
    public class UserModuleClass_LIVEPREMIER_TIMERS_V2_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Slot numbers of the first signal in each input or output group. Every array group spans
        /// four consecutive slots, so each constant is the previous one plus 4: START uses 1–4,
        /// PAUSE 5–8, STOP 9–12, and so on. Resizing a group means shifting every constant after it
        /// in the same list.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint STARTTIMER_CMD__DigitalInput__ = 1;
        const uint PAUSETIMER_CMD__DigitalInput__ = 5;
        const uint STOPTIMER_CMD__DigitalInput__ = 9;
        const uint ENABLE_BOLDSTYLE_CMD__DigitalInput__ = 13;
        const uint ENABLE_SHADOW_CMD__DigitalInput__ = 17;
        /// <summary>
        /// Analog and serial inputs share one numbering, so the string inputs TEXTHEXA_COLOR_CMD
        /// and SHADOW_COLOR_CMD start at 12 and 16, after the three analog groups at 0, 4 and 8.
        /// </summary>
        const uint TIMER_MODE_CMD__AnalogSerialInput__ = 0;
        const uint TIMER_COUNTDOWN_SECONDS_CMD__AnalogSerialInput__ = 4;
        const uint POLICE_SIZE_CMD__AnalogSerialInput__ = 8;
        const uint TEXTHEXA_COLOR_CMD__AnalogSerialInput__ = 12;
        const uint SHADOW_COLOR_CMD__AnalogSerialInput__ = 16;
        /// <summary>
        /// BUSY takes digital output 0, and the four state groups follow it at 1, 5, 9 and 13. On
        /// the analog/serial output side, the two analog feedback groups use 0 and 4, the labels
        /// 8–11, and the single error text slot 12.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint TIMER_IS_IDDLE_FB__DigitalOutput__ = 1;
        const uint TIMER_IS_RUNNING_FB__DigitalOutput__ = 5;
        const uint TIMER_IS_PAUSED_FB__DigitalOutput__ = 9;
        const uint TIMER_IS_ELAPSED_FB__DigitalOutput__ = 13;
        const uint TIMER_COUNTDOWN_SECONDS_FB__AnalogSerialOutput__ = 0;
        const uint TIMER_MODE_FB__AnalogSerialOutput__ = 4;
        const uint TIMER_LABEL_TXT__AnalogSerialOutput__ = 8;
        const uint ERROR_TXT__AnalogSerialOutput__ = 12;
        /// <summary>
        /// The InOutArray fields are indexed from 1 to their size, so the timer number parsed from
        /// a device reply, or taken from the array element that fired, can index them directly.
        /// </summary>
        private DigitalInput REFRESHINFOS;
        private InOutArray<DigitalInput> STARTTIMER_CMD;
        private InOutArray<DigitalInput> PAUSETIMER_CMD;
        private InOutArray<DigitalInput> STOPTIMER_CMD;
        private InOutArray<DigitalInput> ENABLE_BOLDSTYLE_CMD;
        private InOutArray<DigitalInput> ENABLE_SHADOW_CMD;
        private InOutArray<AnalogInput> TIMER_MODE_CMD;
        private InOutArray<AnalogInput> TIMER_COUNTDOWN_SECONDS_CMD;
        private InOutArray<AnalogInput> POLICE_SIZE_CMD;
        private InOutArray<StringInput> TEXTHEXA_COLOR_CMD;
        private InOutArray<StringInput> SHADOW_COLOR_CMD;
        private DigitalOutput BUSY;
        private InOutArray<DigitalOutput> TIMER_IS_IDDLE_FB;
        private InOutArray<DigitalOutput> TIMER_IS_RUNNING_FB;
        private InOutArray<DigitalOutput> TIMER_IS_PAUSED_FB;
        private InOutArray<DigitalOutput> TIMER_IS_ELAPSED_FB;
        private InOutArray<AnalogOutput> TIMER_COUNTDOWN_SECONDS_FB;
        private InOutArray<AnalogOutput> TIMER_MODE_FB;
        private InOutArray<StringOutput> TIMER_LABEL_TXT;
        private InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Holds the module's empty non-volatile structure; LogosSplusInitialize populates it and
        /// hands it to the base class as NVRAM.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// Formats "prefix: MSG1 MSG2" into a 256-character ASCII buffer and writes it only to the
        /// trace output, with a CRLF appended.
        /// </summary>
        private void LOG( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
            { 
            CrestronString DEBUGSTR;
            DEBUGSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 112;
            MakeString ( DEBUGSTR , "{0}: {1} {2}", "EvnenixTimers" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 113;
            Trace( "{0}\r\n", DEBUGSTR) ; 
            }
            
        /// <summary>
        /// Uses the same format as LOG with a "-WARN" tag. The text also goes to the interface
        /// library's displayMessage before being traced, so it appears in both places.
        /// </summary>
        private void WARN( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
            { 
            CrestronString DEBUGSTR;
            DEBUGSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 118;
            MakeString ( DEBUGSTR , "{0}-WARN: {1} {2}", "EvnenixTimers" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 119;
            libEvnenix . EvnenixInterface . displayMessage ( ((string)DEBUGSTR) ) ; 
            __context__.SourceCodeLine = 120;
            Trace( "{0}\r\n", DEBUGSTR) ; 
            }
            
        /// <summary>
        /// Same as WARN but tagged "-ERROR"; the message reaches both displayMessage and the trace
        /// output.
        /// </summary>
        private void ERR( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
            { 
            CrestronString DEBUGSTR;
            DEBUGSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 125;
            MakeString ( DEBUGSTR , "{0}-ERROR: {1} {2}", "EvnenixTimers" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 126;
            libEvnenix . EvnenixInterface . displayMessage ( ((string)DEBUGSTR) ) ; 
            __context__.SourceCodeLine = 127;
            Trace( "{0}\r\n", DEBUGSTR) ; 
            }
            
        /// <summary>
        /// Single exit point for everything sent to the device: passes the text to the library's
        /// send call, then waits before returning.
        /// </summary>
        private void SENDTODEVICE( SplusExecutionContext __context__, CrestronString TOSEND )
            { 
            libEvnenix . EvnenixInterface . send ( ((string)TOSEND) ) ; 
            __context__.SourceCodeLine = 134;
            // SIMPL+ Delay counts in hundredths of a second, so each send is followed by a 10 ms
            // pause. This spaces back-to-back sends, such as the eight requests in REFRESHINFOSFN.
            Functions.Delay (  (int) ( 1 ) ) ; 
            }
            
        /// <summary>
        /// Maps the device's timer type text to the numeric mode code used on TIMER_MODE_FB:
        /// CURRENTTIME→1, COUNTDOWN→2, STOPWATCH→3. The TIMER_MODE_CMD handler uses the same codes
        /// in reverse, so a mode sent out and the same mode read back give the same number.
        /// </summary>
        private ushort GETTYPEVALUEFROMSTRING( SplusExecutionContext __context__, CrestronString TMPSTR )
            { 
            __context__.SourceCodeLine = 140;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "CURRENTTIME" ))  ) ) 
                { 
                __context__.SourceCodeLine = 142;
                return (ushort)( 1) ; 
                } 
            
            __context__.SourceCodeLine = 144;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "STOPWATCH" ))  ) ) 
                { 
                __context__.SourceCodeLine = 146;
                return (ushort)( 3) ; 
                } 
            
            __context__.SourceCodeLine = 148;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "COUNTDOWN" ))  ) ) 
                { 
                __context__.SourceCodeLine = 150;
                return (ushort)( 2) ; 
                } 
            
            __context__.SourceCodeLine = 153;
            // Any other text, including an empty string, yields 0, which matches no command code.
            return (ushort)( 0) ; 
            
            }
            
        /// <summary>
        /// Handles a reply carrying a timer's whole control property object. It is reached through
        /// the template registered without its own path entry, which REFRESHINFOSFN queries for
        /// each timer. On a successful parse it updates three outputs at once: label, mode and
        /// countdown.
        /// </summary>
        public void TIMERCONTROLSTATECALLBACK ( libEvnenix.ResponseStruct  RESP )
            { 
            ushort TMPTIMERINDEX = 0;
            CrestronString TMPSTR;
            libEvnenix.json.timers.TimerControlValue TMPTIMERCONTROL;
            TMPSTR  = new CrestronString ( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            TMPTIMERCONTROL  = new libEvnenix.json.timers.TimerControlValue();
            try
            {
                // Called from a library thread rather than a signal event, so the delegate form of
                // the thread start code is used. There is no catch block, so an exception raised
                // here propagates to the library caller after ObjectFinallyHandler runs.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 162;
                // Values shorter than 70 characters are dropped before any parsing, and no output
                // changes.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP.value ) < 70 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 163;
                    return ; 
                    }
                
                __context__.SourceCodeLine = 165;
                TMPTIMERINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 166;
                // deserialize reports success as true; if parsing fails, none of the three outputs
                // is touched.
                if ( Functions.TestForTrue  ( ( TMPTIMERCONTROL.deserialize( ((string)RESP.value) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 168;
                    TMPTIMERINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    __context__.SourceCodeLine = 169;
                    // The timer number from the first data element indexes the outputs directly.
                    // For example, an element giving 3 writes TIMER_LABEL_TXT[3].
                    TIMER_LABEL_TXT [ TMPTIMERINDEX]  .UpdateValue ( libEvnenix . EvnenixInterface . extractValueString ( ((string)TMPTIMERCONTROL.value.label) )  ) ; 
                    __context__.SourceCodeLine = 170;
                    // The type text goes through GETTYPEVALUEFROMSTRING, so an unrecognised type
                    // sets this timer's mode feedback to 0.
                    TIMER_MODE_FB [ TMPTIMERINDEX] . Value = (ushort) ( GETTYPEVALUEFROMSTRING( __context__ , TMPTIMERCONTROL.value.type ) ) ; 
                    __context__.SourceCodeLine = 171;
                    // The analog output is 16 bits wide, so only the low word of the duration is
                    // kept. For example, 70000 becomes 70000 − 65536 = 4464.
                    TIMER_COUNTDOWN_SECONDS_FB [ TMPTIMERINDEX] . Value = (ushort) ( Functions.LowWord( (uint)TMPTIMERCONTROL.value.countdownDuration ) ) ; 
                    } 
                
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles a reply for a single label property: the value is unwrapped with
        /// extractValueString and written to the label output of the timer named in the first data
        /// element.
        /// </summary>
        public void TIMERLABELCALLBACK ( libEvnenix.ResponseStruct  RESP )
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 178;
                TIMER_LABEL_TXT [ Functions.Atoi( RESP.dataElts[ 0 ] )]  .UpdateValue ( libEvnenix . EvnenixInterface . extractValueString ( ((string)RESP.value) )  ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles a reply for the type property alone. The unwrapped text is held in a
        /// 32-character buffer and then mapped to the mode code, with 0 for anything unrecognised.
        /// </summary>
        public void TIMERTYPECHANGEDCALLBACK ( libEvnenix.ResponseStruct  RESP )
            { 
            CrestronString TMPSTR;
            TMPSTR  = new CrestronString ( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 183;
                TMPSTR  . UpdateValue ( libEvnenix . EvnenixInterface . extractValueString ( ((string)RESP.value) )  ) ; 
                __context__.SourceCodeLine = 184;
                // As in the other callbacks, the parsed timer number is used directly as the
                // 1-based array index.
                TIMER_MODE_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (ushort) ( GETTYPEVALUEFROMSTRING( __context__ , TMPSTR ) ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles a reply for the countdownDuration property alone. The value is read as a signed
        /// number and cast to ushort for the analog output.
        /// </summary>
        public void TIMERCOUNTDOWNCHANGEDCALLBACK ( libEvnenix.ResponseStruct  RESP )
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 188;
                // The cast keeps only the low 16 bits, so a value above 65535 wraps just as it
                // does after LowWord in TIMERCONTROLSTATECALLBACK.
                TIMER_COUNTDOWN_SECONDS_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )] . Value = (ushort) ( libEvnenix.EvnenixInterface.getSignedValueFromString( ((string)RESP.value) ) ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Converts the status state text into four mutually exclusive digital feedbacks for one
        /// timer. Every branch writes all four outputs, so a change of state never leaves an
        /// earlier flag set.
        /// </summary>
        public void TIMERSTATECHANGEDCALLBACK ( libEvnenix.ResponseStruct  RESP )
            { 
            ushort TMPTIMERINDEX = 0;
            CrestronString TMPSTR;
            TMPSTR  = new CrestronString ( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 194;
                TMPTIMERINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 195;
                TMPSTR  . UpdateValue ( libEvnenix . EvnenixInterface . extractValueString ( ((string)RESP.value) )  ) ; 
                __context__.SourceCodeLine = 196;
                // The comparisons run in order IDLE, RUNNING, PAUSED, ELAPSED; the first match
                // drives its own output to 1 and the other three to 0.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "IDLE" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 198;
                    TIMER_IS_IDDLE_FB [ TMPTIMERINDEX] . Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 199;
                    TIMER_IS_RUNNING_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 200;
                    TIMER_IS_PAUSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 201;
                    TIMER_IS_ELAPSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 203;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "RUNNING" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 205;
                        TIMER_IS_IDDLE_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 206;
                        TIMER_IS_RUNNING_FB [ TMPTIMERINDEX] . Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 207;
                        TIMER_IS_PAUSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 208;
                        TIMER_IS_ELAPSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 210;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "PAUSED" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 212;
                            TIMER_IS_IDDLE_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 213;
                            TIMER_IS_RUNNING_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 214;
                            TIMER_IS_PAUSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 215;
                            TIMER_IS_ELAPSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 217;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR == "ELAPSED" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 219;
                                TIMER_IS_IDDLE_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 220;
                                TIMER_IS_RUNNING_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 221;
                                TIMER_IS_PAUSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 222;
                                TIMER_IS_ELAPSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 1 ) ; 
                                } 
                            
                            else 
                                { 
                                // Any other state text, including an empty one, drives all four
                                // feedbacks to 0, so no state appears active.
                                __context__.SourceCodeLine = 226;
                                TIMER_IS_IDDLE_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 227;
                                TIMER_IS_RUNNING_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 228;
                                TIMER_IS_PAUSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 229;
                                TIMER_IS_ELAPSED_FB [ TMPTIMERINDEX] . Value = (ushort) ( 0 ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Requests fresh data for timers 1 to 4. For each timer it sends a GET for the full
        /// control property object and a GET for the status state, so one call sends eight
        /// requests, each followed by SENDTODEVICE's pause.
        /// </summary>
        private void REFRESHINFOSFN( SplusExecutionContext __context__  ) 
            { 
            ushort I = 0;
            CrestronString TMPSTR;
            TMPSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 238;
            ushort __FN_FOREND_VAL__1 = (ushort)4; 
            int __FN_FORSTEP_VAL__1 = (int)(uint)( 1 ); 
            // This is the SIMPL+ for-loop form: with a positive step, the loop runs while 1 ≤ I ≤
            // 4, giving I = 1, 2, 3, 4.
            for ( I  = (ushort)( 1 ) ; ( __FN_FORSTEP_VAL__1 > 0 ) ? ( (I  >= ( 1 )) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= ( 1 )) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 241;
                // For I = 2 the path is "DeviceObject/$timer/@items/TIMER_2/control/@props". The
                // reply is handled by TIMERCONTROLSTATECALLBACK.
                MakeString ( TMPSTR , "DeviceObject/$timer/@items/TIMER_{0:d}/control/@props", (short)I) ; 
                __context__.SourceCodeLine = 242;
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( ((string)TMPSTR) )) ; 
                __context__.SourceCodeLine = 244;
                // The state path for the same timer; its reply reaches TIMERSTATECHANGEDCALLBACK
                // and updates the four state feedbacks.
                MakeString ( TMPSTR , "DeviceObject/$timer/@items/TIMER_{0:d}/status/@props/state", (short)I) ; 
                __context__.SourceCodeLine = 245;
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( ((string)TMPSTR) )) ; 
                __context__.SourceCodeLine = 238;
                } 
            
            }
            
        /// <summary>
        /// Assigned as the register's retrieveInfoFn, so the library can trigger the same refresh
        /// that a REFRESHINFOS push does. Like the other library-invoked callbacks, it uses the
        /// delegate thread start code.
        /// </summary>
        public void REFRESHINFOSCALLBACK (  )
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 249;
                REFRESHINFOSFN (  __context__  ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Runs the full four-timer refresh on the rising edge of the single REFRESHINFOS input.
        /// Any exception is passed to ObjectCatchHandler rather than propagated.
        /// </summary>
        private object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    __context__.SourceCodeLine = 255;
                    REFRESHINFOSFN (  __context__  ) ; 
                    
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        /// <summary>
        /// Sends a start command for the timer whose STARTTIMER_CMD element was pushed. All four
        /// elements share this one handler.
        /// </summary>
        private object STARTTIMER_CMD_OnPush_1 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    ushort TMPTIMERINDEX = 0;
                    CrestronString TMPSTR;
                    TMPSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                    
                    
                    __context__.SourceCodeLine = 262;
                    // GetLastModifiedArrayIndex returns the 1-based index of the element that
                    // fired, which is also the timer number written into the path.
                    TMPTIMERINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
                    __context__.SourceCodeLine = 263;
                    // Pushing STARTTIMER_CMD[3] sends
                    // {"op":"replace","path":"DeviceObject/$timer/@items/TIMER_3/control/@props/xStart",
                    // "value":true}.
                    TMPSTR  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$timer/@items/TIMER_" + Functions.ItoA (  (int) ( TMPTIMERINDEX ) ) + "/control/@props/xStart\", \"value\":true}"  ) ; 
                    __context__.SourceCodeLine = 264;
                    SENDTODEVICE (  __context__ , TMPSTR) ; 
                    
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        /// <summary>
        /// Works like the start handler but sets xPause to true on the pushed timer's control
        /// properties.
        /// </summary>
        private object PAUSETIMER_CMD_OnPush_2 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    ushort TMPTIMERINDEX = 0;
                    CrestronString TMPSTR;
                    TMPSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                    
                    
                    __context__.SourceCodeLine = 270;
                    TMPTIMERINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
                    __context__.SourceCodeLine = 271;
                    TMPSTR  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$timer/@items/TIMER_" + Functions.ItoA (  (int) ( TMPTIMERINDEX ) ) + "/control/@props/xPause\", \"value\":true}"  ) ; 
                    __context__.SourceCodeLine = 272;
                    SENDTODEVICE (  __context__ , TMPSTR) ; 
                    
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        /// <summary>
        /// Works like the start handler but sets xStop to true on the pushed timer's control
        /// properties.
        /// </summary>
        private object STOPTIMER_CMD_OnPush_3 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    ushort TMPTIMERINDEX = 0;
                    CrestronString TMPSTR;
                    TMPSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                    
                    
                    __context__.SourceCodeLine = 278;
                    TMPTIMERINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
                    __context__.SourceCodeLine = 279;
                    TMPSTR  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$timer/@items/TIMER_" + Functions.ItoA (  (int) ( TMPTIMERINDEX ) ) + "/control/@props/xStop\", \"value\":true}"  ) ; 
                    __context__.SourceCodeLine = 280;
                    SENDTODEVICE (  __context__ , TMPSTR) ; 
                    
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        /// <summary>
        /// Translates an analog mode value into the device's type text and sends it for the timer
        /// whose TIMER_MODE_CMD element changed. It uses the same 1/2/3 codes as
        /// GETTYPEVALUEFROMSTRING.
        /// </summary>
        private object TIMER_MODE_CMD_OnChange_4 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    ushort TMPTIMERINDEX = 0;
                    CrestronString TMPSTR;
                    CrestronString TMPTIMERMODESTRING;
                    TMPSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                    TMPTIMERMODESTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
                    
                    
                    __context__.SourceCodeLine = 287;
                    TMPTIMERINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
                    __context__.SourceCodeLine = 288;
                    // The value is read from the element that fired. The switch below is written
                    // as an if-chain over this copy.
                    int __SPLS_TMPVAR__SWITCHSTATEMENT__1 = (int)TIMER_MODE_CMD[ TMPTIMERINDEX ].UshortValue;
                    
                        { 
                        if ( Functions.TestForTrue  ( Functions.BoolToInt (1 == __SPLS_TMPVAR__SWITCHSTATEMENT__1))  ) 
                            { 
                            __context__.SourceCodeLine = 291;
                            TMPTIMERMODESTRING  . UpdateValue ( "CURRENTTIME"  ) ; 
                            }
                        
                        else 
                            {
                            if ( Functions.TestForTrue  ( Functions.BoolToInt (2 == __SPLS_TMPVAR__SWITCHSTATEMENT__1))  ) 
                                { 
                                __context__.SourceCodeLine = 294;
                                TMPTIMERMODESTRING  . UpdateValue ( "COUNTDOWN"  ) ; 
                                }
                            
                            else 
                                {
                                if ( Functions.TestForTrue  ( Functions.BoolToInt (3 == __SPLS_TMPVAR__SWITCHSTATEMENT__1))  ) 
                                    { 
                                    __context__.SourceCodeLine = 297;
                                    TMPTIMERMODESTRING  . UpdateValue ( "STOPWATCH"  ) ; 
                                    }
                                
                                }
                            
                            } 
                            
                        } 
                        
                    
                    __context__.SourceCodeLine = 300;
                    // TMPTIMERMODESTRING is created empty on every call, so any value other than
                    // 1, 2 or 3 (for example 0 or 4) leaves it empty and the handler returns
                    // without sending. The finally block still runs.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( TMPTIMERMODESTRING ) == 0 ))  ) ) 
                        return this; 
                    // Setting timer 2's input to 3 sends
                    // {"op":"replace","path":"DeviceObject/$timer/@items/TIMER_2/control/@props/type",
                    // "value":"STOPWATCH"}; the mode text is quoted as a JSON string.
                    TMPSTR  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$timer/@items/TIMER_" + Functions.ItoA (  (int) ( TMPTIMERINDEX ) ) + "/control/@props/type\", \"value\":\"" + TMPTIMERMODESTRING + "\"}"  ) ; 
                    __context__.SourceCodeLine = 301;
                    SENDTODEVICE (  __context__ , TMPSTR) ; 
                    
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        /// <summary>
        /// Sends the new countdown duration whenever a TIMER_COUNTDOWN_SECONDS_CMD element changes.
        /// No range check is done, so any 0–65535 value is sent as it is.
        /// </summary>
        private object TIMER_COUNTDOWN_SECONDS_CMD_OnChange_5 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    ushort TMPTIMERINDEX = 0;
                    CrestronString TMPSTR;
                    TMPSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                    
                    
                    __context__.SourceCodeLine = 308;
                    TMPTIMERINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
                    __context__.SourceCodeLine = 309;
                    // The value is written as a bare JSON number. For example, 90 on timer 1 gives
                    // {"op":"replace","path":"DeviceObject/$timer/@items/TIMER_1/control/@props/countdownDuration",
                    // "value":90}.
                    TMPSTR  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$timer/@items/TIMER_" + Functions.ItoA (  (int) ( TMPTIMERINDEX ) ) + "/control/@props/countdownDuration\", \"value\":" + Functions.ItoA (  (int) ( TIMER_COUNTDOWN_SECONDS_CMD[ TMPTIMERINDEX ] .UshortValue ) ) + "}"  ) ; 
                    __context__.SourceCodeLine = 310;
                    SENDTODEVICE (  __context__ , TMPSTR) ; 
                    
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        private object ENABLE_BOLDSTYLE_CMD_OnChange_6 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                    __context__.SourceCodeLine = 315;
                    WARN (  __context__ , "This function is not implemented yet", "") ; 
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                
            }
            
            
        /// <summary>
        /// Builds one callback register named for this module, attaches path templates and their
        /// callbacks, sets the refresh hook, and hands the register to the library. The library
        /// receives the register only at the final step, after every template and function has been
        /// set.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            libEvnenix.parser.CallbackRegister TMPREGISTER;
            TMPREGISTER  = new libEvnenix.parser.CallbackRegister();
            
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 326;
                TMPREGISTER . name = "EvnenixTimers"  ; 
                __context__.SourceCodeLine = 327;
                // Blocks until system initialization finishes, so registration, and therefore any
                // callback that writes outputs, happens only after that point.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 331;
                // The code pairs each template with the parserFn assigned right after it: the
                // label template with TIMERLABELCALLBACK, type with TIMERTYPECHANGEDCALLBACK,
                // countdownDuration with TIMERCOUNTDOWNCHANGEDCALLBACK, and status state with
                // TIMERSTATECHANGEDCALLBACK.
                TMPREGISTER.addParserTemplate( "\"DeviceObject/$timer/@items/_?_VAL_!_/control/@props/label\"" ) ; 
                __context__.SourceCodeLine = 332;
                TMPREGISTER . parserFn = TIMERLABELCALLBACK ; 
                __context__.SourceCodeLine = 334;
                TMPREGISTER.addParserTemplate( "\"DeviceObject/$timer/@items/_?_VAL_!_/control/@props/type\"" ) ; 
                __context__.SourceCodeLine = 335;
                TMPREGISTER . parserFn = TIMERTYPECHANGEDCALLBACK ; 
                __context__.SourceCodeLine = 337;
                TMPREGISTER.addParserTemplate( "\"DeviceObject/$timer/@items/_?_VAL_!_/control/@props/countdownDuration\"" ) ; 
                __context__.SourceCodeLine = 338;
                TMPREGISTER . parserFn = TIMERCOUNTDOWNCHANGEDCALLBACK ; 
                __context__.SourceCodeLine = 340;
                TMPREGISTER.addParserTemplate( "\"DeviceObject/$timer/@items/_?_VAL_!_/status/@props/state\"" ) ; 
                __context__.SourceCodeLine = 341;
                TMPREGISTER . parserFn = TIMERSTATECHANGEDCALLBACK ; 
                __context__.SourceCodeLine = 345;
                // The whole control property object uses the NoRegister variant and is paired with
                // TIMERCONTROLSTATECALLBACK, which handles the replies to REFRESHINFOSFN's first
                // GET per timer.
                TMPREGISTER.addParserTemplateNoRegister( "\"DeviceObject/$timer/@items/_?_VAL_!_/control/@props\"" ) ; 
                __context__.SourceCodeLine = 346;
                TMPREGISTER . parserFn = TIMERCONTROLSTATECALLBACK ; 
                __context__.SourceCodeLine = 349;
                // Lets the library request the same refresh as a REFRESHINFOS push.
                TMPREGISTER . retrieveInfoFn = REFRESHINFOSCALLBACK ; 
                __context__.SourceCodeLine = 350;
                // Passes the completed register to the library.
                libEvnenix . EvnenixInterface . addFunctionRegister ( TMPREGISTER ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Creates every signal and attaches every event handler. Each group is built as a
        /// four-element 1-based array, where element i+1 gets slot constant + i and is added to the
        /// matching input or output list under that slot.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
            
            // For example, STARTTIMER_CMD[1] through [4] take digital input slots 1 to 4, and
            // PAUSETIMER_CMD continues from slot 5.
            STARTTIMER_CMD = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                // The second constructor argument is the group's first slot, shared by all four
                // elements.
                STARTTIMER_CMD[i+1] = new DigitalInput( STARTTIMER_CMD__DigitalInput__ + i, STARTTIMER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( STARTTIMER_CMD__DigitalInput__ + i, STARTTIMER_CMD[i+1] );
            }
            
            
            PAUSETIMER_CMD = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                PAUSETIMER_CMD[i+1] = new DigitalInput( PAUSETIMER_CMD__DigitalInput__ + i, PAUSETIMER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( PAUSETIMER_CMD__DigitalInput__ + i, PAUSETIMER_CMD[i+1] );
            }
            
            
            STOPTIMER_CMD = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                STOPTIMER_CMD[i+1] = new DigitalInput( STOPTIMER_CMD__DigitalInput__ + i, STOPTIMER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( STOPTIMER_CMD__DigitalInput__ + i, STOPTIMER_CMD[i+1] );
            }
            
            
            ENABLE_BOLDSTYLE_CMD = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                ENABLE_BOLDSTYLE_CMD[i+1] = new DigitalInput( ENABLE_BOLDSTYLE_CMD__DigitalInput__ + i, ENABLE_BOLDSTYLE_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLE_BOLDSTYLE_CMD__DigitalInput__ + i, ENABLE_BOLDSTYLE_CMD[i+1] );
            }
            
            
            ENABLE_SHADOW_CMD = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                ENABLE_SHADOW_CMD[i+1] = new DigitalInput( ENABLE_SHADOW_CMD__DigitalInput__ + i, ENABLE_SHADOW_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLE_SHADOW_CMD__DigitalInput__ + i, ENABLE_SHADOW_CMD[i+1] );
            }
            
            
            // BUSY is a single output at digital output slot 0, ahead of the four state feedback
            // groups.
            BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
            
            TIMER_IS_IDDLE_FB = new InOutArray<DigitalOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_IS_IDDLE_FB[i+1] = new DigitalOutput( TIMER_IS_IDDLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( TIMER_IS_IDDLE_FB__DigitalOutput__ + i, TIMER_IS_IDDLE_FB[i+1] );
            }
            
            
            TIMER_IS_RUNNING_FB = new InOutArray<DigitalOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_IS_RUNNING_FB[i+1] = new DigitalOutput( TIMER_IS_RUNNING_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( TIMER_IS_RUNNING_FB__DigitalOutput__ + i, TIMER_IS_RUNNING_FB[i+1] );
            }
            
            
            TIMER_IS_PAUSED_FB = new InOutArray<DigitalOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_IS_PAUSED_FB[i+1] = new DigitalOutput( TIMER_IS_PAUSED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( TIMER_IS_PAUSED_FB__DigitalOutput__ + i, TIMER_IS_PAUSED_FB[i+1] );
            }
            
            
            TIMER_IS_ELAPSED_FB = new InOutArray<DigitalOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_IS_ELAPSED_FB[i+1] = new DigitalOutput( TIMER_IS_ELAPSED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( TIMER_IS_ELAPSED_FB__DigitalOutput__ + i, TIMER_IS_ELAPSED_FB[i+1] );
            }
            
            
            // The analog inputs for mode, countdown and POLICE_SIZE_CMD take slots 0–3, 4–7 and
            // 8–11 in the shared analog/serial input numbering.
            TIMER_MODE_CMD = new InOutArray<AnalogInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_MODE_CMD[i+1] = new AnalogInput( TIMER_MODE_CMD__AnalogSerialInput__ + i, TIMER_MODE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( TIMER_MODE_CMD__AnalogSerialInput__ + i, TIMER_MODE_CMD[i+1] );
            }
            
            
            TIMER_COUNTDOWN_SECONDS_CMD = new InOutArray<AnalogInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_COUNTDOWN_SECONDS_CMD[i+1] = new AnalogInput( TIMER_COUNTDOWN_SECONDS_CMD__AnalogSerialInput__ + i, TIMER_COUNTDOWN_SECONDS_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( TIMER_COUNTDOWN_SECONDS_CMD__AnalogSerialInput__ + i, TIMER_COUNTDOWN_SECONDS_CMD[i+1] );
            }
            
            
            POLICE_SIZE_CMD = new InOutArray<AnalogInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                POLICE_SIZE_CMD[i+1] = new AnalogInput( POLICE_SIZE_CMD__AnalogSerialInput__ + i, POLICE_SIZE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( POLICE_SIZE_CMD__AnalogSerialInput__ + i, POLICE_SIZE_CMD[i+1] );
            }
            
            
            TIMER_COUNTDOWN_SECONDS_FB = new InOutArray<AnalogOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_COUNTDOWN_SECONDS_FB[i+1] = new AnalogOutput( TIMER_COUNTDOWN_SECONDS_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( TIMER_COUNTDOWN_SECONDS_FB__AnalogSerialOutput__ + i, TIMER_COUNTDOWN_SECONDS_FB[i+1] );
            }
            
            
            TIMER_MODE_FB = new InOutArray<AnalogOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_MODE_FB[i+1] = new AnalogOutput( TIMER_MODE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( TIMER_MODE_FB__AnalogSerialOutput__ + i, TIMER_MODE_FB[i+1] );
            }
            
            
            // The string inputs are created with a 32-character capacity and take shared slots
            // 12–15 and 16–19.
            TEXTHEXA_COLOR_CMD = new InOutArray<StringInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TEXTHEXA_COLOR_CMD[i+1] = new StringInput( TEXTHEXA_COLOR_CMD__AnalogSerialInput__ + i, TEXTHEXA_COLOR_CMD__AnalogSerialInput__, 32, this );
                m_StringInputList.Add( TEXTHEXA_COLOR_CMD__AnalogSerialInput__ + i, TEXTHEXA_COLOR_CMD[i+1] );
            }
            
            
            SHADOW_COLOR_CMD = new InOutArray<StringInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                SHADOW_COLOR_CMD[i+1] = new StringInput( SHADOW_COLOR_CMD__AnalogSerialInput__ + i, SHADOW_COLOR_CMD__AnalogSerialInput__, 32, this );
                m_StringInputList.Add( SHADOW_COLOR_CMD__AnalogSerialInput__ + i, SHADOW_COLOR_CMD[i+1] );
            }
            
            
            TIMER_LABEL_TXT = new InOutArray<StringOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TIMER_LABEL_TXT[i+1] = new StringOutput( TIMER_LABEL_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( TIMER_LABEL_TXT__AnalogSerialOutput__ + i, TIMER_LABEL_TXT[i+1] );
            }
            
            
            // ERROR_TXT has just one element, at string output slot 12.
            ERROR_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
            }
            
            
            // Each array element gets its own wrapper around the same handler method. The handler
            // then tells elements apart with GetLastModifiedArrayIndex, so one method serves all
            // four timers.
            REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
            for( uint i = 0; i < 4; i++ )
                STARTTIMER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( STARTTIMER_CMD_OnPush_1, false ) );
                
            for( uint i = 0; i < 4; i++ )
                PAUSETIMER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( PAUSETIMER_CMD_OnPush_2, false ) );
                
            for( uint i = 0; i < 4; i++ )
                STOPTIMER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( STOPTIMER_CMD_OnPush_3, false ) );
                
            // The mode and countdown inputs react to every analog change, not only to pushes, so
            // each new value is sent as it arrives.
            for( uint i = 0; i < 4; i++ )
                TIMER_MODE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( TIMER_MODE_CMD_OnChange_4, false ) );
                
            for( uint i = 0; i < 4; i++ )
                TIMER_COUNTDOWN_SECONDS_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( TIMER_COUNTDOWN_SECONDS_CMD_OnChange_5, false ) );
                
            for( uint i = 0; i < 4; i++ )
                ENABLE_BOLDSTYLE_CMD[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( ENABLE_BOLDSTYLE_CMD_OnChange_6, false ) );
                
            for( uint i = 0; i < 4; i++ )
                ENABLE_SHADOW_CMD[i+1].OnDigitalChange.Add( new InputChangeHandlerWrapper( ENABLE_BOLDSTYLE_CMD_OnChange_6, false ) );
                
            for( uint i = 0; i < 4; i++ )
                POLICE_SIZE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( ENABLE_BOLDSTYLE_CMD_OnChange_6, false ) );
                
            for( uint i = 0; i < 4; i++ )
                TEXTHEXA_COLOR_CMD[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( ENABLE_BOLDSTYLE_CMD_OnChange_6, false ) );
                
            for( uint i = 0; i < 4; i++ )
                SHADOW_COLOR_CMD[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( ENABLE_BOLDSTYLE_CMD_OnChange_6, false ) );
                
                
            // Fills in the empty non-volatile structure and assigns it to the base class's NVRAM.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and string encoding to the SplusObject base
        /// class; the signals themselves are created later in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_LIVEPREMIER_TIMERS_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, which is the integer form SIMPL+ code tests.
        /// </summary>
        public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
        
        
        /// <summary>
        /// Defines the module's non-volatile storage structure; it has no members of its own.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        
        /// <summary>
        /// Wraps CEvent so that each boolean result comes back as 1 or 0, the integer form SIMPL+
        /// uses.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex in the same way, returning WaitForMutex's result as 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
         }
         
    }
    
}
