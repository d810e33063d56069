/*
 * Mirrors a device's still-image library onto control signals: for 50 library slots it reports
 * valid and used flags, file name, capability text and a WIDTHxHEIGHT format, and for still items
 * it reports and sets the assigned source image. FunctionMain registers path templates and
 * callbacks with EvnenixInterface, which later calls the public callback methods as replies
 * arrive; each reads the item number from dataElts[0] and writes that 1-based output.
 * REFRESHINFOS, or the registered retrieve-info hook, sends get requests for every slot, and an
 * analog change sends a replace command. DIMENSIONLIST keeps width and height so the format text
 * can be rebuilt when either arrives.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using libEvnenix;
using libEvnenix.json.images;

namespace UserModule_LIVEPREMIER_IMAGESLIBRARY_V2_0
{
    /// <summary>
    /// Signal arrays are 1-based with 50 entries each, except ERROR_TXT with one, and the item
    /// numbers parsed from device replies are used as-is as indexes into them.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_IMAGESLIBRARY_V2_0 : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Inputs are numbered per signal type, so REFRESHINFOS and the first IMAGEAFFECTATION_CMD
        /// input can both start at 0.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint IMAGEAFFECTATION_CMD__AnalogSerialInput__ = 0;
        /// <summary>
        /// Digital outputs run BUSY at 0, VALID_FB at 1..50 and USED_FB at 51..100; analog and
        /// serial outputs run IMAGEAFFECTATION_FB 0..49, CAPABILITIES_FB 50..99, FORMAT_FB
        /// 100..149, FILENAME_FB 150..199 and ERROR_TXT at 200. Changing an array size means
        /// shifting every base that follows it.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint VALID_FB__DigitalOutput__ = 1;
        const uint USED_FB__DigitalOutput__ = 51;
        const uint IMAGEAFFECTATION_FB__AnalogSerialOutput__ = 0;
        const uint CAPABILITIES_FB__AnalogSerialOutput__ = 50;
        const uint FORMAT_FB__AnalogSerialOutput__ = 100;
        const uint FILENAME_FB__AnalogSerialOutput__ = 150;
        const uint ERROR_TXT__AnalogSerialOutput__ = 200;
        DigitalInput REFRESHINFOS;
        InOutArray<AnalogInput> IMAGEAFFECTATION_CMD;
        DigitalOutput BUSY;
        InOutArray<DigitalOutput> VALID_FB;
        InOutArray<DigitalOutput> USED_FB;
        InOutArray<AnalogOutput> IMAGEAFFECTATION_FB;
        InOutArray<StringOutput> CAPABILITIES_FB;
        InOutArray<StringOutput> FORMAT_FB;
        InOutArray<StringOutput> FILENAME_FB;
        InOutArray<StringOutput> ERROR_TXT;
		/// <summary>
		/// Cached width and height per library slot, indexed like the 1-based outputs; the status,
		/// width and height callbacks write it and DISPLAYFORMAT reads both fields together.
		/// </summary>
		IMAGEDIMENSION[] DIMENSIONLIST;
		SplusNVRAM _SplusNVRAM = null;
		
		
		/// <summary>
		/// Builds "EvnenixImagesLibrary: MSG1 MSG2" in a 256-character ASCII buffer and writes it
		/// only to the trace console, whereas WARN and ERR also pass the text to
		/// EvnenixInterface.displayMessage.
		/// </summary>
		void LOG( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
			{
			CrestronString TMP; TMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 86;
			MakeString ( TMP , "{0}: {1} {2}", "EvnenixImagesLibrary" ,  
				MSG1 ,  
				MSG2 ) ; 
			__context__.SourceCodeLine = 87;
			Trace( "{0}\r\n", TMP ) ; 
			
			
			
			
			}
			
		
		
		
		
		/// <summary>
		/// Same pattern as LOG with a -WARN tag, but the text goes to
		/// EvnenixInterface.displayMessage before the trace.
		/// </summary>
		void WARN( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
			{
			CrestronString TMP; TMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 92;
			MakeString ( TMP , "{0}-WARN: {1} {2}", "EvnenixImagesLibrary" ,  
				MSG1 ,  
				MSG2 ) ; 
			__context__.SourceCodeLine = 93;
			EvnenixInterface . displayMessage ( TMP.ToString() ) ; 
			__context__.SourceCodeLine = 94;
			Trace( "{0}\r\n", TMP ) ; 
			
			
			
			
			}
			
		
		
		
		
		/// <summary>
		/// Same pattern as WARN, with an -ERROR tag.
		/// </summary>
		void ERR( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
			{
			CrestronString TMP; TMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 99;
			MakeString ( TMP , "{0}-ERROR: {1} {2}", "EvnenixImagesLibrary" ,  
				MSG1 ,  
				MSG2 ) ; 
			__context__.SourceCodeLine = 100;
			EvnenixInterface . displayMessage ( TMP.ToString() ) ; 
			__context__.SourceCodeLine = 101;
			Trace( "{0}\r\n", TMP ) ; 
			
			
			
			
			}
			
		
		
		
		
		/// <summary>
		/// Sends the string through EvnenixInterface, then pauses one hundredth of a second (the
		/// unit SIMPL+ Delay uses), so a loop of sends is paced: 50 sends take at least half a
		/// second.
		/// </summary>
		void SENDTODEVICE( SplusExecutionContext __context__, CrestronString TOSEND ) 
			{
			
			
			EvnenixInterface . send ( TOSEND.ToString() ) ; 
			__context__.SourceCodeLine = 108;
			Functions.Delay (  (int) ( 1 ) ) ; 
			
			
			
			
			}
			
		
		
		
		
		/// <summary>
		/// Writes FORMAT_FB only while the slot's VALID_FB is high, so an invalid slot keeps its
		/// last text. Width and height arrive in separate callbacks and the cache starts at 0, so
		/// the text can read e.g. 1920x0 until the height reply comes.
		/// </summary>
		void DISPLAYFORMAT( SplusExecutionContext __context__, ushort INDEX ) 
			{
			
			
			__context__.SourceCodeLine = 115;
			if ( Functions.TestForTrue  ( ( VALID_FB[ INDEX ] .Value)  ) ) 
				{
				__context__.SourceCodeLine = 116;
				FORMAT_FB [ INDEX]  .UpdateValue ( Functions.ItoA (  (int) ( DIMENSIONLIST[ INDEX ].WIDTH ) ) + "x" + Functions.ItoA (  (int) ( DIMENSIONLIST[ INDEX ].HEIGHT ) ) ) ; 
				}
			
			
			}
			
		
		
		
		
		/// <summary>
		/// Handles a whole status object for one slot: deserialize parses the reply text into
		/// V.value. The valid and used outputs are written only when they differ from the current
		/// output. If the slot is not valid the method returns before touching file name,
		/// capability or dimensions, which keep their old values; otherwise it stores them and
		/// rebuilds the format, e.g. width 1920 and height 1080 give "1920x1080". Width and height
		/// are cast to ushort, so values above 65535 wrap.
		/// </summary>
		public void IMAGESTATUSCALLBACK( ResponseStruct RESP )
			{
			ushort INDEX = 0;
			
			ImageLibraryStatusValue  V = new ImageLibraryStatusValue();
			
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 123;
				// dataElts[0] carries the item number from the matched path; Atoi turns it into
				// the 1-based array index.
				INDEX = (ushort) ( Functions.Atoi( RESP .dataElts[ 0 ] ) ) ; 
				__context__.SourceCodeLine = 124;
				V . deserialize ( RESP.value.ToString() ) ; 
				__context__.SourceCodeLine = 125;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALID_FB[ INDEX ].Value != V.value.uIsValid ))  ) ) 
					{
					__context__.SourceCodeLine = 126;
					VALID_FB [ INDEX]  .Value = (ushort) ( V.value.uIsValid ) ; 
					}
				
				__context__.SourceCodeLine = 128;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USED_FB[ INDEX ].Value != V.value.uIsUsed ))  ) ) 
					{
					__context__.SourceCodeLine = 129;
					USED_FB [ INDEX]  .Value = (ushort) ( V.value.uIsUsed ) ; 
					}
				
				__context__.SourceCodeLine = 131;
				if ( Functions.TestForTrue  ( ( Functions.Not( VALID_FB[ INDEX ] .Value ))  ) ) 
					{
					__context__.SourceCodeLine = 132;
					return ; 
					}
				
				__context__.SourceCodeLine = 134;
				FILENAME_FB [ INDEX]  .UpdateValue ( V . value . fileName  ) ; 
				__context__.SourceCodeLine = 135;
				CAPABILITIES_FB [ INDEX]  .UpdateValue ( V . value . capability  ) ; 
				__context__.SourceCodeLine = 136;
				DIMENSIONLIST [ INDEX] . WIDTH  = (ushort) ( V.value.width ) ; 
				__context__.SourceCodeLine = 137;
				DIMENSIONLIST [ INDEX] . HEIGHT  = (ushort) ( V.value.height ) ; 
				__context__.SourceCodeLine = 138;
				DISPLAYFORMAT ( __context__, INDEX) ; 
				
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		/// <summary>
		/// Sets one slot's valid flag from the reply text via isValueTrue; DISPLAYFORMAT is not
		/// called here, so a slot that turns valid shows its format only after a later width,
		/// height or status reply.
		/// </summary>
		public void IMAGEVALIDCALLBACK( ResponseStruct RESP )
			{
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 144;
				VALID_FB[ Functions.Atoi( RESP .dataElts[ 0 ] ) ] .Value = (ushort) ( EvnenixInterface.isValueTrue( RESP .value.ToString())  ) ; 
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		
		
		
		/// <summary>
		/// Same as IMAGEVALIDCALLBACK, for the used flag.
		/// </summary>
		public void IMAGEUSEDCALLBACK( ResponseStruct RESP )
			{
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 148;
				USED_FB[ Functions.Atoi( RESP .dataElts[ 0 ] ) ] .Value = (ushort) ( EvnenixInterface.isValueTrue( RESP .value.ToString())  ) ; 
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		
		
		
		/// <summary>
		/// Stores the new width, keeping the cached height, then rebuilds the format text if the
		/// slot is valid.
		/// </summary>
		public void IMAGEWIDTHCALLBACK( ResponseStruct RESP )
			{
			ushort INDEX = 0;
			
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 153;
				INDEX = (ushort) ( Functions.Atoi( RESP .dataElts[ 0 ] ) ) ; 
				__context__.SourceCodeLine = 154;
				DIMENSIONLIST [ INDEX] . WIDTH  = (ushort) ( Functions.Atoi( RESP .value ) ) ; 
				__context__.SourceCodeLine = 155;
				DISPLAYFORMAT ( __context__, INDEX) ; 
				
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		/// <summary>
		/// Mirror of IMAGEWIDTHCALLBACK: stores the new height next to the cached width and
		/// rebuilds the format text.
		/// </summary>
		public void IMAGEHEIGHTCALLBACK( ResponseStruct RESP )
			{
			ushort INDEX = 0;
			
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 160;
				INDEX = (ushort) ( Functions.Atoi( RESP .dataElts[ 0 ] ) ) ; 
				__context__.SourceCodeLine = 161;
				DIMENSIONLIST [ INDEX] . HEIGHT  = (ushort) ( Functions.Atoi( RESP .value ) ) ; 
				__context__.SourceCodeLine = 162;
				DISPLAYFORMAT ( __context__, INDEX) ; 
				
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		
		
		
		/// <summary>
		/// The raw reply value goes through extractValueString before being written, unlike the
		/// status path where deserialize supplies the string.
		/// </summary>
		public void IMAGECAPABILITIESCALLBACK( ResponseStruct RESP )
			{
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 166;
				CAPABILITIES_FB[ Functions.Atoi( RESP .dataElts[ 0 ] ) ]  .UpdateValue ( EvnenixInterface . extractValueString ( RESP.value.ToString() )  ) ; 
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		
		
		
		/// <summary>
		/// Same as the capability handler, writing FILENAME_FB instead.
		/// </summary>
		public void FILENAMECALLBACK( ResponseStruct RESP )
			{
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 170;
				FILENAME_FB[ Functions.Atoi( RESP .dataElts[ 0 ] ) ]  .UpdateValue ( EvnenixInterface . extractValueString ( RESP.value.ToString() )  ) ; 
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		
		
		
		/// <summary>
		/// Reports which library image a still item uses: the item number picks the
		/// IMAGEAFFECTATION_FB entry and the reply value, parsed with Atoi, becomes its analog
		/// level.
		/// </summary>
		public void SOURCEIMAGECALLBACK( ResponseStruct RESP )
			{
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 174;
				IMAGEAFFECTATION_FB[ Functions.Atoi( RESP .dataElts[ 0 ] ) ] .Value = (ushort) ( Functions.Atoi( RESP .value ) ) ; 
				
				}
				
				
			finally { ObjectFinallyHandler(); }
			}
			
		
		
		
		/// <summary>
		/// Requests a full refresh: one status get for each library slot 1..50, a pause of 30
		/// hundredths, then a source get for still items 1..24. Each request is built by
		/// buildGetFunction from the formatted path and goes through SENDTODEVICE, so the pass
		/// takes at least 50 + 30 + 24 hundredths, about 1.04 seconds. Replies come back through
		/// the registered callbacks, not through this method.
		/// </summary>
		void REFRESHINFOSFN( SplusExecutionContext __context__ ) 
			{
			ushort I = 0;
			
			CrestronString TMP; TMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 182;
			Functions.Random (  (ushort) ( 20 ), (ushort)( 200 ) ) ; 
			__context__.SourceCodeLine = 184;
			ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__1 = (ushort)( 50 ) ;
			int __FN_FORSTEP_VAL__1 = (int)( 1 ) ;  
			// The step is fixed at +1, so the condition reduces to 1 <= I <= 50.
			for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
				{
				__context__.SourceCodeLine = 187;
				MakeString ( TMP , "DeviceObject/$still/library/$bank/@items/{0:d}/status/@props", (short)I) ; 
				__context__.SourceCodeLine = 188;
				SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TMP.ToString() ) ) ; 
				__context__.SourceCodeLine = 184;
				}
			
			__context__.SourceCodeLine = 190;
			// Pause, in hundredths of a second, between the library pass and the still-item pass.
			Functions.Delay (  (int) ( 30 ) ) ; 
			__context__.SourceCodeLine = 191;
			ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__2 = (ushort)( 24 ) ;
			int __FN_FORSTEP_VAL__2 = (int)( 1 ) ;  
			// Still items 1..24 are queried here; their replies land in IMAGEAFFECTATION_FB
			// through SOURCEIMAGECALLBACK.
			for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I >= __FN_FORSTART_VAL__2) && (I <= __FN_FOREND_VAL__2) ) : ( (I <= __FN_FORSTART_VAL__2) && (I >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
				{
				__context__.SourceCodeLine = 193;
				MakeString ( TMP , "DeviceObject/$still/@items/{0:d}/control/@props/source", (short)I) ; 
				__context__.SourceCodeLine = 194;
				SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TMP.ToString() ) ) ; 
				__context__.SourceCodeLine = 191;
				}
			
			
			}
			
		/// <summary>
		/// Entry point the library can call through retrieveInfoFn; it sets up an S+ thread context
		/// and runs the same refresh as a REFRESHINFOS push. It has only a finally block, so
		/// exceptions pass back to the caller instead of to ObjectCatchHandler.
		/// </summary>
		public void REFRESHINFOSCALLBACK ( )
			{
			try
				{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				__context__.SourceCodeLine = 197;
				REFRESHINFOSFN (  __context__  ) ; 
				}
				
			finally { ObjectFinallyHandler(); }
			}
			
		/// <summary>
		/// Runs the refresh on a rising REFRESHINFOS; exceptions go to ObjectCatchHandler and the
		/// event args are released in finally.
		/// </summary>
		object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
			try
				{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
				
				__context__.SourceCodeLine = 203;
				REFRESHINFOSFN ( __context__ ) ; 
				
				}
				
				
			catch (Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler(__SignalEventArgs__); }
			return this;
			
			}
			
		
		
		
		object IMAGEAFFECTATION_CMD_OnChange_1 ( Object __EventInfo__ )
		
			{
			SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
			try
				{
				SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
				ushort I = 0;
				
				CrestronString TMP; TMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
				
				
				__context__.SourceCodeLine = 209;
				I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
				__context__.SourceCodeLine = 210;
				TMP  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$still/@items/" + Functions.ItoA (  (int) ( I) ) + "/control/@props/source\",\"value\":" + Functions.ItoA (  (int) ( IMAGEAFFECTATION_CMD[ I ] .UshortValue ) ) + "}"  ) ; 
				__context__.SourceCodeLine = 211;
				SENDTODEVICE (  __context__ , TMP ) ; 
				
				}
				
				
			catch (Exception e) { ObjectCatchHandler(e); }
			finally { ObjectFinallyHandler(__SignalEventArgs__); }
			return this;
			
			}
			
		

/// <summary>
/// Registers with the library only after WaitForInitializationComplete, so the signals exist before
/// any callback can run. Each template and its callback delegate are set on the one
/// CallbackRegister in pairs, template first and handler next, and addFunctionRegister is called
/// after all of them are set; keep that order when adding paths.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    libEvnenix.parser.CallbackRegister registerCallback = new  libEvnenix.parser.CallbackRegister () ;
    try
{
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    
    __context__.SourceCodeLine = 222;
    registerCallback . name  = "EvnenixImagesLibrary" ; 
    __context__.SourceCodeLine = 223;
    WaitForInitializationComplete ( ) ; 
    __context__.SourceCodeLine = 226;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props/isValid\"") ; 
    __context__.SourceCodeLine = 227;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(IMAGEVALIDCALLBACK); 
    __context__.SourceCodeLine = 229;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props/isUsed\"") ; 
    __context__.SourceCodeLine = 230;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(IMAGEUSEDCALLBACK); 
    __context__.SourceCodeLine = 232;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props/width\"") ; 
    __context__.SourceCodeLine = 233;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(IMAGEWIDTHCALLBACK); 
    __context__.SourceCodeLine = 235;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props/height\"") ; 
    __context__.SourceCodeLine = 236;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(IMAGEHEIGHTCALLBACK); 
    __context__.SourceCodeLine = 238;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props/capability\"") ; 
    __context__.SourceCodeLine = 239;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(IMAGECAPABILITIESCALLBACK); 
    __context__.SourceCodeLine = 241;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props/fileName\"") ; 
    __context__.SourceCodeLine = 242;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(FILENAMECALLBACK); 
    __context__.SourceCodeLine = 244;
    registerCallback . addParserTemplate ( "\"DeviceObject/$still/@items/_?_VAL_!_/control/@props/source\"") ; 
    __context__.SourceCodeLine = 245;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(SOURCEIMAGECALLBACK); 
    __context__.SourceCodeLine = 249;
    // The whole status-object path uses addParserTemplateNoRegister rather than addParserTemplate;
    // its replies go to IMAGESTATUSCALLBACK, which sets every slot field at once.
    registerCallback . addParserTemplateNoRegister ( "\"DeviceObject/$still/library/$bank/@items/_?_VAL_!_/status/@props\"") ; 
    __context__.SourceCodeLine = 250;
    registerCallback . parserFn  = new libEvnenix.parser.CallbackRegister.CallbackFunction(IMAGESTATUSCALLBACK); 
    __context__.SourceCodeLine = 253;
    // Lets the library ask for a refresh, which runs REFRESHINFOSCALLBACK.
    registerCallback . retrieveInfoFn  = new libEvnenix.parser.CallbackRegister.RetrieveInfosFunction(REFRESHINFOSCALLBACK); 
    __context__.SourceCodeLine = 254;
    EvnenixInterface . addFunctionRegister ( registerCallback ) ; 
    
    
}
catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Creates the signals and caches; because InOutArray entries are 1-based, element i+1 gets join
/// number base+i.
/// </summary>
public override void LogosSplusInitialize()
    {
    _SplusNVRAM = new SplusNVRAM( this );
    
    // 51 entries so that item numbers 1..50 line up with the 1-based output arrays; each entry
    // starts with width and height 0.
    DIMENSIONLIST  = new IMAGEDIMENSION[ 51 ];
    for( uint i = 0; i < 51; i++ )
        {
        DIMENSIONLIST [i] = new IMAGEDIMENSION( this, true );
        DIMENSIONLIST [i].PopulateCustomAttributeList( false );
        }
    
    REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
    
    BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
    m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
    
    VALID_FB = new InOutArray<DigitalOutput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        VALID_FB[i+1] = new DigitalOutput( VALID_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( VALID_FB__DigitalOutput__ + i, VALID_FB[i+1] );
        }
        
    USED_FB = new InOutArray<DigitalOutput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        USED_FB[i+1] = new DigitalOutput( USED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( USED_FB__DigitalOutput__ + i, USED_FB[i+1] );
        }
        
    IMAGEAFFECTATION_CMD = new InOutArray<AnalogInput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        IMAGEAFFECTATION_CMD[i+1] = new AnalogInput( IMAGEAFFECTATION_CMD__AnalogSerialInput__ + i, IMAGEAFFECTATION_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( IMAGEAFFECTATION_CMD__AnalogSerialInput__ + i, IMAGEAFFECTATION_CMD[i+1] );
        }
        
    IMAGEAFFECTATION_FB = new InOutArray<AnalogOutput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        IMAGEAFFECTATION_FB[i+1] = new AnalogOutput( IMAGEAFFECTATION_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( IMAGEAFFECTATION_FB__AnalogSerialOutput__ + i, IMAGEAFFECTATION_FB[i+1] );
        }
        
    CAPABILITIES_FB = new InOutArray<StringOutput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        CAPABILITIES_FB[i+1] = new StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
        }
        
    FORMAT_FB = new InOutArray<StringOutput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        FORMAT_FB[i+1] = new StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
        }
        
    FILENAME_FB = new InOutArray<StringOutput>( 50, this );
    for( uint i = 0; i < 50; i++ )
        {
        FILENAME_FB[i+1] = new StringOutput( FILENAME_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( FILENAME_FB__AnalogSerialOutput__ + i, FILENAME_FB[i+1] );
        }
        
    ERROR_TXT = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
        {
        ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
    
    // Only a push handler is attached, so releasing REFRESHINFOS triggers nothing.
    REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
    
    // The same handler is attached to all 50 inputs; it relies on the last-modified index to know
    // which still to change.
    for( uint i = 0; i < 50; i++ )
        IMAGEAFFECTATION_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( IMAGEAFFECTATION_CMD_OnChange_1, false ) );
    
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
    
    }
    
public override void LogosSimplSharpInitialize()
    {
    
    
    }
    
public UserModuleClass_LIVEPREMIER_IMAGESLIBRARY_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns 1 for null and 0 otherwise, the integer form S+ code tests.
/// </summary>
public int IsNull(object obj)
		{
		if (obj == null)
			return 1;
			
		return 0;
		}
		
/// <summary>
/// Declares no fields, so this module keeps nothing in nonvolatile memory.
/// </summary>
[SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
/// <summary>
/// Exposes CEvent with each bool result turned into 1 or 0 for S+ code.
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
/// Exposes CMutex the same way, returning 1 or 0 from WaitForMutex.
/// </summary>
public class __CMutex__ : CMutex
    {
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
/// <summary>
/// Width and height cached per library slot; the attribute numbers 0 and 1 fix the field order.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class IMAGEDIMENSION : SplusStructureBase
{
    [SplusStructAttribute(0, false, false)]
    public ushort WIDTH = 0;
    
    [SplusStructAttribute(1, false, false)]
    public ushort HEIGHT = 0;
    
    
    public IMAGEDIMENSION( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ) {}
    
}

}
