/*
 * Drives a device's master-preset bank over the libEvnenix link by sending property reads and JSON
 * "replace" writes, and turns the replies into join feedback. A refresh asks for the validity of
 * presets 1 to 100; each valid reply leads to a label request, which fills the matching label
 * output. A change on the PREVIEW or PROGRAM input recalls a valid preset into that location, and
 * "isLoading" replies update the preview, program and recalling feedback. A take first reads the
 * screen filter of the preset now in preview. The pending-take flag it sets is shared with the
 * reply callback, which then sends one take per screen group in that filter.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_MASTERPRESET_V2_0
{
    public class UserModuleClass_LIVEPREMIER_MASTERPRESET_V2_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Join indices for each signal group; each group counts from zero on its own.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint TAKE_CMD__DigitalInput__ = 1;
        const uint PREVIEWPRESET_CMD__AnalogSerialInput__ = 0;
        const uint PROGRAMPRESET_CMD__AnalogSerialInput__ = 1;
        const uint BUSY__DigitalOutput__ = 0;
        const uint RECALLING_FB__DigitalOutput__ = 1;
        const uint VALID_FB__DigitalOutput__ = 2;
        const uint PREVIEWPRESET_FB__AnalogSerialOutput__ = 0;
        const uint PROGRAMPRESET_FB__AnalogSerialOutput__ = 1;
        const uint LABEL_FB__AnalogSerialOutput__ = 2;
        /// <summary>
        /// The analog and serial outputs share one numbering: PREVIEWPRESET_FB 0, PROGRAMPRESET_FB
        /// 1 and the 100 labels at 2 to 101, so the error text starts right after them at 102.
        /// </summary>
        const uint ERROR_TXT__AnalogSerialOutput__ = 102;
        DigitalInput REFRESHINFOS;
        DigitalInput TAKE_CMD;
        AnalogInput PREVIEWPRESET_CMD;
        AnalogInput PROGRAMPRESET_CMD;
        DigitalOutput BUSY;
        DigitalOutput RECALLING_FB;
        /// <summary>
        /// One-based array of 100 validity flags, indexed by preset number; APPLYRECALLPRESET reads
        /// it and PRESETVALIDCALLBACK writes it.
        /// </summary>
        InOutArray<DigitalOutput> VALID_FB;
        AnalogOutput PREVIEWPRESET_FB;
        AnalogOutput PROGRAMPRESET_FB;
        InOutArray<StringOutput> LABEL_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Set to 1 by a take request and cleared by the first screen-filter reply after it, so
        /// only that reply fires takes and unrequested screen-filter replies are ignored.
        /// </summary>
        ushort TAKECMDASKED = 0;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// A push on the refresh input runs the same 100-request refresh that the library can start
        /// through REFRESHINFOSCALLBACK.
        /// </summary>
        object REFRESHINFOS_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 185;
                REFRESHINFOSFN (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// The take is done in two steps: this handler only asks the device for the preview
        /// preset's screen filter, and PRESETSCREENFILTERCALLBACK sends the actual take commands
        /// when the reply arrives.
        /// </summary>
        object TAKE_CMD_OnPush_1(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                CrestronString TMP;
                TMP  = new CrestronString( Encoding, 256, this );
                
                __context__.SourceCodeLine = 190;
                // Zero preview feedback means no preset is loaded in preview, so the handler shows
                // a message and returns before the flag is set; no reply will then trigger a take.
                if ( Functions.TestForTrue  ( ( Functions.Not( PREVIEWPRESET_FB  .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 192;
                    libEvnenix.EvnenixInterface.displayMessage ("Please load a Master Preset in PREVIEW first") ; 
                    __context__.SourceCodeLine = 193;
                    return this; 
                    } 
                
                __context__.SourceCodeLine = 195;
                // The flag must be set before the request is sent, because the reply callback
                // returns at once if it finds the flag clear.
                TAKECMDASKED = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 196;
                // For example, with preset 7 in preview this reads
                // "DeviceObject/masterPresetBank/$bank/@items/7/status/@props/screenFilter", which
                // matches the fourth template registered in FunctionMain.
                TMP . UpdateValue ( "DeviceObject/masterPresetBank/$bank/@items/" + ( PREVIEWPRESET_FB  .Value ).ToString() + "/status/@props/screenFilter"  ) ; 
                __context__.SourceCodeLine = 197;
                SENDTODEVICE (  __context__ , ( libEvnenix.EvnenixInterface.buildGetFunction( TMP .ToString() ) )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Writes a tagged line to the trace console only, built in a 256-character buffer as
        /// "EvnenixMasterPreset: MSG1 MSG2".
        /// </summary>
        void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Encoding, 256, this );
            
            __context__.SourceCodeLine = 81;
            MakeString (  TMP, "{0}: {1} {2}", "EvnenixMasterPreset", MSG1 , MSG2  ) ; 
            __context__.SourceCodeLine = 82;
            Trace( "{0}\r\n", TMP ) ; 
            
            }
            
        /// <summary>
        /// Like LOG, but tags the text with -WARN and also passes it to the library's
        /// displayMessage.
        /// </summary>
        void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Encoding, 256, this );
            
            __context__.SourceCodeLine = 87;
            MakeString (  TMP, "{0}-WARN: {1} {2}", "EvnenixMasterPreset", MSG1 , MSG2  ) ; 
            __context__.SourceCodeLine = 88;
            libEvnenix.EvnenixInterface.displayMessage ( TMP ) ; 
            __context__.SourceCodeLine = 89;
            Trace( "{0}\r\n", TMP ) ; 
            
            }
            
        /// <summary>
        /// Like WARN, but tagged -ERROR; APPLYRECALLPRESET uses it to reject a preset that is out
        /// of range or not valid.
        /// </summary>
        void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Encoding, 256, this );
            
            __context__.SourceCodeLine = 94;
            MakeString (  TMP, "{0}-ERROR: {1} {2}", "EvnenixMasterPreset", MSG1 , MSG2  ) ; 
            __context__.SourceCodeLine = 95;
            libEvnenix.EvnenixInterface.displayMessage ( TMP ) ; 
            __context__.SourceCodeLine = 96;
            Trace( "{0}\r\n", TMP ) ; 
            
            }
            
        /// <summary>
        /// Sends one request through the library and then waits briefly with Delay(1). In loops
        /// such as the 100-read refresh or the per-group takes, this puts a pause between each
        /// send.
        /// </summary>
        void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND )
        
            { 
            __context__.SourceCodeLine = 102;
            libEvnenix.EvnenixInterface.send ( ( TOSEND )) ; 
            __context__.SourceCodeLine = 103;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Recalls preset PRESETINDEX into LOCATION by writing true to that slot's xRequest
        /// property. It does not update feedback itself: PREVIEWPRESET_FB and PROGRAMPRESET_FB
        /// change only when "isLoading" replies come back.
        /// </summary>
        void APPLYRECALLPRESET (  SplusExecutionContext __context__, ushort PRESETINDEX , CrestronString LOCATION )
        
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Encoding, 256, this );
            
            __context__.SourceCodeLine = 109;
            // Rejects indices above 100, the size of VALID_FB, and any preset the last refresh did
            // not report as valid. If no refresh has run yet, every flag is still 0, so every
            // recall is refused.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( PRESETINDEX > 100 )) || Functions.TestForTrue ( Functions.Not( VALID_FB[ PRESETINDEX ].Value )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 111;
                ERR (  __context__ , "Preset is not available", "" ) ; 
                __context__.SourceCodeLine = 112;
                return ; 
                } 
            
            __context__.SourceCodeLine = 114;
            // For example, index 12 and "PREVIEW" give the path
            // ".../control/load/$slot/@items/12/$preset/@items/PREVIEW/@props/xRequest" with value
            // true.
            TMP . UpdateValue ("{\"op\":\"replace\",\"path\":\"DeviceObject/masterPresetBank/control/load/$slot/@items/" +Functions.ItoA( PRESETINDEX ) + "/$preset/@items/" + LOCATION  + "/@props/xRequest\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 115;
            SENDTODEVICE (  __context__ , TMP ) ; 
            
            }
            
        /// <summary>
        /// Called by the library for "isValid" replies. Element 0 holds the preset number taken
        /// from the template's placeholder.
        /// </summary>
        public void PRESETVALIDCALLBACK (  libEvnenix.ResponseStruct RESP )
        
            { 
            ushort PRESETIDXTOUSE = 0;
            
            CrestronString REQUEST;
            REQUEST  = new CrestronString( Encoding, 256, this );
            
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 125;
                // The number is used directly as the VALID_FB index, so a reply "5" with a true
                // value sets output 5.
                PRESETIDXTOUSE = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 126;
                VALID_FB [ PRESETIDXTOUSE]. Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value ) ) ; 
                __context__.SourceCodeLine = 127;
                // A label is requested only for valid presets. When a preset becomes invalid, its
                // earlier label output is not cleared.
                if ( Functions.TestForTrue  ( ( VALID_FB[ PRESETIDXTOUSE ] .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 129;
                    // Builds the label path for the same preset number, so the reply comes back to
                    // PRESETLABELCALLBACK carrying that index.
                    MakeString ( REQUEST , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/control/@props/label", (short)PRESETIDXTOUSE) ; 
                    __context__.SourceCodeLine = 130;
                    SENDTODEVICE (  __context__ , ( libEvnenix.EvnenixInterface.buildGetFunction( REQUEST .ToString() ) )) ; 
                    } 
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles label replies: element 0 picks the label output, and the extracted string
        /// becomes its text.
        /// </summary>
        public void PRESETLABELCALLBACK (  libEvnenix.ResponseStruct RESP )
        
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 135;
                LABEL_FB[ Functions.Atoi( RESP.dataElts[ 0 ] ) ] . UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP.value )  ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles "isLoading" replies, whose two placeholders hold the slot number (element 0) and
        /// the location (element 1), in the same order that APPLYRECALLPRESET writes them.
        /// </summary>
        public void PRESETRECALLINGCALLBACK (  libEvnenix.ResponseStruct RESP )
        
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 139;
                // The location is matched by substring, so a location containing "PREVIEW" updates
                // the preview feedback and one containing "PROGRAM" updates the program feedback.
                // The two checks are independent of each other.
                if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW" , RESP.dataElts[ 1 ] ))  ) ) 
                    {
                    __context__.SourceCodeLine = 140;
                    PREVIEWPRESET_FB.Value = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    }
                
                __context__.SourceCodeLine = 141;
                if ( Functions.TestForTrue  ( ( Functions.Find( "PROGRAM" , RESP.dataElts[ 1 ] ))  ) ) 
                    {
                    __context__.SourceCodeLine = 142;
                    PROGRAMPRESET_FB.Value = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    }
                
                __context__.SourceCodeLine = 143;
                // The recalling flag follows the reply's value whatever the location, so it shows
                // whichever location reported last.
                RECALLING_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value ) ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Turns the screen-filter reply for a pending take into one xTake write per screen group
        /// listed in the filter.
        /// </summary>
        public void PRESETSCREENFILTERCALLBACK (  libEvnenix.ResponseStruct RESP )
        
            { 
            ushort I = 0;
            ushort SCREENFILTERNUM = 0;
            
            libEvnenix.ResponseStruct SCREENFILTERS;
            SCREENFILTERS  = new libEvnenix.ResponseStruct();
            
            CrestronString REQUEST;
            REQUEST  = new CrestronString( Encoding, 256, this );
            
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 151;
                // With no take pending, the reply only comes from some other read, so it is
                // dropped.
                if ( Functions.TestForTrue  ( ( Functions.Not( TAKECMDASKED ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 152;
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 153;
                // The flag is cleared before any sends, so each TAKE_CMD push fires the takes at
                // most once, even if more replies arrive.
                TAKECMDASKED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 155;
                libEvnenix.StringHelper.extractStringArrayFromValue( RESP.value , ref SCREENFILTERS ) ; 
                __context__.SourceCodeLine = 156;
                // An empty filter sends nothing. This check also keeps count - 1 from wrapping
                // around when the count is zero.
                if ( Functions.TestForTrue  ( ( SCREENFILTERS.count)  ) ) 
                    { 
                    __context__.SourceCodeLine = 158;
                    // For example, a filter of three groups gives a count of 3 and an end of 2, so
                    // the loop sends takes for elements 0, 1 and 2.
                    SCREENFILTERNUM = (ushort) ( (SCREENFILTERS.count - 1) ) ; 
                    __context__.SourceCodeLine = 159;
                    ushort __FN_FOREND_VAL__1 = (ushort)SCREENFILTERNUM;
                    ushort __FN_FORINIT_VAL__1 = (ushort)0;
                    for ( I  = __FN_FORINIT_VAL__1; (I  >= __FN_FORINIT_VAL__1) && (I  <= __FN_FOREND_VAL__1) ; I  += (ushort)1) 
                        { 
                        __context__.SourceCodeLine = 161;
                        // Each element is used as the screen-group item in the path
                        // ".../$screenGroup/@items/<element>/control/@props/xTake" with value
                        // true.
                        REQUEST  .UpdateValue ("{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" +SCREENFILTERS . getElt ( (ushort)( I )) + "/control/@props/xTake\", \"value\":true}"  ) ; 
                        __context__.SourceCodeLine = 162;
                        SENDTODEVICE (  __context__ , REQUEST ) ; 
                        __context__.SourceCodeLine = 159;
                        } 
                    
                    } 
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Asks for the validity of presets 1 to 100, one request at a time with SENDTODEVICE's
        /// pause between them. The replies then drive the chain of validity and label requests.
        /// </summary>
        void REFRESHINFOSFN (  SplusExecutionContext __context__ )
        
            { 
            ushort I = 0;
            
            CrestronString TMP;
            TMP  = new CrestronString( Encoding, 256, this );
            
            __context__.SourceCodeLine = 171;
            ushort __FN_FOREND_VAL__1 = (ushort)100;
            ushort __FN_FORINIT_VAL__1 = (ushort)1;
            // The lower-bound test in the loop condition stops the loop if the ushort counter
            // wraps around; with the range 1 to 100 it ends after exactly 100 requests.
            for ( I  = __FN_FORINIT_VAL__1; (I  >= __FN_FORINIT_VAL__1) && (I  <= __FN_FOREND_VAL__1) ; I  += (ushort)1) 
                { 
                __context__.SourceCodeLine = 173;
                MakeString ( TMP , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/@props/isValid", (short)I) ; 
                __context__.SourceCodeLine = 174;
                SENDTODEVICE (  __context__ , ( libEvnenix.EvnenixInterface.buildGetFunction( TMP .ToString() ) )) ; 
                __context__.SourceCodeLine = 171;
                } 
            
            
            }
            
        /// <summary>
        /// Assigned as the register's retrieveInfoFn, so the library can start the same refresh as
        /// the REFRESHINFOS input.
        /// </summary>
        public void REFRESHINFOSCALLBACK ()
        
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 178;
                REFRESHINFOSFN (  __context__  ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Each new value on the preview input is tried as a recall into "PREVIEW"; the checks in
        /// APPLYRECALLPRESET decide whether anything is sent.
        /// </summary>
        object PREVIEWPRESET_CMD_OnChange_2(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 201;
                APPLYRECALLPRESET (  __context__ , (ushort)( PREVIEWPRESET_CMD  .UshortValue ), "PREVIEW" ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Same as the preview handler, but recalls into "PROGRAM".
        /// </summary>
        object PROGRAMPRESET_CMD_OnChange_3(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 205;
                APPLYRECALLPRESET (  __context__ , (ushort)( PROGRAMPRESET_CMD  .UshortValue ), "PROGRAM" ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Fills in a single callback register, one template and callback pair per reply path, then
        /// hands it to the library and clears the take flag.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            libEvnenix.parser.CallbackRegister REGISTERREPLY = new libEvnenix.parser.CallbackRegister();
            
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 215;
                REGISTERREPLY.name = "EvnenixMasterPreset" ; 
                __context__.SourceCodeLine = 216;
                // Registration waits until initialization is complete, so the signals created in
                // LogosSplusInitialize exist before any callback can write them.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 219;
                // Each template is followed by the parser callback for that reply path; _?_VAL_!_
                // marks the parts that the callbacks read back from dataElts.
                REGISTERREPLY.addParserTemplate( "\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/@props/isValid\"" )  ; 
                __context__.SourceCodeLine = 220;
                REGISTERREPLY  .parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETVALIDCALLBACK ) ; 
                __context__.SourceCodeLine = 222;
                REGISTERREPLY.addParserTemplate( "\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/control/@props/label\"" )  ; 
                __context__.SourceCodeLine = 223;
                REGISTERREPLY  .parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETLABELCALLBACK ) ; 
                __context__.SourceCodeLine = 225;
                // This template has two placeholders, the slot and the location, matching the
                // write path built in APPLYRECALLPRESET.
                REGISTERREPLY.addParserTemplate( "\"DeviceObject/masterPresetBank/control/load/$slot/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/isLoading\"" )  ; 
                __context__.SourceCodeLine = 226;
                REGISTERREPLY  .parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETRECALLINGCALLBACK ) ; 
                __context__.SourceCodeLine = 228;
                REGISTERREPLY.addParserTemplate( "\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/@props/screenFilter\"" )  ; 
                __context__.SourceCodeLine = 229;
                REGISTERREPLY  .parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction( PRESETSCREENFILTERCALLBACK ) ; 
                __context__.SourceCodeLine = 234;
                REGISTERREPLY  .retrieveInfoFn  = new libEvnenix.parser.CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ; 
                __context__.SourceCodeLine = 235;
                // Registration happens once, after all four pairs and the refresh function are set
                // on the register.
                libEvnenix.EvnenixInterface.addFunctionRegister( REGISTERREPLY) ; 
                __context__.SourceCodeLine = 237;
                TAKECMDASKED = (ushort) ( 0 ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Creates every signal and registers it under its join index, then attaches the four input
        /// handlers.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
            
            TAKE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
            
            BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
            
            RECALLING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( RECALLING_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( RECALLING_FB__DigitalOutput__, RECALLING_FB );
            
            VALID_FB = new InOutArray<DigitalOutput>( 100, this );
            // The arrays are one-based, so element i+1 gets the join VALID_FB__DigitalOutput__ +
            // i: preset 1 is at join 2 and preset 100 at join 101.
            for( uint i = 0; i < 100; i++ )
            {
                VALID_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( VALID_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( VALID_FB__DigitalOutput__ + i, VALID_FB[i+1] );
            }
            
            PREVIEWPRESET_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PREVIEWPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PREVIEWPRESET_CMD__AnalogSerialInput__, PREVIEWPRESET_CMD );
            
            PROGRAMPRESET_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PROGRAMPRESET_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PROGRAMPRESET_CMD__AnalogSerialInput__, PROGRAMPRESET_CMD );
            
            PREVIEWPRESET_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PREVIEWPRESET_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PREVIEWPRESET_FB__AnalogSerialOutput__, PREVIEWPRESET_FB );
            
            PROGRAMPRESET_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PROGRAMPRESET_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PROGRAMPRESET_FB__AnalogSerialOutput__, PROGRAMPRESET_FB );
            
            LABEL_FB = new InOutArray<StringOutput>( 100, this );
            // Label 1 is at join 2 and label 100 at join 101, matching the shared numbering
            // described at ERROR_TXT__AnalogSerialOutput__.
            for( uint i = 0; i < 100; i++ )
            {
                LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
            }
            
            ERROR_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
            }
            
            
            // The two digital inputs act only on a push. The two analog inputs act on every
            // change, so setting the same value again does not send a recall.
            REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
            TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_CMD_OnPush_1, false ) );
            PREVIEWPRESET_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PREVIEWPRESET_CMD_OnChange_2, false ) );
            PROGRAMPRESET_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PROGRAMPRESET_CMD_OnChange_3, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        public UserModuleClass_LIVEPREMIER_MASTERPRESET_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result in the style of S+ code.
        /// </summary>
        public int IsNull( object obj ){ if ( obj == null ) { return 1; } return 0; }
       
        
        
        
        /// <summary>
        /// Thin wrapper around CEvent that turns each boolean result into 1 or 0.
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
        /// Thin wrapper around CMutex that returns 1 or 0 from WaitForMutex.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
        /// <summary>
        /// Non-volatile storage structure for the module; it declares no fields.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
    
    }
}
