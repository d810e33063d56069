/*
 * Bridges control-system join signals to a networked audio processor through the libEvnenix
 * interface. Pushes on the mute inputs and changes on the source inputs become JSON "replace"
 * commands sent to the device. Device responses, matched against path templates registered in
 * FunctionMain, drive the mute, level-detected and source feedback outputs. Every channel is
 * addressed by a flat 1-based index in which each slot holds eight channels, so index 13 is slot
 * 2, channel 5. GETSLOTNUM and GETCHANNELNUM split that index for outgoing commands, and the
 * callbacks rebuild it from response paths. REFRESHINFOSFN first asks which slots are available
 * and then polls only those slots, plus every DANTE slot.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_AUDIO_V2_0
{
    /// <summary>
    /// One module instance; its join arrays are sized for 24 input slots, 20 output slots and 8
    /// DANTE slots on each side, with eight channels per slot.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_AUDIO_V2_0 : SplusObject
    {
        /// <summary>
        /// Static, so every instance of this class shares this one critical section.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input join numbers. Each array starts right after the previous one ends:
        /// INMUTEON_CMD covers 1–192, INMUTEOFF_CMD 193–384, and so on up to DANTEOUTMUTEOFF_CMD at
        /// 897–960. Changing any array size in LogosSplusInitialize means shifting every later
        /// offset.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint INMUTEON_CMD__DigitalInput__ = 1;
        const uint INMUTEOFF_CMD__DigitalInput__ = 193;
        const uint DANTEINMUTEON_CMD__DigitalInput__ = 385;
        const uint DANTEINMUTEOFF_CMD__DigitalInput__ = 449;
        const uint OUTMUTEON_CMD__DigitalInput__ = 513;
        const uint OUTMUTEOFF_CMD__DigitalInput__ = 673;
        const uint DANTEOUTMUTEON_CMD__DigitalInput__ = 833;
        const uint DANTEOUTMUTEOFF_CMD__DigitalInput__ = 897;
        /// <summary>
        /// Analog input joins: OUTSRC_CMD uses 0–159 and DANTEOUTSRC_CMD uses 160–223.
        /// </summary>
        const uint OUTSRC_CMD__AnalogSerialInput__ = 0;
        const uint DANTEOUTSRC_CMD__AnalogSerialInput__ = 160;
        /// <summary>
        /// Digital output joins follow the same back-to-back layout: INMUTEISON_FB 1–192,
        /// DANTEINMUTEISON_FB 193–256, OUTMUTEISON_FB 257–416, and on through
        /// DANTEOUTAUDIODETECTED_FB at 897–960.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint INMUTEISON_FB__DigitalOutput__ = 1;
        const uint DANTEINMUTEISON_FB__DigitalOutput__ = 193;
        const uint OUTMUTEISON_FB__DigitalOutput__ = 257;
        const uint DANTEOUTMUTEISON_FB__DigitalOutput__ = 417;
        const uint INAUDIODETECTED_FB__DigitalOutput__ = 481;
        const uint DANTEINAUDIODETECTED_FB__DigitalOutput__ = 673;
        const uint OUTAUDIODETECTED_FB__DigitalOutput__ = 737;
        const uint DANTEOUTAUDIODETECTED_FB__DigitalOutput__ = 897;
        /// <summary>
        /// Analog and serial output joins: OUTSRC_FB uses 0–159, DANTEOUTSRC_FB 160–223, and the
        /// single ERROR_TXT string sits at 224.
        /// </summary>
        const uint OUTSRC_FB__AnalogSerialOutput__ = 0;
        const uint DANTEOUTSRC_FB__AnalogSerialOutput__ = 160;
        const uint ERROR_TXT__AnalogSerialOutput__ = 224;
        
        DigitalInput REFRESHINFOS;
        /// <summary>
        /// 192 elements, one per input channel (24 slots × 8). Element n maps to slot ((n−1)/8)+1
        /// and channel ((n−1) mod 8)+1 through GETSLOTNUM and GETCHANNELNUM.
        /// </summary>
        InOutArray<DigitalInput> INMUTEON_CMD;
        InOutArray<DigitalInput> INMUTEOFF_CMD;
        /// <summary>
        /// 64 elements, for 8 DANTE slots × 8 channels, indexed the same way as the other channel
        /// arrays.
        /// </summary>
        InOutArray<DigitalInput> DANTEINMUTEON_CMD;
        InOutArray<DigitalInput> DANTEINMUTEOFF_CMD;
        /// <summary>
        /// 160 elements, for 20 output slots × 8 channels.
        /// </summary>
        InOutArray<DigitalInput> OUTMUTEON_CMD;
        InOutArray<DigitalInput> OUTMUTEOFF_CMD;
        InOutArray<DigitalInput> DANTEOUTMUTEON_CMD;
        InOutArray<DigitalInput> DANTEOUTMUTEOFF_CMD;
        /// <summary>
        /// The value is a source ID in the scheme GETSOURCENAME decodes: 0 means none, 1–192 are
        /// input channels, and anything above 192 is a DANTE channel.
        /// </summary>
        InOutArray<AnalogInput> OUTSRC_CMD;
        InOutArray<AnalogInput> DANTEOUTSRC_CMD;
        DigitalOutput BUSY;
        InOutArray<DigitalOutput> INMUTEISON_FB;
        InOutArray<DigitalOutput> DANTEINMUTEISON_FB;
        InOutArray<DigitalOutput> OUTMUTEISON_FB;
        InOutArray<DigitalOutput> DANTEOUTMUTEISON_FB;
        InOutArray<DigitalOutput> INAUDIODETECTED_FB;
        InOutArray<DigitalOutput> DANTEINAUDIODETECTED_FB;
        InOutArray<DigitalOutput> OUTAUDIODETECTED_FB;
        InOutArray<DigitalOutput> DANTEOUTAUDIODETECTED_FB;
        /// <summary>
        /// Holds source IDs in the same scheme as OUTSRC_CMD. They are written back by
        /// OUTPUTCURRENTSOURCECALLBACK after GETOUTPUTSOURCE parses the device's reply.
        /// </summary>
        InOutArray<AnalogOutput> OUTSRC_FB;
        InOutArray<AnalogOutput> DANTEOUTSRC_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// One availability flag per input slot, indexed 1–24 with element 0 left unused.
        /// INPUTAVAILABLECALLBACK writes it and REFRESHINFOSFN reads it to decide which slots to
        /// poll. The flags are never cleared, so a slot keeps its last reported state.
        /// </summary>
        ushort[] INPUTAVAILABLE;
        /// <summary>
        /// One availability flag per output slot, indexed 1–20, filled and read the same way as
        /// INPUTAVAILABLE.
        /// </summary>
        ushort[] OUTPUTAVAILABLE;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// A push on REFRESHINFOS runs the full refresh on this event's thread. It is the same work
        /// the library triggers through REFRESHINFOSCALLBACK.
        /// </summary>
        object REFRESHINFOS_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                 
                
                __context__.SourceCodeLine = 372;
                REFRESHINFOSFN ( __context__ ) ; 
                
                
            }
            catch(System.Exception __splus_exception__)
                { ObjectCatchHandler(__splus_exception__); }
            finally
            { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    
    object OUTSRC_CMD_OnChange_1(Object __EventInfo__)
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort VI = 0;
            ushort OUTSLOT = 0;
            ushort OUTCHANNEL = 0;
            
            CrestronString SRCNAME;
            SRCNAME  = new CrestronString( 32, this );
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 382;
            // GetLastModifiedArrayIndex gives the 1-based element that changed. This lets the
            // single handler attached to all 160 elements tell which channel was set.
            VI = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 383;
            OUTSLOT = (ushort) ( GETSLOTNUM( __context__ , (ushort)( VI ) ) ) ; 
            __context__.SourceCodeLine = 384;
            OUTCHANNEL = (ushort) ( GETCHANNELNUM( __context__ , (ushort)( VI ) ) ) ; 
            __context__.SourceCodeLine = 385;
            // The name goes into the JSON payload as a quoted string. The mute commands, by
            // contrast, insert their value unquoted.
            SRCNAME  .UpdateValue ( GETSOURCENAME (  __context__ , (ushort)( OUTSRC_CMD[ VI] .UshortValue )  )  ) ; 
            __context__.SourceCodeLine = 386;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/OUTPUT_" + Functions.ItoA (  (int) ( OUTSLOT ) ) + "/$channel/@items/" + Functions.ItoA (  (int) ( OUTCHANNEL ) ) + "/control/@props/source\", \"value\":\"" + SRCNAME + "\"}"  ) ; 
            __context__.SourceCodeLine = 387;
            SENDTODEVICE (  __context__ , TOSEND ) ; 
            
            
        }
        catch(System.Exception __splus_exception__)
            { ObjectCatchHandler(__splus_exception__); }
        finally
        { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Same flow as OUTSRC_CMD_OnChange_1, but it targets the DANTE_ transmit items. Its element index
/// runs 1–64, which maps to slots 1–8.
/// </summary>
object DANTEOUTSRC_CMD_OnChange_2(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VI = 0;
        ushort OUTSLOT = 0;
        ushort OUTCHANNEL = 0;
        
        CrestronString SRCNAME;
        SRCNAME  = new CrestronString( 50, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 396;
        VI = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 397;
        OUTSLOT = (ushort) ( GETSLOTNUM( __context__ , (ushort)( VI ) ) ) ; 
        __context__.SourceCodeLine = 398;
        OUTCHANNEL = (ushort) ( GETCHANNELNUM( __context__ , (ushort)( VI ) ) ) ; 
        __context__.SourceCodeLine = 399;
        SRCNAME  .UpdateValue ( GETSOURCENAME (  __context__ , (ushort)( DANTEOUTSRC_CMD[ VI] .UshortValue )  )  ) ; 
        __context__.SourceCodeLine = 400;
        // Example: element 10 set to 3 gives the path
        // .../DANTE_2/$channel/@items/2/control/@props/source with the value INPUT_1_CHANNEL_3.
        TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/DANTE_" + Functions.ItoA (  (int) ( OUTSLOT ) ) + "/$channel/@items/" + Functions.ItoA (  (int) ( OUTCHANNEL ) ) + "/control/@props/source\", \"value\":\"" + SRCNAME + "\"}"  ) ; 
        __context__.SourceCodeLine = 401;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The four output-mute handlers differ only in the item prefix (OUTPUT_ or DANTE_) and the state
/// literal they pass to SETOUTMUTESTATE.
/// </summary>
object OUTMUTEON_CMD_OnPush_3(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 403;
        // "true" is passed as text and spliced into the payload without quotes, so the device
        // receives a JSON boolean.
        SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "OUTPUT_", "true") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object OUTMUTEOFF_CMD_OnPush_4(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 404;
        SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "OUTPUT_", "false") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object DANTEOUTMUTEON_CMD_OnPush_5(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 405;
        SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "true") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object DANTEOUTMUTEOFF_CMD_OnPush_6(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 406;
        SETOUTMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "false") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The four input-mute handlers mirror the output ones but go through SETINMUTESTATE, which builds
/// the receive-side path shape.
/// </summary>
object INMUTEON_CMD_OnPush_7(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 407;
        // Example: a push on INMUTEON_CMD element 21 mutes INPUT_3_CHANNEL_5.
        SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "INPUT_", "true") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object INMUTEOFF_CMD_OnPush_8(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 408;
        SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "INPUT_", "false") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object DANTEINMUTEON_CMD_OnPush_9(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 409;
        // DANTE input elements 1–64 map to DANTE_1_CHANNEL_1 through DANTE_8_CHANNEL_8.
        SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "true") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object DANTEINMUTEOFF_CMD_OnPush_10(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 410;
        SETINMUTESTATE (  __context__ , (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_", "false") ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Formats "tag: MSG1 MSG2" into a 256-character string and traces it with a CR LF ending. The tag
/// is the same fixed text used as the register name in FunctionMain. Unlike WARN and ERR, it does
/// not pass the message to displayMessage.
/// </summary>
private void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
    { 
    CrestronString FULLMSG;
    FULLMSG  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 109;
    MakeString ( FULLMSG , "{0}: {1} {2}", "EvnenixAudio", MSG1 , MSG2 ) ; 
    __context__.SourceCodeLine = 110;
    Trace( "{0}\u000D\u000A", FULLMSG ) ; 
    
    }
    
/// <summary>
/// Adds "-WARN" to the tag, then sends the message both to the library's displayMessage and to the
/// trace output.
/// </summary>
private void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
    { 
    CrestronString FULLMSG;
    FULLMSG  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 115;
    MakeString ( FULLMSG , "{0}-WARN: {1} {2}", "EvnenixAudio", MSG1 , MSG2 ) ; 
    __context__.SourceCodeLine = 116;
    libEvnenix . EvnenixInterface . displayMessage ( FULLMSG . ToString() ) ; 
    __context__.SourceCodeLine = 117;
    Trace( "{0}\u000D\u000A", FULLMSG ) ; 
    
    }
    
/// <summary>
/// Same as WARN but with the "-ERROR" suffix.
/// </summary>
private void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
    { 
    CrestronString FULLMSG;
    FULLMSG  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 122;
    MakeString ( FULLMSG , "{0}-ERROR: {1} {2}", "EvnenixAudio", MSG1 , MSG2 ) ; 
    __context__.SourceCodeLine = 123;
    libEvnenix . EvnenixInterface . displayMessage ( FULLMSG . ToString() ) ; 
    __context__.SourceCodeLine = 124;
    Trace( "{0}\u000D\u000A", FULLMSG ) ; 
    
    }
    
/// <summary>
/// Every command and query goes out through this method. The Delay(1) after each send spaces out
/// consecutive messages, so a burst such as REFRESHINFOSFN pays one delay per message.
/// </summary>
private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND ) 
    { 
    
    libEvnenix . EvnenixInterface . send ( TOSEND . ToString() ) ; 
    __context__.SourceCodeLine = 131;
    Functions.Delay ( (int) ( 1 ) ) ; 
    
    }
    
/// <summary>
/// Splits the first captured element on underscores and uses the second and fourth parts as slot
/// and channel. Example: "INPUT_3_CHANNEL_5" splits into INPUT, 3, CHANNEL, 5, giving (3−1)×8+5 =
/// 21. A DANTE_ name of the same shape yields 1–64.
/// </summary>
private ushort FINDINPUTINDEX (  SplusExecutionContext __context__, libEvnenix.ResponseStruct RESP ) 
    { 
    ushort INPUTSLOTID = 0;
    
    libEvnenix.ResponseStruct TMP;
    TMP  = new libEvnenix.ResponseStruct();
    
    
    libEvnenix . StringHelper . splitData ( RESP . dataElts [ 0 ] . ToString() , "_" , ref TMP ) ; 
    __context__.SourceCodeLine = 140;
    INPUTSLOTID = (ushort) ( ( (Functions.Atoi( TMP.dataElts[ 1 ] ) - 1) * 8 + Functions.Atoi( TMP.dataElts[ 3 ] ) ) ) ; 
    __context__.SourceCodeLine = 142;
    return (ushort)( INPUTSLOTID ) ; 
    
    }
    
/// <summary>
/// The slot comes from the second part of the first captured element, and the channel from the
/// second captured element, matching the transmit templates that capture item and channel
/// separately. Example: "OUTPUT_2" and "5" give (2−1)×8+5 = 13.
/// </summary>
private ushort FINDOUTPUTINDEX (  SplusExecutionContext __context__, libEvnenix.ResponseStruct RESP ) 
    { 
    ushort OUTPUTSLOTID = 0;
    
    libEvnenix.ResponseStruct TMP;
    TMP  = new libEvnenix.ResponseStruct();
    
    
    libEvnenix . StringHelper . splitData ( RESP . dataElts [ 0 ] . ToString() , "_" , ref TMP ) ; 
    __context__.SourceCodeLine = 151;
    OUTPUTSLOTID = (ushort) ( ( (Functions.Atoi( TMP.dataElts[ 1 ] ) - 1) * 8 + Functions.Atoi( RESP.dataElts[ 1 ] ) ) ) ; 
    __context__.SourceCodeLine = 153;
    return (ushort)( OUTPUTSLOTID ) ; 
    
    }
    
/// <summary>
/// Converts the source name in the response value into a source ID. This is the inverse of
/// GETSOURCENAME, so the feedback uses the same numbering as the commands.
/// </summary>
private ushort GETOUTPUTSOURCE (  SplusExecutionContext __context__, libEvnenix.ResponseStruct RESP ) 
    { 
    ushort SRCID = 0;
    
    libEvnenix.ResponseStruct TMP;
    TMP  = new libEvnenix.ResponseStruct();
    
    
    libEvnenix . StringHelper . splitData ( RESP . value .ToString() , "_" , ref TMP ) ; 
    __context__.SourceCodeLine = 161;
    if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , TMP.dataElts[ 0 ] ))  ) ) 
        { 
        __context__.SourceCodeLine = 162;
        // Example: "INPUT_2_CHANNEL_3" gives (2−1)×8+3 = 11.
        SRCID = (ushort) ( ( (Functions.Atoi( TMP.getElt (  (ushort) ( 1 ) ) ) - 1) * 8 + Functions.Atoi( TMP.getElt (  (ushort) ( 3 ) ) ) ) ) ; 
        }
    
    else 
        { 
        __context__.SourceCodeLine = 163;
        if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , TMP.dataElts[ 0 ] ))  ) ) 
            { 
            __context__.SourceCodeLine = 164;
            // DANTE sources are shifted past the 192 input channels. Example: "DANTE_1_CHANNEL_4"
            // gives 0×8+4+192 = 196.
            SRCID = (ushort) ( ( (Functions.Atoi( TMP.getElt (  (ushort) ( 1 ) ) ) - 1) * 8 + Functions.Atoi( TMP.getElt (  (ushort) ( 3 ) ) ) + 192 ) ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 166;
            // Any value containing neither prefix, including the "NONE" that GETSOURCENAME sends
            // for ID 0, maps back to 0.
            SRCID = (ushort) ( 0 ) ; 
            }
        
        }
    
    __context__.SourceCodeLine = 167;
    return (ushort)( SRCID ) ; 
    
    }
    
/// <summary>
/// Returns the 1-based slot as the ceiling of id/8. Examples: 16 gives 2 and 17 gives 3. An id of 0
/// gives slot 0.
/// </summary>
private ushort GETSLOTNUM (  SplusExecutionContext __context__, ushort OUTPUTID ) 
    { 
    
    __context__.SourceCodeLine = 172;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Mod( OUTPUTID , 8 ) == 0) ))  ) ) 
        { 
        __context__.SourceCodeLine = 173;
        return (ushort)( (OUTPUTID / 8) ) ; 
        }
    
    else 
        { 
        __context__.SourceCodeLine = 174;
        return (ushort)( (OUTPUTID / 8 + 1) ) ; 
        }
    
    }
    
/// <summary>
/// Returns id mod 8, with a remainder of 0 turned into 8, so the channel is always 1–8. Examples:
/// 16 gives 8 and 17 gives 1. Together with GETSLOTNUM this undoes (slot−1)×8+channel.
/// </summary>
private ushort GETCHANNELNUM (  SplusExecutionContext __context__, ushort OUTPUTID ) 
    { 
    ushort REMAINDER = 0;
    
    
    __context__.SourceCodeLine = 180;
    REMAINDER = (ushort) ( Mod( OUTPUTID , 8 ) ) ; 
    __context__.SourceCodeLine = 181;
    if ( Functions.TestForTrue  ( ( REMAINDER)  ) ) 
        { 
        __context__.SourceCodeLine = 182;
        return (ushort)( REMAINDER ) ; 
        }
    
    else 
        { 
        __context__.SourceCodeLine = 184;
        return (ushort)( 8 ) ; 
        }
    
    }
    
/// <summary>
/// Decodes a source ID into the item name the device expects for a source. Inputs take IDs 1–192,
/// DANTE IDs start at 193, and 0 means no source.
/// </summary>
private CrestronString GETSOURCENAME (  SplusExecutionContext __context__, ushort SOURCEID ) 
    { 
    CrestronString NAME;
    NAME  = new CrestronString( 32, this );
    
    ushort SLOT = 0;
    
    ushort CHANNEL = 0;
    
    
    __context__.SourceCodeLine = 192;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SOURCEID == 0 ))  ) ) 
        { 
        __context__.SourceCodeLine = 193;
        return "NONE" ; 
        }
    
    __context__.SourceCodeLine = 195;
    // Channels run 1–8, so a remainder of 0 stands for channel 8 of the previous block.
    CHANNEL = (ushort) ( Mod( SOURCEID , 8 ) ) ; 
    __context__.SourceCodeLine = 196;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNEL == 0 ))  ) ) 
        { 
        __context__.SourceCodeLine = 197;
        CHANNEL = (ushort) ( 8 ) ; 
        }
    
    __context__.SourceCodeLine = 199;
    // The 192 offset is removed before working out the slot. Examples: 193 gives slot 1 + 0 = 1
    // and channel 1; 200 gives channel 8 and slot 8/8 = 1, so DANTE_1_CHANNEL_8.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SOURCEID > 192 ))  ) ) 
        { 
        __context__.SourceCodeLine = 201;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNEL != 8 ))  ) ) 
            { 
            __context__.SourceCodeLine = 202;
            SLOT = (ushort) ( (1 + (SOURCEID - 192) / 8) ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 204;
            // When the channel is 8, the integer division already lands on the right slot, so no 1
            // is added.
            SLOT = (ushort) ( ((SOURCEID - 192) / 8) ) ; 
            }
        
        __context__.SourceCodeLine = 205;
        MakeString ( NAME , "DANTE_{0:d}_CHANNEL_{1:d}", (short)SLOT, (short)CHANNEL) ; 
        }
    
    else 
        { 
        __context__.SourceCodeLine = 209;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CHANNEL != 8 ))  ) ) 
            { 
            __context__.SourceCodeLine = 210;
            // Examples: 11 gives channel 3 and slot 1 + 1 = 2, so INPUT_2_CHANNEL_3; 192 gives
            // channel 8 and slot 24.
            SLOT = (ushort) ( (1 + SOURCEID / 8) ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 212;
            SLOT = (ushort) ( (SOURCEID / 8) ) ; 
            }
        
        __context__.SourceCodeLine = 213;
        MakeString ( NAME , "INPUT_{0:d}_CHANNEL_{1:d}", (short)SLOT, (short)CHANNEL) ; 
        }
    
    __context__.SourceCodeLine = 215;
    return ( NAME ) ; 
    
    }
    
private void SETOUTMUTESTATE (  SplusExecutionContext __context__, ushort INDEX , CrestronString TYPE , CrestronString STATE ) 
    { 
    CrestronString CMD;
    CMD  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 221;
    CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$tx/@items/" + TYPE + Functions.ItoA (  (int) ( GETSLOTNUM( __context__ , (ushort)( INDEX ) ) ) ) + "/$channel/@items/" + Functions.ItoA (  (int) ( GETCHANNELNUM( __context__ , (ushort)( INDEX ) ) ) ) + "/control/@props/mute\",\"value\":" + STATE + "}"  ) ; 
    __context__.SourceCodeLine = 222;
    SENDTODEVICE (  __context__ , CMD ) ; 
    
    }
    
private void SETINMUTESTATE (  SplusExecutionContext __context__, ushort INDEX , CrestronString TYPE , CrestronString STATE ) 
    { 
    CrestronString CMD;
    CMD  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 227;
    CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$rx/@items/" + TYPE + Functions.ItoA (  (int) ( GETSLOTNUM( __context__ , (ushort)( INDEX ) ) ) ) + "_CHANNEL_" + Functions.ItoA (  (int) ( GETCHANNELNUM( __context__ , (ushort)( INDEX ) ) ) ) + "/control/@props/mute\",\"value\":" + STATE + "}"  ) ; 
    __context__.SourceCodeLine = 228;
    SENDTODEVICE (  __context__ , CMD ) ; 
    
    }
    
/// <summary>
/// Runs on a library thread when an input availability reply arrives. The captured element is the
/// input slot number queried by REFRESHINFOSFN (1–24). The isValueTrue result for the reply value
/// is stored as that slot's flag.
/// </summary>
public void INPUTAVAILABLECALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 237;
        INPUTAVAILABLE [ Functions.Atoi( RESP.dataElts[ 0 ] ) ] = (ushort) ( libEvnenix . EvnenixInterface . isValueTrue ( RESP . value .ToString() ) ) ; 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Same as INPUTAVAILABLECALLBACK, for output slots 1–20 and the OUTPUTAVAILABLE array.
/// </summary>
public void OUTPUTAVAILABLECALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 241;
        OUTPUTAVAILABLE [ Functions.Atoi( RESP.dataElts[ 0 ] ) ] = (ushort) ( libEvnenix . EvnenixInterface . isValueTrue ( RESP . value .ToString() ) ) ; 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Computes the channel index before looking at the prefix. The prefix in the first captured
/// element then picks the OUTPUT_ or DANTE_ feedback array. An item with neither prefix writes
/// nothing.
/// </summary>
public void OUTPUTAUDIODETECTEDCALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    ushort VI = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 246;
        VI = (ushort) ( FINDOUTPUTINDEX( __context__ , RESP ) ) ; 
        __context__.SourceCodeLine = 247;
        if ( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , RESP.dataElts[ 0 ] ))  ) ) 
            { 
            __context__.SourceCodeLine = 248;
            OUTAUDIODETECTED_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 249;
            if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[ 0 ] ))  ) ) 
                { 
                __context__.SourceCodeLine = 250;
                DANTEOUTAUDIODETECTED_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                }
            
            } 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Same routing as OUTPUTAUDIODETECTEDCALLBACK, but it drives the mute feedback arrays.
/// </summary>
public void OUTPUTAUDIOMUTECALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    ushort VI = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 255;
        VI = (ushort) ( FINDOUTPUTINDEX( __context__ , RESP ) ) ; 
        __context__.SourceCodeLine = 256;
        if ( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , RESP.dataElts[ 0 ] ))  ) ) 
            { 
            __context__.SourceCodeLine = 257;
            OUTMUTEISON_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 258;
            if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[ 0 ] ))  ) ) 
                { 
                __context__.SourceCodeLine = 259;
                DANTEOUTMUTEISON_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                }
            
            } 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Receive-side level detection. FINDINPUTINDEX gives the 1-based channel index, and the INPUT or
/// DANTE prefix picks which feedback array receives it.
/// </summary>
public void INPUTAUDIODETECTEDCALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    ushort VI = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 264;
        VI = (ushort) ( FINDINPUTINDEX( __context__ , RESP ) ) ; 
        __context__.SourceCodeLine = 265;
        if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , RESP.dataElts[ 0 ] ))  ) ) 
            { 
            __context__.SourceCodeLine = 266;
            INAUDIODETECTED_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 267;
            if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[ 0 ] ))  ) ) 
                { 
                __context__.SourceCodeLine = 268;
                DANTEINAUDIODETECTED_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                }
            
            } 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Receive-side mute feedback, routed the same way as INPUTAUDIODETECTEDCALLBACK.
/// </summary>
public void INPUTAUDIOMUTECALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    ushort VI = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 273;
        VI = (ushort) ( FINDINPUTINDEX( __context__ , RESP ) ) ; 
        __context__.SourceCodeLine = 274;
        if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , RESP.dataElts[ 0 ] ))  ) ) 
            { 
            __context__.SourceCodeLine = 275;
            INMUTEISON_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 276;
            if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , RESP.dataElts[ 0 ] ))  ) ) 
                { 
                __context__.SourceCodeLine = 277;
                DANTEINMUTEISON_FB [ VI]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                }
            
            } 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Rebuilds the channel index from both captured elements, as (first number − 1) × 8 + channel, and
/// parses the reported source into an ID with GETOUTPUTSOURCE.
/// </summary>
public void OUTPUTCURRENTSOURCECALLBACK ( libEvnenix.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    ushort ACTSRCID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 283;
        INDEX = (ushort) ( ( (Functions.Atoi( RESP.dataElts[ 0 ] ) - 1) * 8 + Functions.Atoi( RESP.dataElts[ 1 ] ) ) ) ; 
        __context__.SourceCodeLine = 284;
        ACTSRCID = (ushort) ( GETOUTPUTSOURCE( __context__ , RESP ) ) ; 
        __context__.SourceCodeLine = 285;
        // The join is written only when the stored ID differs from the new one, so repeated
        // reports of the same source leave the output untouched. An unchanged OUTPUT_ report falls
        // to the DANTE test, which does not match it.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue( Functions.Find( "OUTPUT" , RESP.dataElts[ 0 ] )) && Functions.TestForTrue( Functions.BoolToInt( OUTSRC_FB[ INDEX ].Value != ACTSRCID )) ))  ) ) 
            { 
            __context__.SourceCodeLine = 286;
            OUTSRC_FB [ INDEX]  .Value = (ushort) ( ACTSRCID ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 287;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue( Functions.Find( "DANTE" , RESP.dataElts[ 0 ] )) && Functions.TestForTrue( Functions.BoolToInt( DANTEOUTSRC_FB[ INDEX ].Value != ACTSRCID )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 288;
                DANTEOUTSRC_FB [ INDEX]  .Value = (ushort) ( ACTSRCID ) ; 
                }
            
            } 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Queries the device in a fixed order: slot availability first, then a pause, then mute and level
/// (and, for outputs, source) for every channel of each available slot. The DANTE slots are polled
/// without an availability check. With every slot available this comes to 1228 sends, each followed
/// by SENDTODEVICE's delay.
/// </summary>
private void REFRESHINFOSFN (  SplusExecutionContext __context__ ) 
    { 
    ushort X = 0;
    
    ushort Y = 0;
    
    
    CrestronString JS;
    JS  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 296;
    ushort __FN_FOREND_VAL__1 = (ushort)(24); 
    int __FN_FORSTEP_VAL__1 = (int)((1)); 
    for ( X  = (ushort)(1) ;
        (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__1) ) ; 
        X  += (ushort)__FN_FORSTEP_VAL__1)
        { 
        __context__.SourceCodeLine = 298;
        MakeString ( JS , "DeviceObject/$input/@items/IN_{0:d}/$plug/@items/1/status/@props/isAvailable", (short)X) ; 
        __context__.SourceCodeLine = 299;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
        __context__.SourceCodeLine = 296;
        }
    
    __context__.SourceCodeLine = 301;
    ushort __FN_FOREND_VAL__2 = (ushort)(20); 
    int __FN_FORSTEP_VAL__2 = (int)((1)); 
    for ( X  = (ushort)(1) ;
        (__FN_FORSTEP_VAL__2 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__2) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__2) ) ; 
        X  += (ushort)__FN_FORSTEP_VAL__2)
        { 
        __context__.SourceCodeLine = 303;
        MakeString ( JS , "DeviceObject/$output/@items/{0:d}/status/@props/isAvailable", (short)X) ; 
        __context__.SourceCodeLine = 304;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
        __context__.SourceCodeLine = 301;
        }
    
    __context__.SourceCodeLine = 306;
    // The loops below read the flags that the availability callbacks write. Replies must arrive
    // within this pause to count; a slot whose reply is late is judged by its previous flag.
    Functions.Delay ( (int) ( 70 ) ) ; 
    __context__.SourceCodeLine = 308;
    ushort __FN_FOREND_VAL__3 = (ushort)(24); 
    int __FN_FORSTEP_VAL__3 = (int)((1)); 
    for ( X  = (ushort)(1) ;
        (__FN_FORSTEP_VAL__3 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__3) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__3) ) ; 
        X  += (ushort)__FN_FORSTEP_VAL__3)
        { 
        __context__.SourceCodeLine = 310;
        // An unavailable input slot is skipped entirely, and its channel feedback is not
        // refreshed.
        if ( Functions.TestForTrue  ( ( INPUTAVAILABLE[ X ])  ) ) 
            { 
            __context__.SourceCodeLine = 312;
            ushort __FN_FOREND_VAL__4 = (ushort)(8); 
            int __FN_FORSTEP_VAL__4 = (int)((1)); 
            for ( Y  = (ushort)(1) ;
                (__FN_FORSTEP_VAL__4 > 0)  ? ( (Y  >= 1) && (Y  <= __FN_FOREND_VAL__4) ) : ( (Y  <= 1) && (Y  >= __FN_FOREND_VAL__4) ) ; 
                Y  += (ushort)__FN_FORSTEP_VAL__4)
                { 
                __context__.SourceCodeLine = 315;
                MakeString ( JS , "DeviceObject/audio/control/$rx/@items/INPUT_{0:d}_CHANNEL_{1:d}/control/@props/mute", (short)X, (short)Y) ; 
                __context__.SourceCodeLine = 316;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
                __context__.SourceCodeLine = 317;
                MakeString ( JS , "DeviceObject/audio/control/$rx/@items/INPUT_{0:d}_CHANNEL_{1:d}/status/@props/isLevelDetected", (short)X, (short)Y) ; 
                __context__.SourceCodeLine = 319;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
                __context__.SourceCodeLine = 312;
                }
            
            } 
        
        __context__.SourceCodeLine = 308;
        }
    
    __context__.SourceCodeLine = 324;
    ushort __FN_FOREND_VAL__5 = (ushort)(8); 
    int __FN_FORSTEP_VAL__5 = (int)((1)); 
    // All 8 DANTE receive slots are polled every time, for both mute and level detection on each
    // channel.
    for ( X  = (ushort)(1) ;
        (__FN_FORSTEP_VAL__5 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__5) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__5) ) ; 
        X  += (ushort)__FN_FORSTEP_VAL__5)
        { 
        __context__.SourceCodeLine = 326;
        ushort __FN_FOREND_VAL__6 = (ushort)(8); 
        int __FN_FORSTEP_VAL__6 = (int)((1)); 
        for ( Y  = (ushort)(1) ;
            (__FN_FORSTEP_VAL__6 > 0)  ? ( (Y  >= 1) && (Y  <= __FN_FOREND_VAL__6) ) : ( (Y  <= 1) && (Y  >= __FN_FOREND_VAL__6) ) ; 
            Y  += (ushort)__FN_FORSTEP_VAL__6)
            { 
            __context__.SourceCodeLine = 329;
            MakeString ( JS , "DeviceObject/audio/control/$rx/@items/DANTE_{0:d}_CHANNEL_{1:d}/control/@props/mute", (short)X, (short)Y) ; 
            __context__.SourceCodeLine = 330;
            SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
            __context__.SourceCodeLine = 331;
            MakeString ( JS , "DeviceObject/audio/control/$rx/@items/DANTE_{0:d}_CHANNEL_{1:d}/status/@props/isLevelDetected", (short)X, (short)Y) ; 
            __context__.SourceCodeLine = 332;
            SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
            __context__.SourceCodeLine = 326;
            }
        
        __context__.SourceCodeLine = 324;
        }
    
    __context__.SourceCodeLine = 335;
    ushort __FN_FOREND_VAL__7 = (ushort)(20); 
    int __FN_FORSTEP_VAL__7 = (int)((1)); 
    for ( X  = (ushort)(1) ;
        (__FN_FORSTEP_VAL__7 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__7) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__7) ) ; 
        X  += (ushort)__FN_FORSTEP_VAL__7)
        { 
        __context__.SourceCodeLine = 337;
        // For each available output slot, every channel is polled for mute, level detection and
        // current source.
        if ( Functions.TestForTrue  ( ( OUTPUTAVAILABLE[ X ])  ) ) 
            { 
            __context__.SourceCodeLine = 339;
            ushort __FN_FOREND_VAL__8 = (ushort)(8); 
            int __FN_FORSTEP_VAL__8 = (int)((1)); 
            for ( Y  = (ushort)(1) ;
                (__FN_FORSTEP_VAL__8 > 0)  ? ( (Y  >= 1) && (Y  <= __FN_FOREND_VAL__8) ) : ( (Y  <= 1) && (Y  >= __FN_FOREND_VAL__8) ) ; 
                Y  += (ushort)__FN_FORSTEP_VAL__8)
                { 
                __context__.SourceCodeLine = 342;
                MakeString ( JS , "DeviceObject/audio/control/$tx/@items/OUTPUT_{0:d}/$channel/@items/{1:d}/control/@props/mute", (short)X, (short)Y) ; 
                __context__.SourceCodeLine = 343;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
                __context__.SourceCodeLine = 344;
                MakeString ( JS , "DeviceObject/audio/control/$tx/@items/OUTPUT_{0:d}/$channel/@items/{1:d}/status/@props/isLevelDetected", (short)X, (short)Y) ; 
                __context__.SourceCodeLine = 345;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
                __context__.SourceCodeLine = 346;
                MakeString ( JS , "DeviceObject/audio/control/$tx/@items/OUTPUT_{0:d}/$channel/@items/{1:d}/control/@props/source", (short)X, (short)Y) ; 
                __context__.SourceCodeLine = 347;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
                __context__.SourceCodeLine = 339;
                }
            
            } 
        
        __context__.SourceCodeLine = 335;
        }
    
    __context__.SourceCodeLine = 352;
    ushort __FN_FOREND_VAL__9 = (ushort)(8); 
    int __FN_FORSTEP_VAL__9 = (int)((1)); 
    // All 8 DANTE transmit slots are polled unconditionally, with the same three queries per
    // channel as the outputs.
    for ( X  = (ushort)(1) ;
        (__FN_FORSTEP_VAL__9 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__9) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__9) ) ; 
        X  += (ushort)__FN_FORSTEP_VAL__9)
        { 
        __context__.SourceCodeLine = 354;
        ushort __FN_FOREND_VAL__10 = (ushort)(8); 
        int __FN_FORSTEP_VAL__10 = (int)((1)); 
        for ( Y  = (ushort)(1) ;
            (__FN_FORSTEP_VAL__10 > 0)  ? ( (Y  >= 1) && (Y  <= __FN_FOREND_VAL__10) ) : ( (Y  <= 1) && (Y  >= __FN_FOREND_VAL__10) ) ; 
            Y  += (ushort)__FN_FORSTEP_VAL__10)
            { 
            __context__.SourceCodeLine = 357;
            MakeString ( JS , "DeviceObject/audio/control/$tx/@items/DANTE_{0:d}/$channel/@items/{1:d}/control/@props/mute", (short)X, (short)Y) ; 
            __context__.SourceCodeLine = 358;
            SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
            __context__.SourceCodeLine = 359;
            MakeString ( JS , "DeviceObject/audio/control/$tx/@items/DANTE_{0:d}/$channel/@items/{1:d}/status/@props/isLevelDetected", (short)X, (short)Y) ; 
            __context__.SourceCodeLine = 360;
            SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
            __context__.SourceCodeLine = 361;
            MakeString ( JS , "DeviceObject/audio/control/$tx/@items/DANTE_{0:d}/$channel/@items/{1:d}/control/@props/source", (short)X, (short)Y) ; 
            __context__.SourceCodeLine = 362;
            SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction ( JS . ToString() ) ) ; 
            __context__.SourceCodeLine = 354;
            }
        
        __context__.SourceCodeLine = 352;
        }
    
    
    }
    
/// <summary>
/// The library calls this through retrieveInfoFn. It sets up an execution context for the library
/// thread before running the same refresh that a REFRESHINFOS push runs.
/// </summary>
public void REFRESHINFOSCALLBACK (  ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        
        __context__.SourceCodeLine = 366;
        REFRESHINFOSFN (  __context__  ) ; 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Builds one callback register and hands it to the library. Responses from the device reach the
/// callbacks only after addFunctionRegister has been called.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    libEvnenix.parser.CallbackRegister REGS;
    REGS = new libEvnenix . parser . CallbackRegister() ; 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        
        __context__.SourceCodeLine = 420;
        REGS . name = "EvnenixAudio" ; 
        __context__.SourceCodeLine = 421;
        // Registration waits until initialization is complete, so callbacks cannot reach the join
        // arrays before they exist.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 424;
        // Templates and callbacks are set in pairs, each callback assigned right after the path it
        // serves. Each _?_VAL_!_ marks a captured path segment; the callbacks read these from
        // dataElts in order, which is why the transmit callbacks find the channel in dataElts[1].
        REGS . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 425;
        REGS . parserFn = INPUTAVAILABLECALLBACK ; 
        __context__.SourceCodeLine = 427;
        REGS . addParserTemplate ( "\"DeviceObject/audio/control/$rx/@items/_?_VAL_!_/status/@props/isLevelDetected\"" ) ; 
        __context__.SourceCodeLine = 428;
        REGS . parserFn = INPUTAUDIODETECTEDCALLBACK ; 
        __context__.SourceCodeLine = 430;
        REGS . addParserTemplate ( "\"DeviceObject/audio/control/$rx/@items/_?_VAL_!_/control/@props/mute\"" ) ; 
        __context__.SourceCodeLine = 431;
        REGS . parserFn = INPUTAUDIOMUTECALLBACK ; 
        __context__.SourceCodeLine = 433;
        REGS . addParserTemplate ( "\"DeviceObject/$output/@items/_?_VAL_!_/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 434;
        REGS . parserFn = OUTPUTAVAILABLECALLBACK ; 
        __context__.SourceCodeLine = 436;
        REGS . addParserTemplate ( "\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/status/@props/isLevelDetected\"" ) ; 
        __context__.SourceCodeLine = 437;
        REGS . parserFn = OUTPUTAUDIODETECTEDCALLBACK ; 
        __context__.SourceCodeLine = 439;
        REGS . addParserTemplate ( "\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/mute\"" ) ; 
        __context__.SourceCodeLine = 440;
        REGS . parserFn = OUTPUTAUDIOMUTECALLBACK ; 
        __context__.SourceCodeLine = 442;
        REGS . addParserTemplate ( "\"DeviceObject/audio/control/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/source\"" ) ; 
        __context__.SourceCodeLine = 443;
        REGS . parserFn = OUTPUTCURRENTSOURCECALLBACK ; 
        __context__.SourceCodeLine = 448;
        // Lets the library trigger a full refresh on its own, not only through the REFRESHINFOS
        // input.
        REGS . retrieveInfoFn = REFRESHINFOSCALLBACK ; 
        __context__.SourceCodeLine = 449;
        // Hands the completed register to the library.
        libEvnenix . EvnenixInterface . addFunctionRegister ( REGS ) ; 
        
        
    }
    catch(System.Exception __splus_exception__)
        { ObjectCatchHandler(__splus_exception__); }
    finally
    { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    /// <summary>
    /// Creates every join object and registers it under its join number, then attaches the input
    /// handlers. The feedback outputs get no handlers; they are only written.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        // One extra element each, so the 1-based slot numbers 1–24 and 1–20 index the arrays
        // directly.
        INPUTAVAILABLE  = new ushort[ 25 ];
        OUTPUTAVAILABLE  = new ushort[ 21 ];
        
        REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        // Element i+1 gets join base+i, so element 1 sits on the base join. The handlers rely on
        // this 1-based element numbering.
        INMUTEON_CMD = new InOutArray<DigitalInput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            INMUTEON_CMD[i+1] = new DigitalInput( INMUTEON_CMD__DigitalInput__ + i, INMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( INMUTEON_CMD__DigitalInput__ + i, INMUTEON_CMD[i+1] );
        }
        
        INMUTEOFF_CMD = new InOutArray<DigitalInput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            INMUTEOFF_CMD[i+1] = new DigitalInput( INMUTEOFF_CMD__DigitalInput__ + i, INMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( INMUTEOFF_CMD__DigitalInput__ + i, INMUTEOFF_CMD[i+1] );
        }
        
        DANTEINMUTEON_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINMUTEON_CMD[i+1] = new DigitalInput( DANTEINMUTEON_CMD__DigitalInput__ + i, DANTEINMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEINMUTEON_CMD__DigitalInput__ + i, DANTEINMUTEON_CMD[i+1] );
        }
        
        DANTEINMUTEOFF_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINMUTEOFF_CMD[i+1] = new DigitalInput( DANTEINMUTEOFF_CMD__DigitalInput__ + i, DANTEINMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEINMUTEOFF_CMD__DigitalInput__ + i, DANTEINMUTEOFF_CMD[i+1] );
        }
        
        OUTMUTEON_CMD = new InOutArray<DigitalInput>( 160, this );
        for( uint i = 0; i < 160; i++ )
        {
            OUTMUTEON_CMD[i+1] = new DigitalInput( OUTMUTEON_CMD__DigitalInput__ + i, OUTMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( OUTMUTEON_CMD__DigitalInput__ + i, OUTMUTEON_CMD[i+1] );
        }
        
        OUTMUTEOFF_CMD = new InOutArray<DigitalInput>( 160, this );
        for( uint i = 0; i < 160; i++ )
        {
            OUTMUTEOFF_CMD[i+1] = new DigitalInput( OUTMUTEOFF_CMD__DigitalInput__ + i, OUTMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( OUTMUTEOFF_CMD__DigitalInput__ + i, OUTMUTEOFF_CMD[i+1] );
        }
        
        DANTEOUTMUTEON_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTMUTEON_CMD[i+1] = new DigitalInput( DANTEOUTMUTEON_CMD__DigitalInput__ + i, DANTEOUTMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEOUTMUTEON_CMD__DigitalInput__ + i, DANTEOUTMUTEON_CMD[i+1] );
        }
        
        DANTEOUTMUTEOFF_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTMUTEOFF_CMD[i+1] = new DigitalInput( DANTEOUTMUTEOFF_CMD__DigitalInput__ + i, DANTEOUTMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEOUTMUTEOFF_CMD__DigitalInput__ + i, DANTEOUTMUTEOFF_CMD[i+1] );
        }
        
        OUTSRC_CMD = new InOutArray<AnalogInput>( 160, this );
        for( uint i = 0; i < 160; i++ )
        {
            OUTSRC_CMD[i+1] = new AnalogInput( OUTSRC_CMD__AnalogSerialInput__ + i, OUTSRC_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( OUTSRC_CMD__AnalogSerialInput__ + i, OUTSRC_CMD[i+1] );
        }
        
        DANTEOUTSRC_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTSRC_CMD[i+1] = new AnalogInput( DANTEOUTSRC_CMD__AnalogSerialInput__ + i, DANTEOUTSRC_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( DANTEOUTSRC_CMD__AnalogSerialInput__ + i, DANTEOUTSRC_CMD[i+1] );
        }
        
        // BUSY is a lone output on digital output join 0, ahead of the feedback arrays.
        BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        INMUTEISON_FB = new InOutArray<DigitalOutput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            INMUTEISON_FB[i+1] = new DigitalOutput( INMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( INMUTEISON_FB__DigitalOutput__ + i, INMUTEISON_FB[i+1] );
        }
        
        DANTEINMUTEISON_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINMUTEISON_FB[i+1] = new DigitalOutput( DANTEINMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEINMUTEISON_FB__DigitalOutput__ + i, DANTEINMUTEISON_FB[i+1] );
        }
        
        OUTMUTEISON_FB = new InOutArray<DigitalOutput>( 160, this );
        for( uint i = 0; i < 160; i++ )
        {
            OUTMUTEISON_FB[i+1] = new DigitalOutput( OUTMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTMUTEISON_FB__DigitalOutput__ + i, OUTMUTEISON_FB[i+1] );
        }
        
        DANTEOUTMUTEISON_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTMUTEISON_FB[i+1] = new DigitalOutput( DANTEOUTMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEOUTMUTEISON_FB__DigitalOutput__ + i, DANTEOUTMUTEISON_FB[i+1] );
        }
        
        INAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            INAUDIODETECTED_FB[i+1] = new DigitalOutput( INAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( INAUDIODETECTED_FB__DigitalOutput__ + i, INAUDIODETECTED_FB[i+1] );
        }
        
        DANTEINAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINAUDIODETECTED_FB[i+1] = new DigitalOutput( DANTEINAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEINAUDIODETECTED_FB__DigitalOutput__ + i, DANTEINAUDIODETECTED_FB[i+1] );
        }
        
        OUTAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 160, this );
        for( uint i = 0; i < 160; i++ )
        {
            OUTAUDIODETECTED_FB[i+1] = new DigitalOutput( OUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTAUDIODETECTED_FB__DigitalOutput__ + i, OUTAUDIODETECTED_FB[i+1] );
        }
        
        DANTEOUTAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTAUDIODETECTED_FB[i+1] = new DigitalOutput( DANTEOUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEOUTAUDIODETECTED_FB__DigitalOutput__ + i, DANTEOUTAUDIODETECTED_FB[i+1] );
        }
        
        OUTSRC_FB = new InOutArray<AnalogOutput>( 160, this );
        for( uint i = 0; i < 160; i++ )
        {
            OUTSRC_FB[i+1] = new AnalogOutput( OUTSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( OUTSRC_FB__AnalogSerialOutput__ + i, OUTSRC_FB[i+1] );
        }
        
        DANTEOUTSRC_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTSRC_FB[i+1] = new AnalogOutput( DANTEOUTSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( DANTEOUTSRC_FB__AnalogSerialOutput__ + i, DANTEOUTSRC_FB[i+1] );
        }
        
        // A one-element array, so the single string output is reached as ERROR_TXT[1].
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        
        // Each element gets its own wrapper, but every wrapper in an array points to the same
        // method. That method uses GetLastModifiedArrayIndex to find which element fired.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        for( uint i = 0; i < 160; i++ )
            OUTSRC_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTSRC_CMD_OnChange_1, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEOUTSRC_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( DANTEOUTSRC_CMD_OnChange_2, false ) );
            
        for( uint i = 0; i < 160; i++ )
            OUTMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTMUTEON_CMD_OnPush_3, false ) );
            
        for( uint i = 0; i < 160; i++ )
            OUTMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTMUTEOFF_CMD_OnPush_4, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEOUTMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEOUTMUTEON_CMD_OnPush_5, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEOUTMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEOUTMUTEOFF_CMD_OnPush_6, false ) );
            
        for( uint i = 0; i < 192; i++ )
            INMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INMUTEON_CMD_OnPush_7, false ) );
            
        for( uint i = 0; i < 192; i++ )
            INMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INMUTEOFF_CMD_OnPush_8, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEINMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEINMUTEON_CMD_OnPush_9, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEINMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEINMUTEOFF_CMD_OnPush_10, false ) );
            

        // The NVRAM structure declares no fields, so there is no stored data to populate.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base class.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_AUDIO_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    
    /// <summary>
    /// Empty structure used only as the module's NVRAM holder.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of bool.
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
    /// Wraps CMutex so WaitForMutex returns 1 or 0 instead of bool.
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
