/*
 * Keeps a set of S+ feedback signals in step with the state of up to 24 inputs on a remote device,
 * and turns button pushes into JSON replace commands for that device. FunctionMain fills a
 * libEvnenix CallbackRegister that pairs device path templates with the handler methods, then
 * hands it to EvnenixInterface; from then on the library calls those handlers with a
 * ResponseStruct whose dataElts[0] carries the input number and whose value carries the reported
 * data. A refresh, started by the REFRESHINFOS push or by the library through retrieveInfoFn,
 * sends get requests for every input, and the replies come back through the same handlers. The
 * feedback arrays are the only record of device state kept here: the command handlers read
 * AVAILABLE_FB, HDCP_FB and FROZEN_FB to decide whether to send and what to send. Until the first
 * replies arrive, those arrays hold their initial values.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_LIVEPREMIER_INPUTS_V2_0
{
    /// <summary>
    /// S+ module class. It exposes one refresh input, three 24-wide command arrays, one BUSY
    /// output, 24-wide digital, analog and string feedback arrays, and a one-element ERROR_TXT
    /// array. Each array is indexed from 1, and position n matches the IN_n item in device paths,
    /// so AVAILABLE_FB[3] reflects IN_3.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_INPUTS_V2_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input join indices. REFRESHINFOS takes 0, and each 24-wide command array takes a
        /// run of consecutive indices starting at its base: HDCPTOGGLE_CMD 1–24, HDCPDEFAULT_CMD
        /// 25–48, FREEZETOGGLE_CMD 49–72. Resizing an array means shifting every base after it.
        /// </summary>
        private const uint REFRESHINFOS__DigitalInput__ = 0;
        private const uint HDCPTOGGLE_CMD__DigitalInput__ = 1;
        private const uint HDCPDEFAULT_CMD__DigitalInput__ = 25;
        private const uint FREEZETOGGLE_CMD__DigitalInput__ = 49;
        /// <summary>
        /// Digital output bases. BUSY is alone at 0, then eight blocks of 24 follow: AVAILABLE_FB
        /// 1–24, SIGNALPRESENCE_FB 25–48, HDCP_FB 49–72, FROZEN_FB 73–96, USEDINPROGRAM_FB 97–120,
        /// USEDINPREVIEW_FB 121–144, OUTOFCAPABILITIES_FB 145–168.
        /// </summary>
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint AVAILABLE_FB__DigitalOutput__ = 1;
        private const uint SIGNALPRESENCE_FB__DigitalOutput__ = 25;
        private const uint HDCP_FB__DigitalOutput__ = 49;
        private const uint FROZEN_FB__DigitalOutput__ = 73;
        private const uint USEDINPROGRAM_FB__DigitalOutput__ = 97;
        private const uint USEDINPREVIEW_FB__DigitalOutput__ = 121;
        private const uint OUTOFCAPABILITIES_FB__DigitalOutput__ = 145;
        /// <summary>
        /// Analog and string outputs share one numbering. Width takes 0–23 and height 24–47, then
        /// the string blocks follow: format 48–71, label 72–95, capabilities 96–119, and ERROR_TXT
        /// on its own at 120.
        /// </summary>
        private const uint SIGNALWIDTH_FB__AnalogSerialOutput__ = 0;
        private const uint SIGNALHEIGHT_FB__AnalogSerialOutput__ = 24;
        private const uint FORMAT_FB__AnalogSerialOutput__ = 48;
        private const uint LABEL_FB__AnalogSerialOutput__ = 72;
        private const uint CAPABILITIES_FB__AnalogSerialOutput__ = 96;
        private const uint ERROR_TXT__AnalogSerialOutput__ = 120;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        InOutArray<DigitalInput> HDCPTOGGLE_CMD;
        InOutArray<DigitalInput> HDCPDEFAULT_CMD;
        InOutArray<DigitalInput> FREEZETOGGLE_CMD;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        /// <summary>
        /// Besides being feedback, this array is the availability gate. All three command handlers
        /// refuse to send for an input whose entry is 0, and the second refresh pass only queries
        /// inputs whose entry is 1.
        /// </summary>
        InOutArray<DigitalOutput> AVAILABLE_FB;
        InOutArray<DigitalOutput> SIGNALPRESENCE_FB;
        /// <summary>
        /// The toggle handler reads this value back to decide which enableHdcp value to send, so it
        /// has to reflect the last value the device reported.
        /// </summary>
        InOutArray<DigitalOutput> HDCP_FB;
        /// <summary>
        /// The freeze toggle reads this back and sends the opposite value, so a wrong value here
        /// makes the toggle send the same state again.
        /// </summary>
        InOutArray<DigitalOutput> FROZEN_FB;
        InOutArray<DigitalOutput> USEDINPROGRAM_FB;
        InOutArray<DigitalOutput> USEDINPREVIEW_FB;
        InOutArray<DigitalOutput> OUTOFCAPABILITIES_FB;
        InOutArray<AnalogOutput> SIGNALWIDTH_FB;
        InOutArray<AnalogOutput> SIGNALHEIGHT_FB;
        InOutArray<StringOutput> FORMAT_FB;
        InOutArray<StringOutput> LABEL_FB;
        InOutArray<StringOutput> CAPABILITIES_FB;
        InOutArray<StringOutput> ERROR_TXT;
        SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// Builds "EvnenixInputs: MSG1 MSG2" in a 256-character ASCII buffer and writes it only to
        /// the trace output. Text beyond the buffer size is cut off by the CrestronString capacity.
        /// </summary>
        private void LOG (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
            { 
            CrestronString TXT;
            TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 87;
            MakeString ( TXT , "{0}: {1} {2}", "EvnenixInputs" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 88;
            Trace( "{0}\r\n", TXT ) ; 
            
            }
            
        /// <summary>
        /// Same format as LOG with a "-WARN" tag. The message goes to
        /// EvnenixInterface.displayMessage first and then to trace, so it appears in both places.
        /// </summary>
        private void WARN (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
            { 
            CrestronString TXT;
            TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 93;
            MakeString ( TXT , "{0}-WARN: {1} {2}", "EvnenixInputs" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 94;
            libEvnenix.EvnenixInterface.displayMessage( TXT.ToString() ) ; 
            __context__.SourceCodeLine = 95;
            Trace( "{0}\r\n", TXT ) ; 
            
            }
            
        /// <summary>
        /// Error variant of WARN with a "-ERROR" tag. The command handlers call it when they refuse
        /// to send a command to an input that is not available.
        /// </summary>
        private void ERR (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
            { 
            CrestronString TXT;
            TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 100;
            MakeString ( TXT , "{0}-ERROR: {1} {2}", "EvnenixInputs" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 101;
            libEvnenix.EvnenixInterface.displayMessage( TXT.ToString() ) ; 
            __context__.SourceCodeLine = 102;
            Trace( "{0}\r\n", TXT ) ; 
            
            }
            
        /// <summary>
        /// Passes the command text to the library sender and then waits, so back-to-back sends are
        /// spaced apart. S+ Delay counts hundredths of a second, so each send adds at least 10 ms;
        /// the 24 requests in one refresh loop take at least 240 ms.
        /// </summary>
        private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND )
            { 
            libEvnenix.EvnenixInterface.send( TOSEND.ToString() ) ; 
            __context__.SourceCodeLine = 109;
            Functions.Delay ( 1 ) ; 
            
            }
            
        /// <summary>
        /// Handles a whole plug status object for one input, which is requested by the first
        /// refresh pass. It updates availability, signal presence and out-of-capability, and then,
        /// only for an available input with a valid signal, it also updates format name, HDCP,
        /// width and height.
        /// </summary>
        public void SIGNALPLUGSTATECALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            ushort IDX = 0;
            ushort TMP = 0;
            
            libEvnenix.json.inputs.InputPlugStatusValue statusData =  new libEvnenix.json.inputs.InputPlugStatusValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 119;
                // Replies shorter than 70 characters are dropped before any parsing, so a short or
                // empty payload leaves every output for that input unchanged.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (long)( Functions.Length( RESP.value ) ) < (long)( 70 ) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 120;
                    return ; 
                    }
                
                __context__.SourceCodeLine = 122;
                // Atoi takes the digits in the first data element, so an element holding 7 selects
                // entry 7 of every feedback array below.
                IDX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 123;
                // The whole reply value is parsed into the typed plug status object. Every field
                // read below comes from this one parse.
                statusData . deserialize ( RESP.value.ToString()) ; 
                __context__.SourceCodeLine = 124;
                // Each output is written only when the new value differs. This avoids firing a
                // change event on every refresh when nothing changed.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AVAILABLE_FB[ IDX ] .Value != statusData . value . props . uIsAvailable ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 125;
                    AVAILABLE_FB[ IDX]  . Value = (ushort) ( statusData . value . props . uIsAvailable ) ; 
                    } 
                
                __context__.SourceCodeLine = 127;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNALPRESENCE_FB[ IDX ] .Value != statusData . value . signal . props . uIsValid ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 128;
                    SIGNALPRESENCE_FB[ IDX]  . Value = (ushort) ( statusData . value . signal . props . uIsValid ) ; 
                    } 
                
                __context__.SourceCodeLine = 130;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTOFCAPABILITIES_FB[ IDX ] .Value != statusData . value . signal . props . uOutOfCapability ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 131;
                    OUTOFCAPABILITIES_FB[ IDX]  . Value = (ushort) ( statusData . value . signal . props . uOutOfCapability ) ; 
                    } 
                
                __context__.SourceCodeLine = 133;
                // This test reads the outputs that were just written above, so it uses the fresh
                // availability and presence. If either is 0, format, HDCP and size keep their
                // previous values instead of being cleared.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue (Functions.Not( AVAILABLE_FB[ IDX ] .Value )) || Functions.TestForTrue (Functions.Not( SIGNALPRESENCE_FB[ IDX ] .Value )))))  ) 
                    {
                    __context__.SourceCodeLine = 134;
                    return ; 
                    }
                
                __context__.SourceCodeLine = 136;
                ((CrestronString)FORMAT_FB[ IDX ]) . UpdateValue ( statusData . value . signal . props . formatName  ) ; 
                __context__.SourceCodeLine = 137;
                // HDCP_FB becomes 1 for any isHdcp text other than exactly "INACTIVE", and 0 only
                // for that exact text.
                HDCP_FB[ IDX]  . Value = (ushort) ( Functions.BoolToInt( statusData . value . signal . props . isHdcp != "INACTIVE") ) ; 
                __context__.SourceCodeLine = 139;
                // Analog outputs are 16-bit, so only the low word of the width is kept. For
                // example, 1920 stays 1920, and any value of 65536 or more wraps around.
                TMP = (ushort) ( Functions.LowWord( (uint) ( statusData . value . signal . props . formatWidth ) ) ) ; 
                __context__.SourceCodeLine = 140;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNALWIDTH_FB[ IDX ] .Value != TMP ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 141;
                    SIGNALWIDTH_FB[ IDX]  . Value = (ushort) ( TMP ) ; 
                    } 
                
                __context__.SourceCodeLine = 142;
                TMP = (ushort) ( Functions.LowWord( (uint) ( statusData . value . signal . props . formatHeight ) ) ) ; 
                __context__.SourceCodeLine = 143;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNALHEIGHT_FB[ IDX ] .Value != TMP ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 144;
                    SIGNALHEIGHT_FB[ IDX]  . Value = (ushort) ( TMP ) ; 
                    } 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Handles a whole control object for one input, which the second refresh pass requests. It
        /// updates the freeze state only when it changed, and it rewrites the label every time.
        /// </summary>
        public void SIGNALCONTROLCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            ushort IDX = 0;
            
            libEvnenix.json.inputs.InputControlValue controlData =  new libEvnenix.json.inputs.InputControlValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 150;
                IDX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 151;
                controlData . deserialize ( RESP.value.ToString()) ; 
                __context__.SourceCodeLine = 152;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FROZEN_FB[ IDX ] .Value != controlData . value . props . uFreeze ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 153;
                    FROZEN_FB[ IDX]  . Value = (ushort) ( controlData . value . props . uFreeze ) ; 
                    } 
                
                // The label is written unconditionally, unlike the digital values, so every
                // control reply sends the label string out again.
                __context__.SourceCodeLine = 154;
                ((CrestronString)LABEL_FB[ IDX ]) . UpdateValue ( controlData . value . props . label  ) ; 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Handles a whole status object for one input. It updates the program and preview usage
        /// flags, each one only when its value changed.
        /// </summary>
        public void SIGNALSTATECALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            ushort IDX = 0;
            
            libEvnenix.json.inputs.InputStatusValue statusData =  new libEvnenix.json.inputs.InputStatusValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 160;
                IDX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 161;
                statusData . deserialize ( RESP.value.ToString()) ; 
                __context__.SourceCodeLine = 162;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPROGRAM_FB[ IDX ] .Value != statusData . value . props . uIsOnProgram ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 163;
                    USEDINPROGRAM_FB[ IDX]  . Value = (ushort) ( statusData . value . props . uIsOnProgram ) ; 
                    } 
                
                __context__.SourceCodeLine = 165;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPREVIEW_FB[ IDX ] .Value != statusData . value . props . uIsOnPreview ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 166;
                    USEDINPREVIEW_FB[ IDX]  . Value = (ushort) ( statusData . value . props . uIsOnPreview ) ; 
                    } 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Called for a single isAvailable property change. The input number comes from
        /// dataElts[0], and the reply text goes through isValueTrue before being cast to the 16-bit
        /// output value. This write is not skipped when unchanged.
        /// </summary>
        public void INPUTAVAILABLECALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 173;
                AVAILABLE_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Single-property update for isValid, handled the same way as availability. It feeds the
        /// presence test used by SIGNALPLUGSTATECALLBACK.
        /// </summary>
        public void SIGNALPRESENCECALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 177;
                SIGNALPRESENCE_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Find returns the 1-based position of "INACTIVE" in the value, or 0 when it is absent,
        /// and Not turns that into 1 for absent and 0 for present. So a value like "HDCP_1X" gives
        /// 1 and "INACTIVE" gives 0, matching the rule in SIGNALPLUGSTATECALLBACK.
        /// </summary>
        public void SIGNALHDCPCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 181;
                HDCP_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( Functions.Not( Functions.Find( "INACTIVE" , RESP.value ) ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Single-property freeze update. It keeps FROZEN_FB current so that FREEZETOGGLE_CMD sends
        /// the opposite of what the device last reported.
        /// </summary>
        public void SIGNALFROZENCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 185;
                FROZEN_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Program usage update from a single isOnProgram property.
        /// </summary>
        public void SIGNALONPROGCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 189;
                USEDINPROGRAM_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Preview usage update from a single isOnPreview property.
        /// </summary>
        public void SIGNALONPREVCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 193;
                USEDINPREVIEW_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Atoi reads the first run of digits in the value, so a reply of 1280 sets width 1280. The
        /// value is cast straight to ushort, with no low-word step.
        /// </summary>
        public void SIGNALWIDTHCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 197;
                SIGNALWIDTH_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Height counterpart of SIGNALWIDTHCALLBACK.
        /// </summary>
        public void SIGNALHEIGHTCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 201;
                SIGNALHEIGHT_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// The label text is taken out of the raw value by extractValueString before it goes to the
        /// serial output.
        /// </summary>
        public void SIGNALLABELCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 205;
                ((CrestronString)LABEL_FB[ Functions.Atoi( RESP.dataElts[ 0 ] ) ]) . UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value.ToString() )  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Out-of-capability flag from a single property, converted through isValueTrue like the
        /// other flags.
        /// </summary>
        public void SIGNALOUTOFCAPABILITIESCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 209;
                OUTOFCAPABILITIES_FB [ Functions.Atoi( RESP.dataElts[ 0 ] )]  . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Drops the first and last character of the value, which strips the surrounding quotes of
        /// a JSON string. S+ Mid is 1-based, so for "\"1080p60\"" (length 9), TMP is 7 and
        /// Mid(value, 2, 7) yields 1080p60.
        /// </summary>
        public void SIGNALFORMATNAMECALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            ushort TMP = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 214;
                TMP = (ushort) ( (Functions.Length( RESP.value ) - 2) ) ; 
                __context__.SourceCodeLine = 215;
                ((CrestronString)FORMAT_FB[ Functions.Atoi( RESP.dataElts[ 0 ] ) ]) . UpdateValue ( Functions.Mid ( RESP.value ,  (int) ( 2 ) ,  (int) ( TMP ) )  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// The capability text comes from the preconfig branch, which the refresh requests
        /// separately, and it is extracted with extractValueString.
        /// </summary>
        public void CAPABILITIESCALLBACK ( libEvnenix.ResponseStruct RESP )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 219;
                ((CrestronString)CAPABILITIES_FB[ Functions.Atoi( RESP.dataElts[ 0 ] ) ]) . UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value.ToString() )  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Runs the full refresh in two passes. The first pass asks every input for its plug
        /// status, which drives AVAILABLE_FB through SIGNALPLUGSTATECALLBACK. The second pass asks
        /// only available inputs for their control, status and capability data. Requests go out one
        /// at a time through SENDTODEVICE.
        /// </summary>
        private void REFRESHINFOSFN (  SplusExecutionContext __context__ )
            { 
            ushort I = 0;
            CrestronString TXT;
            TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 227;
            Functions.Random( (ushort)( 20 ), (ushort)( 200 ) ) ; 
            __context__.SourceCodeLine = 229;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)( 24 );
            int __FN_FORSTEP_VAL__1 = (int)( 1 ); 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort) (__FN_FORSTEP_VAL__1) ) 
                { 
                __context__.SourceCodeLine = 232;
                // The input number is formatted as decimal into the item name. For example, I = 3
                // gives DeviceObject/$input/@items/IN_3/$plug/@items/1/status, which
                // buildGetFunction wraps into a get request.
                MakeString ( TXT , "DeviceObject/$input/@items/IN_{0:d}/$plug/@items/1/status", I ) ; 
                __context__.SourceCodeLine = 233;
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TXT.ToString())) ; 
                __context__.SourceCodeLine = 229;
                } 
            
            __context__.SourceCodeLine = 235;
            // Waits half a second, since Delay counts hundredths. This lets plug status replies
            // update AVAILABLE_FB before the second pass reads it. An input whose reply arrives
            // later is skipped until the next refresh.
            Functions.Delay ( 50 ) ; 
            __context__.SourceCodeLine = 236;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)( 24 );
            int __FN_FORSTEP_VAL__2 = (int)( 1 ); 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I >= __FN_FORSTART_VAL__2) && (I <= __FN_FOREND_VAL__2) ) : ( (I <= __FN_FORSTART_VAL__2) && (I >= __FN_FOREND_VAL__2) ) ; I  += (ushort) (__FN_FORSTEP_VAL__2) ) 
                { 
                __context__.SourceCodeLine = 238;
                // Unavailable inputs get no control, status or capability request, so their other
                // feedback keeps its last value.
                if ( Functions.TestForTrue  ( ( AVAILABLE_FB[ I ] .Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 241;
                    MakeString ( TXT , "DeviceObject/$input/@items/IN_{0:d}/control", I ) ; 
                    __context__.SourceCodeLine = 242;
                    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TXT.ToString())) ; 
                    __context__.SourceCodeLine = 244;
                    MakeString ( TXT , "DeviceObject/$input/@items/IN_{0:d}/status", I ) ; 
                    __context__.SourceCodeLine = 245;
                    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TXT.ToString())) ; 
                    __context__.SourceCodeLine = 247;
                    // Capability is read from the preconfig branch rather than from the input's
                    // own object. Its reply matches the CAPABILITIES template registered in
                    // FunctionMain.
                    MakeString ( TXT , "DeviceObject/preconfig/inputs/current/$input/@items/IN_{0:d}/status/@props/capability", I ) ; 
                    __context__.SourceCodeLine = 248;
                    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TXT.ToString())) ; 
                    }
                
                __context__.SourceCodeLine = 236;
                } 
            
            
            }
        /// <summary>
        /// A rising edge on REFRESHINFOS runs the refresh on the S+ thread. Any exception is passed
        /// to ObjectCatchHandler, so one failed refresh does not end the module.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 258;
                REFRESHINFOSFN (  __context__ ) ; 
                
                
            }
            catch(Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
    /// <summary>
    /// The same refresh, entered from the library through retrieveInfoFn. There is no catch block
    /// here, only the finally handler.
    /// </summary>
    public void REFRESHINFOSCALLBACK ()
        {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 252;
            REFRESHINFOSFN (  __context__ ) ; 
            
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        }
        /// <summary>
        /// Sends enableHdcp = DEFAULT for the pushed input's plug. All 24 HDCPDEFAULT_CMD elements
        /// share this handler, so the pushed element is found from the event.
        /// </summary>
        object HDCPDEFAULT_CMD_OnPush_1 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                CrestronString TXT;
                TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 265;
                // This is the 1-based position in the array, not the join number. Pushing
                // HDCPDEFAULT_CMD[5] (join 29) gives IDX 5, which becomes IN_5 in the path.
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 266;
                // If the input is not available, the handler shows an error naming the input and
                // sends nothing.
                if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ IDX ] .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 268;
                    ERR (  __context__ , "This input is not available: Input ", Functions.ItoA( (int)( IDX ) )) ; 
                    __context__.SourceCodeLine = 269;
                    return this ; 
                    } 
                
                __context__.SourceCodeLine = 271;
                // Builds a single JSON replace operation by concatenation. For IDX 5 the path is
                // DeviceObject/$input/@items/IN_5/$plug/@items/1/control/@props/enableHdcp, and
                // the value is the quoted string DEFAULT.
                TXT  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( IDX ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"DEFAULT\"}"  ) ; 
                __context__.SourceCodeLine = 272;
                SENDTODEVICE (  __context__ , TXT) ; 
                
                
            }
            catch(Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Switches the plug's enableHdcp based on the current HDCP_FB. This handler does not
        /// change HDCP_FB itself; the output changes only when the device reports back.
        /// </summary>
        object HDCPTOGGLE_CMD_OnPush_2 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                CrestronString TXT;
                TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 279;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 280;
                if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ IDX ] .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 282;
                    ERR (  __context__ , "This input is not available: Input ", Functions.ItoA( (int)( IDX ) )) ; 
                    __context__.SourceCodeLine = 283;
                    return this ; 
                    } 
                
                __context__.SourceCodeLine = 285;
                // A feedback of 1 sends NONE, and 0 sends HDCP_1X_ONLY. Because the feedback is
                // not updated locally, two pushes before a reply arrives send the same value
                // twice.
                if ( Functions.TestForTrue  ( ( HDCP_FB[ IDX ] .Value )  ) ) 
                    { 
                    __context__.SourceCodeLine = 286;
                    TXT  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( IDX ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"NONE\"}"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 288;
                    TXT  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( IDX ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"HDCP_1X_ONLY\"}"  ) ; 
                    } 
                
                __context__.SourceCodeLine = 289;
                SENDTODEVICE (  __context__ , TXT) ; 
                
                
            }
            catch(Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Flips the freeze state of the input's control object, using FROZEN_FB as the current
        /// state.
        /// </summary>
        object FREEZETOGGLE_CMD_OnPush_3 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                CrestronString TXT;
                TXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 296;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 297;
                if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ IDX ] .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 299;
                    ERR (  __context__ , "This input is not available: Input ", Functions.ItoA( (int)( IDX ) )) ; 
                    __context__.SourceCodeLine = 300;
                    return this ; 
                    } 
                
                __context__.SourceCodeLine = 302;
                // A frozen input gets freeze false, and any other input gets true. As with HDCP,
                // the next push relies on the device's reply to update FROZEN_FB.
                if ( Functions.TestForTrue  ( ( FROZEN_FB[ IDX ] .Value )  ) ) 
                    { 
                    __context__.SourceCodeLine = 303;
                    // Here the value is an unquoted JSON boolean, unlike the quoted enableHdcp
                    // strings.
                    TXT  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( IDX ) ) + "/control/@props/freeze\", \"value\":false}"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 305;
                    TXT  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( IDX ) ) + "/control/@props/freeze\", \"value\":true}"  ) ; 
                    } 
                
                __context__.SourceCodeLine = 306;
                SENDTODEVICE (  __context__ , TXT) ; 
                
                
            }
            catch(Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
    /// <summary>
    /// Registers every device path this module listens to, together with its handler and its
    /// refresh function, under the name EvnenixInputs. Registration happens once, after S+
    /// initialization has completed.
    /// </summary>
    public override object FunctionMain (  object __obj__ )
        {
        libEvnenix.parser.CallbackRegister cbReg = new libEvnenix.parser.CallbackRegister();
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 316;
            cbReg . name = "EvnenixInputs" ; 
            __context__.SourceCodeLine = 317;
            // The register is filled only after the module's signals are initialized, since
            // handlers may fire as soon as the library knows the paths.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 321;
            // Each template is followed by the parserFn assignment for its handler. New entries
            // must keep that template-then-handler order. The marker sits at the item position
            // where requests put IN_n, and the handlers read that number from dataElts[0].
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/@props/isAvailable\"") ; 
            __context__.SourceCodeLine = 322;
            cbReg .parserFn  = INPUTAVAILABLECALLBACK;
            __context__.SourceCodeLine = 324;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/isValid\"") ; 
            __context__.SourceCodeLine = 325;
            cbReg .parserFn  = SIGNALPRESENCECALLBACK;
            __context__.SourceCodeLine = 327;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/isHdcp\"") ; 
            __context__.SourceCodeLine = 328;
            cbReg .parserFn  = SIGNALHDCPCALLBACK;
            __context__.SourceCodeLine = 330;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/freeze\"") ; 
            __context__.SourceCodeLine = 331;
            cbReg .parserFn  = SIGNALFROZENCALLBACK;
            __context__.SourceCodeLine = 333;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isOnProgram\"") ; 
            __context__.SourceCodeLine = 334;
            cbReg .parserFn  = SIGNALONPROGCALLBACK;
            __context__.SourceCodeLine = 336;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isOnPreview\"") ; 
            __context__.SourceCodeLine = 337;
            cbReg .parserFn  = SIGNALONPREVCALLBACK;
            __context__.SourceCodeLine = 339;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/outOfCapability\"") ; 
            __context__.SourceCodeLine = 340;
            cbReg .parserFn  = SIGNALOUTOFCAPABILITIESCALLBACK;
            __context__.SourceCodeLine = 342;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatWidth\"") ; 
            __context__.SourceCodeLine = 343;
            cbReg .parserFn  = SIGNALWIDTHCALLBACK;
            __context__.SourceCodeLine = 345;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatHeight\"") ; 
            __context__.SourceCodeLine = 346;
            cbReg .parserFn  = SIGNALHEIGHTCALLBACK;
            __context__.SourceCodeLine = 348;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/label\"") ; 
            __context__.SourceCodeLine = 349;
            cbReg .parserFn  = SIGNALLABELCALLBACK;
            __context__.SourceCodeLine = 351;
            cbReg . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatName\"") ; 
            __context__.SourceCodeLine = 352;
            cbReg .parserFn  = SIGNALFORMATNAMECALLBACK;
            __context__.SourceCodeLine = 354;
            cbReg . addParserTemplate ( "\"DeviceObject/preconfig/inputs/current/$input/@items/_?_VAL_!_/status/@props/capability\"") ; 
            __context__.SourceCodeLine = 355;
            cbReg .parserFn  = CAPABILITIESCALLBACK;
            __context__.SourceCodeLine = 359;
            // The three whole-object paths (plug status, control, status) are added with the
            // NoRegister variant, unlike the single-property paths above. Their handlers take the
            // full JSON object rather than one value.
            cbReg . addParserTemplateNoRegister ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status\"") ; 
            __context__.SourceCodeLine = 360;
            cbReg .parserFn  = SIGNALPLUGSTATECALLBACK;
            __context__.SourceCodeLine = 362;
            cbReg . addParserTemplateNoRegister ( "\"DeviceObject/$input/@items/_?_VAL_!_/control\"") ; 
            __context__.SourceCodeLine = 363;
            cbReg .parserFn  = SIGNALCONTROLCALLBACK;
            __context__.SourceCodeLine = 365;
            cbReg . addParserTemplateNoRegister ( "\"DeviceObject/$input/@items/_?_VAL_!_/status\"") ; 
            __context__.SourceCodeLine = 366;
            cbReg .parserFn  = SIGNALSTATECALLBACK;
            __context__.SourceCodeLine = 369;
            // Gives the library a way to start a refresh without the REFRESHINFOS input.
            cbReg .retrieveInfoFn  = REFRESHINFOSCALLBACK;
            __context__.SourceCodeLine = 370;
            // The register is handed to the library last, once every template, handler and the
            // refresh function are in place.
            libEvnenix.EvnenixInterface.addFunctionRegister( cbReg ) ; 
            
            
        }
        catch(Exception __e__)
        {
            ObjectCatchHandler(__e__);
        }
        finally
        {
            ObjectFinallyHandler();
            }
        return __obj__;
        }
        
    /// <summary>
    /// Creates every signal object, maps each array position to its join index, and attaches the
    /// push handlers. Position i+1 maps to base + i, so HDCPDEFAULT_CMD[1] is join 25 and
    /// HDCPDEFAULT_CMD[24] is join 48.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        // Array elements are filled from 1 to 24, leaving index 0 unused. This matches the 1-based
        // IDX values the handlers use.
        HDCPTOGGLE_CMD = new InOutArray<DigitalInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            // The second argument passes the array's base join, which is kept with each element of
            // this input array.
            HDCPTOGGLE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( HDCPTOGGLE_CMD__DigitalInput__ + i, HDCPTOGGLE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( HDCPTOGGLE_CMD__DigitalInput__ + i, HDCPTOGGLE_CMD[i+1] );
        }
        
        HDCPDEFAULT_CMD = new InOutArray<DigitalInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            HDCPDEFAULT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( HDCPDEFAULT_CMD__DigitalInput__ + i, HDCPDEFAULT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( HDCPDEFAULT_CMD__DigitalInput__ + i, HDCPDEFAULT_CMD[i+1] );
        }
        
        FREEZETOGGLE_CMD = new InOutArray<DigitalInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            FREEZETOGGLE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( FREEZETOGGLE_CMD__DigitalInput__ + i, FREEZETOGGLE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( FREEZETOGGLE_CMD__DigitalInput__ + i, FREEZETOGGLE_CMD[i+1] );
        }
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        AVAILABLE_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            AVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
        }
        
        SIGNALPRESENCE_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            SIGNALPRESENCE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SIGNALPRESENCE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SIGNALPRESENCE_FB__DigitalOutput__ + i, SIGNALPRESENCE_FB[i+1] );
        }
        
        HDCP_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            HDCP_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( HDCP_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( HDCP_FB__DigitalOutput__ + i, HDCP_FB[i+1] );
        }
        
        FROZEN_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            FROZEN_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( FROZEN_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( FROZEN_FB__DigitalOutput__ + i, FROZEN_FB[i+1] );
        }
        
        USEDINPROGRAM_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            USEDINPROGRAM_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPROGRAM_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPROGRAM_FB__DigitalOutput__ + i, USEDINPROGRAM_FB[i+1] );
        }
        
        USEDINPREVIEW_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            USEDINPREVIEW_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPREVIEW_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPREVIEW_FB__DigitalOutput__ + i, USEDINPREVIEW_FB[i+1] );
        }
        
        OUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            OUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, OUTOFCAPABILITIES_FB[i+1] );
        }
        
        SIGNALWIDTH_FB = new InOutArray<AnalogOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            SIGNALWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SIGNALWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SIGNALWIDTH_FB__AnalogSerialOutput__ + i, SIGNALWIDTH_FB[i+1] );
        }
        
        SIGNALHEIGHT_FB = new InOutArray<AnalogOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            SIGNALHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SIGNALHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SIGNALHEIGHT_FB__AnalogSerialOutput__ + i, SIGNALHEIGHT_FB[i+1] );
        }
        
        FORMAT_FB = new InOutArray<StringOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            FORMAT_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
        }
        
        LABEL_FB = new InOutArray<StringOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        CAPABILITIES_FB = new InOutArray<StringOutput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            CAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
        }
        
        // ERROR_TXT is declared as an array of one element, which sits at string output 120.
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        
        // One handler instance is attached to each command element, and the handler recovers the
        // pushed element with GetLastModifiedArrayIndex. REFRESHINFOS has a single handler.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        for( uint i = 0; i < 24; i++ )
            HDCPDEFAULT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCPDEFAULT_CMD_OnPush_1, false ) );
            
        for( uint i = 0; i < 24; i++ )
            HDCPTOGGLE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCPTOGGLE_CMD_OnPush_2, false ) );
            
        for( uint i = 0; i < 24; i++ )
            FREEZETOGGLE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( FREEZETOGGLE_CMD_OnPush_3, false ) );
            
        // The nonvolatile structure has no fields, so the attribute list is populated on an empty
        // structure before it is assigned to NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Forwards the instance name, reference id and string encoding to SplusObject without adding
    /// anything.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_INPUTS_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns an S+ style integer flag: 1 for null, 0 otherwise.
    /// </summary>
    public int IsNull ( object obj )
    {
    return (obj == null) ? 1 : 0;
    }
    
    /// <summary>
    /// Nonvolatile storage class for this module. It declares no fields, so nothing is kept across
    /// restarts.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Event wrapper that turns the boolean results of CEvent into the 1/0 integers S+ code works
    /// with.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Mutex wrapper that returns WaitForMutex's result as 1/0 for S+ callers.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
