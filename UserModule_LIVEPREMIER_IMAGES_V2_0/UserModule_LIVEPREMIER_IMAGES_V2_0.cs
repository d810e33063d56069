/*
 * Mirrors the state of up to 48 still images on a device onto this module's outputs. FunctionMain
 * registers path templates with libEvnenix, each paired with a callback. Each callback handles one
 * image property, takes the image number from the first data element of the response, and writes
 * the matching 1-based output slot. A push on REFRESHINFOS, or the registered retrieve callback,
 * runs REFRESHINFOSFN. It requests every image's whole status, pauses, then asks for capability
 * and label only for images flagged available and valid. Stored width and height feed the derived
 * FORMAT_FB text, and each width or height reply also triggers a capability request for that
 * image.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_IMAGES_V2_0
{
    /// <summary>
    /// Holds the module's signals and the callbacks handed to libEvnenix. Every per-image output
    /// array has 48 entries addressed 1 to 48, so an image number read from a response is used
    /// directly as the array index.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_IMAGES_V2_0 : SplusObject
    {
        /// <summary>
        /// Declared static, so a single instance is shared by every object of this class rather
        /// than one per module instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Signal numbers are the first slot of each block. Each per-image block is 48 wide, so
        /// AVAILABLE_FB covers digital outputs 1 to 48 and VALID_FB starts at 1 + 48 = 49. BUSY
        /// alone holds digital output 0.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint BUSY__DigitalOutput__ = 0;
        const uint AVAILABLE_FB__DigitalOutput__ = 1;
        /// <summary>
        /// Each digital start is the previous start plus 48: 49, 97, 145 and 193.
        /// OUTOFCAPABILITIES_FB therefore ends at 240.
        /// </summary>
        const uint VALID_FB__DigitalOutput__ = 49;
        const uint USEDINPROGRAM_FB__DigitalOutput__ = 97;
        const uint USEDINPREVIEW_FB__DigitalOutput__ = 145;
        const uint OUTOFCAPABILITIES_FB__DigitalOutput__ = 193;
        /// <summary>
        /// Analog and string outputs share one numbering space. Width takes 0 to 47, height 48 to
        /// 95, format 96 to 143, capabilities 144 to 191 and label 192 to 239.
        /// </summary>
        const uint IMAGEWIDTH_FB__AnalogSerialOutput__ = 0;
        const uint IMAGEHEIGHT_FB__AnalogSerialOutput__ = 48;
        const uint FORMAT_FB__AnalogSerialOutput__ = 96;
        const uint CAPABILITIES_FB__AnalogSerialOutput__ = 144;
        const uint LABEL_FB__AnalogSerialOutput__ = 192;
        /// <summary>
        /// ERROR_TXT is a single string output placed right after the label block, at 192 + 48 =
        /// 240.
        /// </summary>
        const uint ERROR_TXT__AnalogSerialOutput__ = 240;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> AVAILABLE_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> VALID_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> USEDINPROGRAM_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> USEDINPREVIEW_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> OUTOFCAPABILITIES_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> IMAGEWIDTH_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> IMAGEHEIGHT_FB;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> FORMAT_FB;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> CAPABILITIES_FB;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> LABEL_FB;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> ERROR_TXT;
        
        /// <summary>
        /// Holds the module's non-volatile structure; SplusNVRAM declares no fields, so nothing is
        /// kept in it.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Joins a fixed module tag with the two message parts as "tag: MSG1 MSG2" in a fresh
        /// 256-character ASCII buffer, then writes the text to the trace output only.
        /// </summary>
        private void LOG ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString MSG;
            MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 76;
            MakeString ( MSG , "{0}: {1} {2}", "EvnenixImages", MSG1, MSG2 ) ; 
            __context__.SourceCodeLine = 77;
            Trace( "{0}\r\n", MSG ) ; 
            
            }
            
        /// <summary>
        /// Same layout as LOG with a "-WARN" suffix on the tag. The text also goes to libEvnenix
        /// displayMessage before it is traced.
        /// </summary>
        private void WARN ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString MSG;
            MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 82;
            MakeString ( MSG , "{0}-WARN: {1} {2}", "EvnenixImages", MSG1, MSG2 ) ; 
            __context__.SourceCodeLine = 83;
            libEvnenix.EvnenixInterface . displayMessage ( MSG.ToString() ) ; 
            __context__.SourceCodeLine = 84;
            Trace( "{0}\r\n", MSG ) ; 
            
            }
            
        /// <summary>
        /// Same as WARN but tagged "-ERROR". The message is shown through displayMessage and then
        /// traced.
        /// </summary>
        private void ERR ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString MSG;
            MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 89;
            MakeString ( MSG , "{0}-ERROR: {1} {2}", "EvnenixImages", MSG1, MSG2 ) ; 
            __context__.SourceCodeLine = 90;
            libEvnenix.EvnenixInterface . displayMessage ( MSG.ToString() ) ; 
            __context__.SourceCodeLine = 91;
            Trace( "{0}\r\n", MSG ) ; 
            
            }
            
        /// <summary>
        /// Sends one prepared request through libEvnenix and then pauses. S+ Delay counts
        /// hundredths of a second, so each request adds about 10 ms. A loop of 48 requests
        /// therefore takes at least about half a second.
        /// </summary>
        private void SENDTODEVICE ( SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            libEvnenix.EvnenixInterface . send ( TOSEND.ToString() ) ; 
            __context__.SourceCodeLine = 98;
            Functions.Delay ( (int) ( 1 )) ; 
            
            }
            
        /// <summary>
        /// Rebuilds the "WIDTHxHEIGHT" text for one image from the values currently held in the
        /// width and height outputs. For example, 1920 and 1080 give "1920x1080".
        /// </summary>
        private void DISPLAYFORMAT ( SplusExecutionContext __context__, ushort INDEX ) 
            { 
            __context__.SourceCodeLine = 105;
            // Only available images get a new format text; for an unavailable image the previous
            // text stays on the output.
            if ( Functions.TestForTrue  ( ( AVAILABLE_FB[ INDEX ] .Value)  ) ) 
                {
                __context__.SourceCodeLine = 106;
                FORMAT_FB [ INDEX ] .UpdateValue ( Functions.ItoA( (int) ( IMAGEWIDTH_FB[ INDEX ] .UshortValue ) ) + "x" + Functions.ItoA( (int) ( IMAGEHEIGHT_FB[ INDEX ] .UshortValue ) ) ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Handles a whole-status reply for one image. The reply's value is deserialized into an
        /// ImageStatusValue, and each flag and size is copied to its output only when it differs
        /// from what the output already holds. The image number comes from the first data element.
        /// </summary>
        public void IMAGESTATECALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            ushort NIMAGE = 0;
            
            ushort UVALUE = 0;
            
            libEvnenix.json.images.ImageStatusValue ISTATE;
            ISTATE  = new libEvnenix.json.images.ImageStatusValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 114;
                // Values shorter than 20 characters are dropped before deserialize is attempted,
                // so short or empty replies change no output.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP .value ) < 20 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 115;
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 116;
                NIMAGE = (ushort) ( Functions.Atoi( RESP.dataElts[0] ) ) ; 
                __context__.SourceCodeLine = 117;
                ISTATE . deserialize ( RESP.value.ToString()) ; 
                __context__.SourceCodeLine = 118;
                // Availability and validity are written before the early return below, so these
                // two flags update even for an image that fails the check.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AVAILABLE_FB[ NIMAGE ] .Value != ISTATE.value.props.uIsAvailable ))  ) ) 
                    {
                    __context__.SourceCodeLine = 119;
                    AVAILABLE_FB[ NIMAGE ]  .Value = (ushort) ( ISTATE.value.props.uIsAvailable ) ; 
                    }
                
                __context__.SourceCodeLine = 121;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALID_FB[ NIMAGE ] .Value != ISTATE.value.props.uIsValid ))  ) ) 
                    {
                    __context__.SourceCodeLine = 122;
                    VALID_FB[ NIMAGE ]  .Value = (ushort) ( ISTATE.value.props.uIsValid ) ; 
                    }
                
                __context__.SourceCodeLine = 124;
                // An image that is not available or not valid stops here. Its capability, program,
                // preview, size and format outputs keep whatever values they held before.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( AVAILABLE_FB[ NIMAGE ] .Value ) ) || Functions.TestForTrue ( Functions.Not( VALID_FB[ NIMAGE ] .Value ) ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 125;
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 127;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTOFCAPABILITIES_FB[ NIMAGE ] .Value != ISTATE.value.props.uOutOfCapability ))  ) ) 
                    {
                    __context__.SourceCodeLine = 128;
                    OUTOFCAPABILITIES_FB[ NIMAGE ]  .Value = (ushort) ( ISTATE.value.props.uOutOfCapability ) ; 
                    }
                
                __context__.SourceCodeLine = 130;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPROGRAM_FB[ NIMAGE ] .Value != ISTATE.value.props.uIsOnProgram ))  ) ) 
                    {
                    __context__.SourceCodeLine = 131;
                    USEDINPROGRAM_FB[ NIMAGE ]  .Value = (ushort) ( ISTATE.value.props.uIsOnProgram ) ; 
                    }
                
                __context__.SourceCodeLine = 133;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPREVIEW_FB[ NIMAGE ] .Value != ISTATE.value.props.uIsOnPreview ))  ) ) 
                    {
                    __context__.SourceCodeLine = 134;
                    USEDINPREVIEW_FB[ NIMAGE ]  .Value = (ushort) ( ISTATE.value.props.uIsOnPreview ) ; 
                    }
                
                __context__.SourceCodeLine = 136;
                // LowWord keeps the low 16 bits of the width so it fits an analog output. 1920
                // stays 1920, while 65536 + 5 would become 5.
                UVALUE = (ushort) ( Functions.LowWord( (uint) ( ISTATE.value.props.imageWidth ) ) ) ; 
                __context__.SourceCodeLine = 137;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEWIDTH_FB[ NIMAGE ] .UshortValue != UVALUE ))  ) ) 
                    {
                    __context__.SourceCodeLine = 138;
                    IMAGEWIDTH_FB[ NIMAGE ]  .Value = (ushort) ( UVALUE ) ; 
                    }
                
                __context__.SourceCodeLine = 139;
                UVALUE = (ushort) ( Functions.LowWord( (uint) ( ISTATE.value.props.imageHeight ) ) ) ; 
                __context__.SourceCodeLine = 140;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEHEIGHT_FB[ NIMAGE ] .UshortValue != UVALUE ))  ) ) 
                    {
                    __context__.SourceCodeLine = 141;
                    IMAGEHEIGHT_FB[ NIMAGE ]  .Value = (ushort) ( UVALUE ) ; 
                    }
                
                __context__.SourceCodeLine = 143;
                // Refreshes the format text from the sizes just stored; DISPLAYFORMAT applies its
                // own availability check.
                DISPLAYFORMAT (  __context__ , (ushort)( NIMAGE )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Sets the availability flag from a single-property reply. isValueTrue turns the reply
        /// value into 1 or 0, which is written without a change check.
        /// </summary>
        public void IMAGEAVAILABLECALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 149;
                AVAILABLE_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP .value.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Sets the validity flag of the image named by the first data element from a
        /// single-property reply.
        /// </summary>
        public void IMAGEVALIDCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 154;
                VALID_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP .value.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Stores a single width reply as an integer and rebuilds the format text with whatever
        /// height is already stored. If an available image gets width 1920 while its height output
        /// is still 0, the format reads "1920x0" until the height reply arrives.
        /// </summary>
        public void IMAGEWIDTHCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            ushort NIMAGE = 0;
            
            CrestronString PATH_STRING;
            PATH_STRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 160;
                NIMAGE = (ushort) ( Functions.Atoi( RESP.dataElts[0] ) ) ; 
                __context__.SourceCodeLine = 161;
                IMAGEWIDTH_FB[ NIMAGE ]  .Value = (ushort) ( Functions.Atoi( RESP .value ) ) ; 
                __context__.SourceCodeLine = 161;
                DISPLAYFORMAT (  __context__ , (ushort)( NIMAGE )) ; 
                __context__.SourceCodeLine = 163;
                // The {0:d} format writes the image number in decimal, so image 3 produces a path
                // containing "@items/3/status". That path is the one the capability template in
                // FunctionMain matches.
                MakeString ( PATH_STRING , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", NIMAGE) ; 
                __context__.SourceCodeLine = 164;
                // Requests the capability for this image, so every width reply is followed by a
                // capability query for the same image.
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( PATH_STRING.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Mirror of IMAGEWIDTHCALLBACK for height. It stores the value, rebuilds the format with
        /// the stored width, and requests the same capability path.
        /// </summary>
        public void IMAGEHEIGHTCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            ushort NIMAGE = 0;
            
            CrestronString PATH_STRING;
            PATH_STRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 170;
                NIMAGE = (ushort) ( Functions.Atoi( RESP.dataElts[0] ) ) ; 
                __context__.SourceCodeLine = 171;
                IMAGEHEIGHT_FB[ NIMAGE ]  .Value = (ushort) ( Functions.Atoi( RESP .value ) ) ; 
                __context__.SourceCodeLine = 171;
                DISPLAYFORMAT (  __context__ , (ushort)( NIMAGE )) ; 
                __context__.SourceCodeLine = 173;
                MakeString ( PATH_STRING , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", NIMAGE) ; 
                __context__.SourceCodeLine = 174;
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( PATH_STRING.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Copies the on-program flag of one image from a single-property reply, converted to 1 or
        /// 0 by isValueTrue.
        /// </summary>
        public void IMAGEONPROGCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 178;
                USEDINPROGRAM_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP .value.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Copies the on-preview flag of one image from a single-property reply, converted to 1 or
        /// 0 by isValueTrue.
        /// </summary>
        public void IMAGEONPREVCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 182;
                USEDINPREVIEW_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP .value.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Copies the out-of-capability flag of one image, converted to 1 or 0 by isValueTrue.
        /// </summary>
        public void IMAGEOUTOFCAPABILITIESCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 186;
                OUTOFCAPABILITIES_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP .value.ToString() )) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Writes the capability text pulled out of the reply by extractValueString to the image's
        /// string output.
        /// </summary>
        public void IMAGECAPABILITIESCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 190;
                CAPABILITIES_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP .value.ToString() )  ) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Writes the label text pulled out of the reply by extractValueString to the image's
        /// string output.
        /// </summary>
        public void IMAGELABELCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 194;
                LABEL_FB[ Functions.Atoi( RESP.dataElts[0] ) ]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP .value.ToString() )  ) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Runs a full refresh in two passes over images 1 to 48, with BUSY held high for the whole
        /// run. Both the push handler and the library retrieve callback call it.
        /// </summary>
        private void REFRESHINFOSFN (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            CrestronString PATH_STRING;
            PATH_STRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 203;
            BUSY  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 204;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)48; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // With a positive step the test reduces to 1 <= I <= 48, so exactly 48 status requests
            // are sent, each followed by the delay in SENDTODEVICE.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 207;
                MakeString ( PATH_STRING , "DeviceObject/$still/@items/{0:d}/status", I) ; 
                __context__.SourceCodeLine = 208;
                SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( PATH_STRING.ToString() )) ; 
                __context__.SourceCodeLine = 204;
                } 
            
            __context__.SourceCodeLine = 210;
            // A further 20 hundredths of a second (about 200 ms) lets replies to the first pass
            // set AVAILABLE_FB and VALID_FB through IMAGESTATECALLBACK. The second pass reads
            // those flags.
            Functions.Delay ( (int) ( 20 )) ; 
            __context__.SourceCodeLine = 211;
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)48; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I >= __FN_FORSTART_VAL__2) && (I <= __FN_FOREND_VAL__2) ) : ( (I <= __FN_FORSTART_VAL__2) && (I >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 213;
                // Only images currently flagged both available and valid get capability and label
                // requests, so a refresh sends between 48 and 144 requests in total.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( AVAILABLE_FB[ I ] .Value ) && Functions.TestForTrue ( VALID_FB[ I ] .Value ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 216;
                    MakeString ( PATH_STRING , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", I) ; 
                    __context__.SourceCodeLine = 217;
                    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( PATH_STRING.ToString() )) ; 
                    __context__.SourceCodeLine = 219;
                    MakeString ( PATH_STRING , "DeviceObject/$still/@items/{0:d}/control/@props/label", I) ; 
                    __context__.SourceCodeLine = 220;
                    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( PATH_STRING.ToString() )) ; 
                    } 
                
                __context__.SourceCodeLine = 211;
                } 
            __context__.SourceCodeLine = 222;
            // Goes low only after both passes have been sent; replies may still arrive after this
            // point.
            BUSY  .Value = (ushort) ( 0 ) ; 
            
            
            }
            
        /// <summary>
        /// Entry point given to libEvnenix as retrieveInfoFn. It sets up a delegate-thread context
        /// and runs the same refresh as a push on REFRESHINFOS.
        /// </summary>
        public void REFRESHINFOSCALLBACK ( ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 224;
                REFRESHINFOSFN (  __context__  ) ; 
            }
            finally
                { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Runs on the rising edge of REFRESHINFOS. Any exception from the refresh goes to
        /// ObjectCatchHandler, and the event is always finished in the finally block.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs) __EventInfo__;
            
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 230;
                REFRESHINFOSFN (  __context__  ) ; 
                
                
            }
            catch(Exception e)
                { ObjectCatchHandler(e); }
            finally
                { ObjectFinallyHandler( __SignalEventArg__ );
                }
                
            return this;
            
        }
        
    
    /// <summary>
    /// Builds one CallbackRegister for this module, fills it with templates and callbacks, and
    /// hands it to libEvnenix.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        libEvnenix.parser.CallbackRegister CB;
        CB  = new libEvnenix.parser.CallbackRegister();
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 241;
            CB .name = "EvnenixImages" ; 
            __context__.SourceCodeLine = 242;
            // The templates and callbacks are set only after this wait returns.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 245;
            // Each template is followed by the callback that handles the property named at its
            // end. The _?_VAL_!_ segment sits where the image number appears, which the callbacks
            // read from dataElts[0]. Keep the template-then-parserFn order when adding entries.
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isAvailable\"") ; 
            __context__.SourceCodeLine = 246;
            CB .parserFn = IMAGEAVAILABLECALLBACK; 
            __context__.SourceCodeLine = 248;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isValid\"") ; 
            __context__.SourceCodeLine = 249;
            CB .parserFn = IMAGEVALIDCALLBACK; 
            __context__.SourceCodeLine = 251;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/imageWidth\"") ; 
            __context__.SourceCodeLine = 252;
            CB .parserFn = IMAGEWIDTHCALLBACK; 
            __context__.SourceCodeLine = 254;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/imageHeight\"") ; 
            __context__.SourceCodeLine = 255;
            CB .parserFn = IMAGEHEIGHTCALLBACK; 
            __context__.SourceCodeLine = 257;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isOnProgram\"") ; 
            __context__.SourceCodeLine = 258;
            CB .parserFn = IMAGEONPROGCALLBACK; 
            __context__.SourceCodeLine = 260;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isOnPreview\"") ; 
            __context__.SourceCodeLine = 261;
            CB .parserFn = IMAGEONPREVCALLBACK; 
            __context__.SourceCodeLine = 263;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/outOfCapability\"") ; 
            __context__.SourceCodeLine = 264;
            CB .parserFn = IMAGEOUTOFCAPABILITIESCALLBACK; 
            __context__.SourceCodeLine = 266;
            // Capability is the only template under the preconfig path. It matches the requests
            // built in the width, height and refresh code.
            CB . addParserTemplate ( "\"DeviceObject/preconfig/stills/current/$still/@items/_?_VAL_!_/status/@props/capability\"") ; 
            __context__.SourceCodeLine = 267;
            CB .parserFn = IMAGECAPABILITIESCALLBACK; 
            __context__.SourceCodeLine = 269;
            CB . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/control/@props/label\"") ; 
            __context__.SourceCodeLine = 270;
            CB .parserFn = IMAGELABELCALLBACK; 
            __context__.SourceCodeLine = 274;
            // The whole-status path is added with addParserTemplateNoRegister rather than
            // addParserTemplate. It is paired with IMAGESTATECALLBACK, which answers the first
            // refresh pass.
            CB . addParserTemplateNoRegister ( "\"DeviceObject/$still/@items/_?_VAL_!_/status\"") ; 
            __context__.SourceCodeLine = 275;
            CB .parserFn = IMAGESTATECALLBACK; 
            __context__.SourceCodeLine = 278;
            // Lets the library start a refresh through REFRESHINFOSCALLBACK as well as the
            // REFRESHINFOS input.
            CB .retrieveInfoFn = REFRESHINFOSCALLBACK; 
            __context__.SourceCodeLine = 279;
            // Hands the filled register to libEvnenix; every template and callback must be set
            // before this call.
            libEvnenix.EvnenixInterface . addFunctionRegister ( CB ) ; 
            
            
        }
        catch(Exception e)
            { ObjectCatchHandler(e); }
        finally
            { ObjectFinallyHandler();
            }
            
        return __obj__;
        }
        
    
    /// <summary>
    /// Creates every signal and records it in the framework's lists under its signal number. Array
    /// slot i+1 maps to block start + i.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        // For example, AVAILABLE_FB[5] is digital output 1 + 4 = 5, and VALID_FB[5] is 49 + 4 =
        // 53.
        AVAILABLE_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            AVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
        }
        
        VALID_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            VALID_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( VALID_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( VALID_FB__DigitalOutput__ + i, VALID_FB[i+1] );
        }
        
        USEDINPROGRAM_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            USEDINPROGRAM_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPROGRAM_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPROGRAM_FB__DigitalOutput__ + i, USEDINPROGRAM_FB[i+1] );
        }
        
        USEDINPREVIEW_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            USEDINPREVIEW_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPREVIEW_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPREVIEW_FB__DigitalOutput__ + i, USEDINPREVIEW_FB[i+1] );
        }
        
        OUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            OUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, OUTOFCAPABILITIES_FB[i+1] );
        }
        
        IMAGEWIDTH_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGEWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMAGEWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IMAGEWIDTH_FB__AnalogSerialOutput__ + i, IMAGEWIDTH_FB[i+1] );
        }
        
        IMAGEHEIGHT_FB = new InOutArray<AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGEHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMAGEHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IMAGEHEIGHT_FB__AnalogSerialOutput__ + i, IMAGEHEIGHT_FB[i+1] );
        }
        
        FORMAT_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            FORMAT_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
        }
        
        CAPABILITIES_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            CAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
        }
        
        LABEL_FB = new InOutArray<StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        // A one-element array, so ERROR_TXT[1] is string output 240.
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        
        // Attaches the push handler so that a rising edge on REFRESHINFOS starts a refresh.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        // Fills the attribute list of the empty NVRAM structure and exposes it through the base
        // NVRAM property.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Nothing to initialize here; all set-up happens in LogosSplusInitialize and FunctionMain.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference and string encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_IMAGES_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, giving an integer test in S+ style.
    /// </summary>
    public int IsNull( object obj )
        {
        if (obj == null) return 1; else return 0;
        }
    
    
    /// <summary>
    /// Non-volatile structure with no members, so it stores nothing across restarts.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool. Wait returns 1 when
    /// the event is signalled within the timeout.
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
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of bool.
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
