/*
 * Routes audio sources to outputs in two steps. A press on the no-source, analog-input or
 * Dante-input buttons stores a source code in LASTSOURCE, and a later press on an analog or Dante
 * output button writes that code to that output's analog feedback. Source codes are 0 for none, 1
 * to 16 for the analog inputs and 193 to 200 for the Dante inputs (the Dante button position plus
 * 192). Separately, whenever an output's reported routing value changes, GETRXNAME turns that
 * value back into a source name and publishes it on the output's name string. LogosSplusInitialize
 * builds every signal array and attaches the handlers, and FunctionMain only waits for
 * initialization.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
namespace UserModule_AUDIOSOURCESELECTION
{
    public class UserModuleClass_AUDIOSOURCESELECTION : SplusObject
    {
        private static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Nonvolatile storage structure for the module; it declares no fields of its own.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
            
            
        }
        
    /// <summary>
    /// Zero-based join offsets for the digital inputs: the no-source button at 0, analog-input
    /// buttons 1 to 16, Dante-input buttons 17 to 24, analog-output buttons 25 to 40 and
    /// Dante-output buttons 41 to 48, matching the array sizes set in LogosSplusInitialize.
    /// </summary>
    const uint NOSOURCE_CMD__DigitalInput__ = 0;
    const uint AUDIOIN_CMD__DigitalInput__ = 1;
    const uint DANTEIN_CMD__DigitalInput__ = 17;
    const uint AUDIOOUT_CMD__DigitalInput__ = 25;
    const uint DANTEOUT_CMD__DigitalInput__ = 41;
    /// <summary>
    /// Analog and string inputs share one offset range: reported routing values for analog outputs
    /// at 0 to 15 and for Dante outputs at 16 to 23, then analog input names at 24 to 39 and Dante
    /// input names at 40 to 47.
    /// </summary>
    const uint AUDIOOUT_REAL_FB__AnalogSerialInput__ = 0;
    const uint DANTEOUT_REAL_FB__AnalogSerialInput__ = 16;
    const uint INPUTNAME__AnalogSerialInput__ = 24;
    const uint DANTEINNAME__AnalogSerialInput__ = 40;
    /// <summary>
    /// Outputs use the same layout: analog feedback 0 to 15, Dante feedback 16 to 23, analog output
    /// names 24 to 39 and Dante output names 40 to 47.
    /// </summary>
    const uint AUDIOOUT_FB__AnalogSerialOutput__ = 0;
    const uint DANTEOUT_FB__AnalogSerialOutput__ = 16;
    const uint AUDIOOUT_NAME__AnalogSerialOutput__ = 24;
    const uint DANTEOUT_NAME__AnalogSerialOutput__ = 40;
    private DigitalInput NOSOURCE_CMD;
    private InOutArray<DigitalInput> AUDIOIN_CMD;
    private InOutArray<DigitalInput> DANTEIN_CMD;
    private InOutArray<DigitalInput> AUDIOOUT_CMD;
    private InOutArray<DigitalInput> DANTEOUT_CMD;
    private InOutArray<AnalogInput> AUDIOOUT_REAL_FB;
    private InOutArray<AnalogInput> DANTEOUT_REAL_FB;
    private InOutArray<StringInput> INPUTNAME;
    private InOutArray<StringInput> DANTEINNAME;
    private InOutArray<AnalogOutput> AUDIOOUT_FB;
    private InOutArray<AnalogOutput> DANTEOUT_FB;
    private InOutArray<StringOutput> AUDIOOUT_NAME;
    private InOutArray<StringOutput> DANTEOUT_NAME;
    /// <summary>
    /// Source code chosen by the most recent source press and read by the output-button handlers.
    /// It starts at 0, so an output pressed before any source press is set to 0.
    /// </summary>
    ushort LASTSOURCE = 0;
    ushort LASTINDEX = 0;
    SplusNVRAM _SplusNVRAM = null;
    /// <summary>
    /// Sets the pending source to 0, so the next output press assigns no source; GETRXNAME later
    /// maps 0 to an empty name.
    /// </summary>
    object NOSOURCE_CMD_OnPush_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        // SplusThreadStartCode sets up the execution context for this event. Exceptions go to
        // ObjectCatchHandler, and ObjectFinallyHandler runs on every path; each handler below
        // follows the same pattern.
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            __context__.SourceCodeLine = 118;
            LASTSOURCE = (ushort) ( 0 ) ;
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Stores the pressed button's position as the source code.
/// </summary>
object AUDIOIN_CMD_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            __context__.SourceCodeLine = 119;
            // GetLastModifiedArrayIndex gives the 1-based position of the pressed button because
            // the arrays are filled from index 1, so pressing the third analog-input button stores
            // 3.
            LASTSOURCE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Stores the Dante button position plus 192, which keeps Dante codes apart from analog-input
/// codes.
/// </summary>
object DANTEIN_CMD_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            __context__.SourceCodeLine = 120;
            // Pressing the third Dante button stores 195, which GETRXNAME recognizes by its being
            // above 192.
            LASTSOURCE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 192 ) ;
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Copies the pending source code to the feedback of the pressed analog output. LASTSOURCE is not
/// cleared, so one source press followed by several output presses assigns the same source to each
/// of those outputs.
/// </summary>
object AUDIOOUT_CMD_OnPush_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 123;
            AUDIOOUT_FB[ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] . Value = (ushort) ( LASTSOURCE ) ; 
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Dante counterpart of the analog-output handler: pressing the second Dante output after the third
/// Dante input sets DANTEOUT_FB[2] to 195.
/// </summary>
object DANTEOUT_CMD_OnPush_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 124;
            DANTEOUT_FB[ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] . Value = (ushort) ( LASTSOURCE ) ; 
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Runs when an analog output reports its actual routing value and rewrites that output's name
/// string from it. The name therefore follows the reported value, not the code written by the
/// output-button handler.
/// </summary>
object AUDIOOUT_REAL_FB_OnChange_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            ushort SIG = 0;
            
            
            __context__.SourceCodeLine = 130;
            // SIG is the 1-based position of the output whose reported value changed; the same
            // position selects the name output.
            SIG = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
            __context__.SourceCodeLine = 131;
            ((CrestronString)AUDIOOUT_NAME [ SIG ]).UpdateValue ( GETRXNAME( __context__ , (ushort)(AUDIOOUT_REAL_FB[ SIG ].UshortValue)) ) ; 
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Dante counterpart: when DANTEOUT_REAL_FB[2] reports 195, GETRXNAME subtracts 192, and
/// DANTEOUT_NAME[2] receives the name held on DANTEINNAME[3].
/// </summary>
object DANTEOUT_REAL_FB_OnChange_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            ushort SIG = 0;
            
            
            __context__.SourceCodeLine = 136;
            SIG = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
            __context__.SourceCodeLine = 137;
            ((CrestronString)DANTEOUT_NAME [ SIG ]).UpdateValue ( GETRXNAME( __context__ , (ushort)(DANTEOUT_REAL_FB[ SIG ].UshortValue)) ) ; 
            
            
        }
        catch ( Exception e )
        {
            ObjectCatchHandler( e );
        }
        finally
        {
            ObjectFinallyHandler( __SignalEventArg__ );
        }
        return this;
        
    }
    
/// <summary>
/// Writes a trace line tagged with the module name, followed by the two message parts separated by
/// a space.
/// </summary>
void LOG( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
    { 
    __context__.SourceCodeLine = 88;
    Trace( "[{0}]: {1} {2}\r\n", "AudioSourceSelection", MSG1, MSG2) ; 
    
    }
    
/// <summary>
/// Same layout as LOG with a warning tag added.
/// </summary>
void WARN( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
    { 
    __context__.SourceCodeLine = 92;
    Trace( "[{0}-WARN] [WARNING]: {1} {2}\r\n", "AudioSourceSelection", MSG1, MSG2) ; 
    
    }
    
/// <summary>
/// Same layout as LOG with an error tag added.
/// </summary>
void ERR( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
    { 
    __context__.SourceCodeLine = 96;
    Trace( "[{0}-ERR] [ERROR]: {1} {2}\r\n", "AudioSourceSelection", MSG1, MSG2) ; 
    
    }
    
/// <summary>
/// Maps a source code back to a source name in three bands, testing the Dante band first. Example:
/// 5 returns INPUTNAME[5] and 197 returns DANTEINNAME[5].
/// </summary>
CrestronString GETRXNAME ( SplusExecutionContext __context__, ushort VALUE ) 
    { 
    
    __context__.SourceCodeLine = 103;
    // Above 192 selects a Dante input name after subtracting 192.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 192))  ) ) 
        { 
        __context__.SourceCodeLine = 105;
        VALUE = (ushort) ( (VALUE - 192) ) ; 
        __context__.SourceCodeLine = 106;
        return ( DANTEINNAME[ VALUE ] ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 108;
        // Otherwise any code above 0 indexes the analog input names directly, and 0 yields an
        // empty string.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 0))  ) ) 
            { 
            __context__.SourceCodeLine = 109;
            return ( INPUTNAME[ VALUE ] ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 111;
            return ( ""  ) ; 
            }
        
        }
    
    }
    
/// <summary>
/// Entry point after the signals are set up; it only blocks until initialization completes, and all
/// further work happens in the event handlers.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 144;
        WaitForInitializationComplete ( ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
}

/// <summary>
/// Creates every signal array and registers each signal in the base class lists under its join
/// number. Only after all arrays are built does it attach the handlers.
/// </summary>
public override void LogosSplusInitialize()
{
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    _SplusNVRAM = new SplusNVRAM( this );
    
    NOSOURCE_CMD = new DigitalInput( NOSOURCE_CMD__DigitalInput__, this );
    m_DigitalInputList.Add( NOSOURCE_CMD__DigitalInput__, NOSOURCE_CMD );
    
    AUDIOIN_CMD = new InOutArray<DigitalInput>( 16, this );
    // Each array is 1-based: element i+1 gets the join offset plus i, so AUDIOIN_CMD[1] is join 1
    // and AUDIOIN_CMD[16] is join 16.
    for( uint i = 0; i < 16; i++ )
    {
        AUDIOIN_CMD[i+1] = new DigitalInput( AUDIOIN_CMD__DigitalInput__ + i, AUDIOIN_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( AUDIOIN_CMD__DigitalInput__ + i, AUDIOIN_CMD[i+1] );
    }
    
    DANTEIN_CMD = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DANTEIN_CMD[i+1] = new DigitalInput( DANTEIN_CMD__DigitalInput__ + i, DANTEIN_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DANTEIN_CMD__DigitalInput__ + i, DANTEIN_CMD[i+1] );
    }
    
    AUDIOOUT_CMD = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        AUDIOOUT_CMD[i+1] = new DigitalInput( AUDIOOUT_CMD__DigitalInput__ + i, AUDIOOUT_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( AUDIOOUT_CMD__DigitalInput__ + i, AUDIOOUT_CMD[i+1] );
    }
    
    DANTEOUT_CMD = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DANTEOUT_CMD[i+1] = new DigitalInput( DANTEOUT_CMD__DigitalInput__ + i, DANTEOUT_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DANTEOUT_CMD__DigitalInput__ + i, DANTEOUT_CMD[i+1] );
    }
    
    AUDIOOUT_REAL_FB = new InOutArray<AnalogInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        AUDIOOUT_REAL_FB[i+1] = new AnalogInput( AUDIOOUT_REAL_FB__AnalogSerialInput__ + i, AUDIOOUT_REAL_FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AUDIOOUT_REAL_FB__AnalogSerialInput__ + i, AUDIOOUT_REAL_FB[i+1] );
    }
    
    DANTEOUT_REAL_FB = new InOutArray<AnalogInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DANTEOUT_REAL_FB[i+1] = new AnalogInput( DANTEOUT_REAL_FB__AnalogSerialInput__ + i, DANTEOUT_REAL_FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( DANTEOUT_REAL_FB__AnalogSerialInput__ + i, DANTEOUT_REAL_FB[i+1] );
    }
    
    AUDIOOUT_FB = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        AUDIOOUT_FB[i+1] = new AnalogOutput( AUDIOOUT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( AUDIOOUT_FB__AnalogSerialOutput__ + i, AUDIOOUT_FB[i+1] );
    }
    
    DANTEOUT_FB = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DANTEOUT_FB[i+1] = new AnalogOutput( DANTEOUT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( DANTEOUT_FB__AnalogSerialOutput__ + i, DANTEOUT_FB[i+1] );
    }
    
    INPUTNAME = new InOutArray<StringInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        // Each name input holds at most 32 characters.
        INPUTNAME[i+1] = new StringInput( INPUTNAME__AnalogSerialInput__ + i, INPUTNAME__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( INPUTNAME__AnalogSerialInput__ + i, INPUTNAME[i+1] );
    }
    
    DANTEINNAME = new InOutArray<StringInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DANTEINNAME[i+1] = new StringInput( DANTEINNAME__AnalogSerialInput__ + i, DANTEINNAME__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( DANTEINNAME__AnalogSerialInput__ + i, DANTEINNAME[i+1] );
    }
    
    AUDIOOUT_NAME = new InOutArray<StringOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        AUDIOOUT_NAME[i+1] = new StringOutput( AUDIOOUT_NAME__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( AUDIOOUT_NAME__AnalogSerialOutput__ + i, AUDIOOUT_NAME[i+1] );
    }
    
    DANTEOUT_NAME = new InOutArray<StringOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        DANTEOUT_NAME[i+1] = new StringOutput( DANTEOUT_NAME__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( DANTEOUT_NAME__AnalogSerialOutput__ + i, DANTEOUT_NAME[i+1] );
    }
    
    // All elements of an array share one handler, which tells the elements apart through
    // GetLastModifiedArrayIndex.
    NOSOURCE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOSOURCE_CMD_OnPush_0, false ) );
    for( uint i = 0; i < 16; i++ )
        AUDIOIN_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIOIN_CMD_OnPush_1, false ) );
        
    for( uint i = 0; i < 8; i++ )
        DANTEIN_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEIN_CMD_OnPush_2, false ) );
        
    for( uint i = 0; i < 16; i++ )
        AUDIOOUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIOOUT_CMD_OnPush_3, false ) );
        
    for( uint i = 0; i < 8; i++ )
        DANTEOUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEOUT_CMD_OnPush_4, false ) );
        
    // Change handlers on the reported routing values drive the name outputs.
    for( uint i = 0; i < 16; i++ )
        AUDIOOUT_REAL_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIOOUT_REAL_FB_OnChange_5, false ) );
        
    for( uint i = 0; i < 8; i++ )
        DANTEOUT_REAL_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( DANTEOUT_REAL_FB_OnChange_6, false ) );
        
    // Registers the empty NVRAM structure with the base class and exposes it as NVRAM.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_AUDIOSOURCESELECTION ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
/// <summary>
/// Returns 1 for null and 0 otherwise, an integer instead of a bool.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool; Wait takes its
        /// timeout in milliseconds.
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
            /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool.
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
