/*
 * Connects the control system to one named multiviewer output of a device reached through the
 * libEvnenix library, turning panel signals into device requests and device replies into feedback
 * signals. Input handlers for up to 64 widgets and 50 presets build JSON "replace" operations and
 * pass them to SENDTODEVICE, which sends each one and then pauses briefly. FunctionMain pairs
 * device path templates with callbacks, and replies that match a template update the outputs. A
 * refresh fetches the output's status properties. Its callback fills the top-level feedback and,
 * after a short wait, RETRIEVEMONITORINGDATA polls the label, every widget slot and every preset
 * slot.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libEvnenix;
using libEvnenix.parser;
using libEvnenix.json.monitoring;

namespace UserModule_LIVEPREMIER_MULTIVIEWER_V2_0
{
    /// <summary>
    /// One instance drives exactly one multiviewer, the one named by the MULTIVIEWERNAME parameter.
    /// Every outgoing path and every registered reply template embeds that name, so replies for
    /// other outputs do not reach this instance's callbacks. Widget numbers are 1-based on the
    /// signal side and 0-based in device paths. Preset numbers are 1-based on both sides.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_MULTIVIEWER_V2_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Input signal numbers are laid out in consecutive blocks. Digital inputs: REFRESHINFOS is
        /// 0, enable is 1–64, disable is 65–128 and toggle is 129–192. Each array constant is its
        /// block's base, and LogosSplusInitialize adds 0–63 to it. Changing an array size means
        /// shifting every later base so that the blocks do not overlap.
        /// </summary>
        private const uint REFRESHINFOS__DigitalInput__ = 0;
        private const uint ENABLEWIDGET_CMD__DigitalInput__ = 1;
        private const uint DISABLEWIDGET_CMD__DigitalInput__ = 65;
        private const uint TOGGLEENABLEWIDGET_CMD__DigitalInput__ = 129;
        /// <summary>
        /// Analog inputs use the same scheme. RECALLPRESET_CMD is 0, and the five 64-element widget
        /// arrays start at 1, 65, 129, 193 and 257, so the height block ends at 320.
        /// </summary>
        private const uint RECALLPRESET_CMD__AnalogSerialInput__ = 0;
        private const uint WIDGETSOURCE_CMD__AnalogSerialInput__ = 1;
        private const uint WIDGETTOP_CMD__AnalogSerialInput__ = 65;
        private const uint WIDGETLEFT_CMD__AnalogSerialInput__ = 129;
        private const uint WIDGETWIDTH_CMD__AnalogSerialInput__ = 193;
        private const uint WIDGETHEIGHT_CMD__AnalogSerialInput__ = 257;
        /// <summary>
        /// Digital outputs: BUSY through VALIDOUTPUT_FB take 0–3. WIDGETENABLED_FB takes 4–67 (64
        /// widgets) and PRESETAVAILABLE_FB takes 68–117 (50 presets).
        /// </summary>
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint AVAILABLE_FB__DigitalOutput__ = 1;
        private const uint ENABLED_FB__DigitalOutput__ = 2;
        private const uint VALIDOUTPUT_FB__DigitalOutput__ = 3;
        private const uint WIDGETENABLED_FB__DigitalOutput__ = 4;
        private const uint PRESETAVAILABLE_FB__DigitalOutput__ = 68;
        /// <summary>
        /// Analog and string outputs share one numbering. The three single values take 0–2. The
        /// widget feedback blocks start at 3, 67, 131, 195 and 259, each 64 wide, so the height
        /// block ends at 322. LABEL_FB is 323, PRESETLABEL_FB takes 324–373 for 50 presets, and
        /// ERROR_TXT is 374.
        /// </summary>
        private const uint WIDTH_FB__AnalogSerialOutput__ = 0;
        private const uint HEIGHT_FB__AnalogSerialOutput__ = 1;
        private const uint LASTPRESETCALLED_FB__AnalogSerialOutput__ = 2;
        private const uint WIDGETSOURCE_FB__AnalogSerialOutput__ = 3;
        private const uint WIDGETTOP_FB__AnalogSerialOutput__ = 67;
        private const uint WIDGETLEFT_FB__AnalogSerialOutput__ = 131;
        private const uint WIDGETWIDTH_FB__AnalogSerialOutput__ = 195;
        private const uint WIDGETHEIGHT_FB__AnalogSerialOutput__ = 259;
        private const uint LABEL_FB__AnalogSerialOutput__ = 323;
        private const uint PRESETLABEL_FB__AnalogSerialOutput__ = 324;
        private const uint ERROR_TXT__AnalogSerialOutput__ = 374;
        /// <summary>
        /// The multiviewer name parameter is inserted verbatim into every device path, both in
        /// outgoing requests and in the reply templates registered in FunctionMain.
        /// </summary>
        private const uint MULTIVIEWERNAME__Parameter__ = 10;
        
        DigitalInput REFRESHINFOS;
        InOutArray<DigitalInput> ENABLEWIDGET_CMD;
        InOutArray<DigitalInput> DISABLEWIDGET_CMD;
        InOutArray<DigitalInput> TOGGLEENABLEWIDGET_CMD;
        AnalogInput RECALLPRESET_CMD;
        InOutArray<AnalogInput> WIDGETSOURCE_CMD;
        InOutArray<AnalogInput> WIDGETTOP_CMD;
        InOutArray<AnalogInput> WIDGETLEFT_CMD;
        InOutArray<AnalogInput> WIDGETWIDTH_CMD;
        InOutArray<AnalogInput> WIDGETHEIGHT_CMD;
        DigitalOutput BUSY;
        DigitalOutput AVAILABLE_FB;
        DigitalOutput ENABLED_FB;
        DigitalOutput VALIDOUTPUT_FB;
        InOutArray<DigitalOutput> WIDGETENABLED_FB;
        InOutArray<DigitalOutput> PRESETAVAILABLE_FB;
        AnalogOutput WIDTH_FB;
        AnalogOutput HEIGHT_FB;
        AnalogOutput LASTPRESETCALLED_FB;
        InOutArray<AnalogOutput> WIDGETSOURCE_FB;
        InOutArray<AnalogOutput> WIDGETTOP_FB;
        InOutArray<AnalogOutput> WIDGETLEFT_FB;
        InOutArray<AnalogOutput> WIDGETWIDTH_FB;
        InOutArray<AnalogOutput> WIDGETHEIGHT_FB;
        InOutArray<StringOutput> LABEL_FB;
        InOutArray<StringOutput> PRESETLABEL_FB;
        InOutArray<StringOutput> ERROR_TXT;
        StringParameter MULTIVIEWERNAME;
        /// <summary>
        /// Holds the number parsed by WIDGETCOUNTCALLBACK from the widgetQtyUsed reply.
        /// RETRIEVEMONITORINGDATA polls a fixed 64 widget slots rather than this count.
        /// </summary>
        ushort WIDGETCOUNT = 0;
        /// <summary>
        /// Created in LogosSplusInitialize and passed to CreateWait by STATUSCALLBACK. That is how
        /// the delayed call to RETRIEVEMONITORINGDATA is scheduled.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_3___Callback;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Encodes a device source name as one number so it can travel on an analog signal. The
        /// method takes the number inside the text with Atoi and then adds an offset chosen by
        /// keyword: 700 for TIMER, 600 for A, 300 for PROGRAM_, 200 for PREVIEW_ and 100 for
        /// STILL_. With no keyword the number is used as is. Examples: "PROGRAM_S3" gives
        /// 3+300=303, "IN_5" gives 5, and "NONE" has no digits and gives 0. GETSOURCESTRFROMINTEGER
        /// performs the reverse mapping.
        /// </summary>
        private ushort GETSOURCEINTFROMSTRING (SplusExecutionContext __context__, CrestronString TOPARSE ) 
            { 
            ushort ISOURCE = 0; 
            
            
            __context__.SourceCodeLine = 160;
            ISOURCE = (ushort) ( Functions.Atoi( TOPARSE ) ) ; 
            __context__.SourceCodeLine = 161;
            // TIMER is tested first and the tests form an else-chain, so only one offset is ever
            // added even if several keywords appear in the text.
            if ( Functions.TestForTrue  ( ( Functions.Find( "TIMER" , TOPARSE ))  ) ) 
                {
                __context__.SourceCodeLine = 162;
                ISOURCE = (ushort) ( (ISOURCE + 700) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 163;
                // "PROGRAM_" itself contains the letter A, so the A branch must exclude it.
                // Without this exclusion, "PROGRAM_S3" would become 603 instead of 303. The search
                // is case-sensitive, so a lowercase a does not select this branch.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( ( Functions.Find( "A" , TOPARSE ))) && Functions.TestForTrue ( Functions.Not( Functions.Find( "PROGRAM_" , TOPARSE ) ) )))  ) ) 
                    { 
                    __context__.SourceCodeLine = 164;
                    ISOURCE = (ushort) ( (ISOURCE + 600) ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 165;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "PROGRAM_" , TOPARSE ))  ) ) 
                        {
                        __context__.SourceCodeLine = 166;
                        ISOURCE = (ushort) ( (ISOURCE + 300) ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 167;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW_" , TOPARSE ))  ) ) 
                            {
                            __context__.SourceCodeLine = 168;
                            ISOURCE = (ushort) ( (ISOURCE + 200) ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 169;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "STILL_" , TOPARSE ))  ) ) 
                                {
                                __context__.SourceCodeLine = 170;
                                ISOURCE = (ushort) ( (ISOURCE + 100) ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
            __context__.SourceCodeLine = 172;
            return (ushort)( ISOURCE) ; 
            
            }
            
        /// <summary>
        /// Turns a number from GETSOURCEINTFROMSTRING back into a source name for an outgoing
        /// request, using descending ranges. 701 and up gives TIMER_, 601–700 gives A, 301–600
        /// gives PROGRAM_S, 201–300 gives PREVIEW_S, 101–200 gives STILL_, 1–100 gives IN_ and 0
        /// gives NONE. Example: 303 exceeds 300 but not 600, so it yields "PROGRAM_S3". Because the
        /// tests are strictly greater-than, an exact 700 falls into the A range as "A100".
        /// </summary>
        private CrestronString GETSOURCESTRFROMINTEGER (SplusExecutionContext __context__, ushort THEVALUE ) 
            { 
            CrestronString RETSTR;
            RETSTR  = new CrestronString( 32, this );
            
            
            __context__.SourceCodeLine = 177;
            // The thresholds must be tested from highest to lowest. Each branch only checks its
            // lower bound, so the order of the tests supplies the upper bound.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (THEVALUE > 700))  ) ) 
                {
                __context__.SourceCodeLine = 178;
                RETSTR.UpdateValue ( "TIMER_" + Functions.ItoA (  (int) ( (THEVALUE - 700) ) )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 179;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (THEVALUE > 600))  ) ) 
                    {
                    __context__.SourceCodeLine = 180;
                    RETSTR.UpdateValue ( "A" + Functions.ItoA (  (int) ( (THEVALUE - 600) ) )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 181;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (THEVALUE > 300))  ) ) 
                        {
                        __context__.SourceCodeLine = 182;
                        RETSTR.UpdateValue ( "PROGRAM_S" + Functions.ItoA (  (int) ( (THEVALUE - 300) ) )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 183;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (THEVALUE > 200))  ) ) 
                            {
                            __context__.SourceCodeLine = 184;
                            RETSTR.UpdateValue ( "PREVIEW_S" + Functions.ItoA (  (int) ( (THEVALUE - 200) ) )  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 185;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (THEVALUE > 100))  ) ) 
                                {
                                __context__.SourceCodeLine = 186;
                                RETSTR.UpdateValue ( "STILL_" + Functions.ItoA (  (int) ( (THEVALUE - 100) ) )  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 187;
                                // Any value from 1 to 100 is sent as a plain input number. The IN_
                                // form carries no offset.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (THEVALUE > 0))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 188;
                                    RETSTR.UpdateValue ( "IN_" + Functions.ItoA (  (int) ( THEVALUE ) )  ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 190;
                                    // Zero is the only value that maps to "NONE". This matches
                                    // GETSOURCEINTFROMSTRING, which yields 0 for that name because
                                    // it contains no digits.
                                    RETSTR.UpdateValue ( "NONE" ) ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
            __context__.SourceCodeLine = 191;
            return (CrestronString)( RETSTR) ; 
            
            }
            
        /// <summary>
        /// A rising edge on REFRESHINFOS starts the refresh chain. REFRESHINFOSFN requests the
        /// status properties, the reply reaches STATUSCALLBACK, and that callback schedules the
        /// full poll.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 399;
                REFRESHINFOSFN (  __context__  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// All 64 ENABLEWIDGET_CMD inputs share this handler. The pressed element is recovered from the
    /// event, and a request is sent to set that widget's enable property to true.
    /// </summary>
    object ENABLEWIDGET_CMD_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            CrestronString WIDGETID;
            WIDGETID  = new CrestronString( 5, this );
            
            CrestronString ERRMSG;
            ERRMSG  = new CrestronString( 256, this );
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 406;
            // Commands are refused while ENABLED_FB is low. This feedback comes from the status
            // replies, so until a refresh has run, every widget command only produces a warning.
            if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB.Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 408;
                MakeString ( ERRMSG , "Multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
                __context__.SourceCodeLine = 409;
                WARN (  __context__ , ERRMSG, "" ) ; 
                __context__.SourceCodeLine = 410;
                return this;
                } 
            
            __context__.SourceCodeLine = 412;
            // Converts the 1-based signal index to the device's 0-based widget index. Example:
            // pressing element 3 gives index 3, so WIDGETID becomes "2". The 5-character string is
            // enough for indices 0–63.
            WIDGETID . UpdateValue ( Functions.ItoA (  (int) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) )  ) ; 
            __context__.SourceCodeLine = 413;
            // Builds a single "replace" operation on
            // ".../layout/$widget/@items/2/control/@props/enable" under this multiviewer's name.
            // The outcome is not tracked here: widget feedback changes only when the next reply
            // reaches a widget callback.
            TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + WIDGETID  .ToString() + "/control/@props/enable\",\"value\":true}" ) ; 
            __context__.SourceCodeLine = 414;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Same flow as the enable handler: check ENABLED_FB, convert the 1-based index to the 0-based
/// widget index, and send a replace of the enable property. The only difference is the value false.
/// </summary>
object DISABLEWIDGET_CMD_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString WIDGETID;
        WIDGETID  = new CrestronString( 5, this );
        
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 421;
        if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB.Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 423;
            MakeString ( ERRMSG , "Multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
            __context__.SourceCodeLine = 424;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 425;
            return this;
            } 
        
        __context__.SourceCodeLine = 427;
        WIDGETID . UpdateValue ( Functions.ItoA (  (int) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) )  ) ; 
        __context__.SourceCodeLine = 428;
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + WIDGETID  .ToString() + "/control/@props/enable\",\"value\":false}" ) ; 
        __context__.SourceCodeLine = 429;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Chooses true or false by reading the widget's current WIDGETENABLED_FB. The toggle is therefore
/// only as accurate as the last reply stored in that output. If the feedback is stale, the toggle
/// sends the same state again.
/// </summary>
object TOGGLEENABLEWIDGET_CMD_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString WIDGETID;
        WIDGETID  = new CrestronString( 5, this );
        
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 436;
        if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB.Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 438;
            MakeString ( ERRMSG , "Multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
            __context__.SourceCodeLine = 439;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 440;
            return this;
            } 
        
        __context__.SourceCodeLine = 442;
        WIDGETID . UpdateValue ( Functions.ItoA (  (int) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) )  ) ; 
        __context__.SourceCodeLine = 443;
        // WIDGETENABLED_FB is read with the raw 1-based index. The path uses WIDGETID, which is
        // one less.
        if ( Functions.TestForTrue  ( ( WIDGETENABLED_FB[ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ].Value)  ) ) 
            { 
            __context__.SourceCodeLine = 444;
            TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + WIDGETID  .ToString() + "/control/@props/enable\",\"value\":false}" ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 446;
            TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + WIDGETID  .ToString() + "/control/@props/enable\",\"value\":true}" ) ; 
            } 
        
        __context__.SourceCodeLine = 447;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Fires when any WIDGETSOURCE_CMD element changes. The analog value is encoded as described for
/// GETSOURCESTRFROMINTEGER and is sent as the widget's source string.
/// </summary>
object WIDGETSOURCE_CMD_OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort WIDGETID = 0;
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 454;
        WIDGETID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 455;
        // Both the multiviewer and the target widget must be enabled. A widget whose enable
        // feedback is still low is rejected with a warning that names its 1-based number.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( ENABLED_FB.Value ) ) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ WIDGETID ].Value ) )))  ) ) 
            { 
            __context__.SourceCodeLine = 457;
            ERRMSG . UpdateValue ( "Multiviewer widget " + Functions.ItoA (  (int) ( WIDGETID ) ) + " is not enabled or is not available"  ) ; 
            __context__.SourceCodeLine = 458;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 459;
            return this;
            } 
        
        __context__.SourceCodeLine = 461;
        // Example: element 4 set to 303 sends "replace" on ".../@items/3/control/@props/source"
        // with the quoted value "PROGRAM_S3". Unlike the position and size handlers, the value
        // here is a JSON string, not a bare number.
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (WIDGETID - 1) ) ) + "/control/@props/source\",\"value\":\"" + GETSOURCESTRFROMINTEGER ( __context__ , (ushort)( WIDGETSOURCE_CMD[ WIDGETID ] .UshortValue )) + "\"}" ) ; 
        __context__.SourceCodeLine = 462;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Vertical position command. Same guard and index conversion as the source handler, and the value
/// goes to the widget's posV property.
/// </summary>
object WIDGETTOP_CMD_OnChange_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort WIDGETID = 0;
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 469;
        WIDGETID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 470;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( ENABLED_FB.Value ) ) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ WIDGETID ].Value ) )))  ) ) 
            { 
            __context__.SourceCodeLine = 472;
            ERRMSG . UpdateValue ( "Multiviewer widget " + Functions.ItoA (  (int) ( WIDGETID ) ) + " is not enabled or is not available"  ) ; 
            __context__.SourceCodeLine = 473;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 474;
            return this;
            } 
        
        __context__.SourceCodeLine = 476;
        // The analog value is written as a bare JSON number. Example: element 1 at 120 sends value
        // 120 on ".../@items/0/control/@props/posV".
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (WIDGETID - 1) ) ) + "/control/@props/posV\",\"value\":" + Functions.ItoA (  (int) ( WIDGETTOP_CMD[ WIDGETID ] .UshortValue ) )  + "}" ) ; 
        __context__.SourceCodeLine = 477;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Horizontal position command. It writes the value of WIDGETLEFT_CMD to the widget's posH property
/// using the same guard and 0-based path index.
/// </summary>
object WIDGETLEFT_CMD_OnChange_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort WIDGETID = 0;
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 484;
        WIDGETID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 485;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( ENABLED_FB.Value ) ) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ WIDGETID ].Value ) )))  ) ) 
            { 
            __context__.SourceCodeLine = 487;
            ERRMSG . UpdateValue ( "Multiviewer widget " + Functions.ItoA (  (int) ( WIDGETID ) ) + " is not enabled or is not available"  ) ; 
            __context__.SourceCodeLine = 488;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 489;
            return this;
            } 
        
        __context__.SourceCodeLine = 491;
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (WIDGETID - 1) ) ) + "/control/@props/posH\",\"value\":" + Functions.ItoA (  (int) ( WIDGETLEFT_CMD[ WIDGETID ] .UshortValue ) )  + "}" ) ; 
        __context__.SourceCodeLine = 492;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Width command. It writes the value of WIDGETWIDTH_CMD to the widget's sizeH property, after the
/// same enable checks.
/// </summary>
object WIDGETWIDTH_CMD_OnChange_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort WIDGETID = 0;
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 499;
        WIDGETID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 500;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( ENABLED_FB.Value ) ) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ WIDGETID ].Value ) )))  ) ) 
            { 
            __context__.SourceCodeLine = 502;
            ERRMSG . UpdateValue ( "Multiviewer widget " + Functions.ItoA (  (int) ( WIDGETID ) ) + " is not enabled or is not available"  ) ; 
            __context__.SourceCodeLine = 503;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 504;
            return this;
            } 
        
        __context__.SourceCodeLine = 506;
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (WIDGETID - 1) ) ) + "/control/@props/sizeH\",\"value\":" + Functions.ItoA (  (int) ( WIDGETWIDTH_CMD[ WIDGETID ] .UshortValue ) )  + "}" ) ; 
        __context__.SourceCodeLine = 507;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Height command. It writes the value of WIDGETHEIGHT_CMD to the widget's sizeV property, after
/// the same enable checks.
/// </summary>
object WIDGETHEIGHT_CMD_OnChange_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort WIDGETID = 0;
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 514;
        WIDGETID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 515;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.Not( ENABLED_FB.Value ) ) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ WIDGETID ].Value ) )))  ) ) 
            { 
            __context__.SourceCodeLine = 517;
            ERRMSG . UpdateValue ( "Multiviewer widget " + Functions.ItoA (  (int) ( WIDGETID ) ) + " is not enabled or is not available"  ) ; 
            __context__.SourceCodeLine = 518;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 519;
            return this;
            } 
        
        __context__.SourceCodeLine = 521;
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (WIDGETID - 1) ) ) + "/control/@props/sizeV\",\"value\":" + Functions.ItoA (  (int) ( WIDGETHEIGHT_CMD[ WIDGETID ] .UshortValue ) )  + "}" ) ; 
        __context__.SourceCodeLine = 522;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Recalls a stored preset onto this multiviewer. The analog value is the 1-based preset number and
/// is used unchanged in the device path.
/// </summary>
object RECALLPRESET_CMD_OnChange_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = __EventInfo__ as SignalEventArgs;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString ERRMSG;
        ERRMSG  = new CrestronString( 256, this );
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 528;
        if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB.Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 530;
            MakeString ( ERRMSG , "The multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
            __context__.SourceCodeLine = 531;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 532;
            return this;
            } 
        
        __context__.SourceCodeLine = 534;
        // The upper bound of 50 is tested first, and the || operator does not evaluate its right
        // side once that test is true. Numbers above the 50-element PRESETAVAILABLE_FB array are
        // therefore rejected before the array is indexed. A preset whose availability feedback is
        // low is also refused.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt (RECALLPRESET_CMD  .UshortValue > 50) ) || Functions.TestForTrue( Functions.Not( PRESETAVAILABLE_FB[ RECALLPRESET_CMD .UshortValue ].Value ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 536;
            ERRMSG . UpdateValue ( "Multiviewer preset " + Functions.ItoA (  (int) ( RECALLPRESET_CMD .UshortValue ) ) + " is not available" ) ; 
            __context__.SourceCodeLine = 537;
            WARN (  __context__ , ERRMSG, "" ) ; 
            __context__.SourceCodeLine = 538;
            return this;
            } 
        
        __context__.SourceCodeLine = 540;
        // Example: preset 7 sends a replace of
        // ".../load/$slot/@items/7/$output/@items/<name>/@props/xRequest" with true. The template
        // registered for this path routes a reply to LASTPRESETCALLBACK, which reads 7 back as the
        // last preset called.
        TOSEND . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/monitoringBank/control/load/$slot/@items/" + Functions.ItoA (  (int) ( RECALLPRESET_CMD .UshortValue ) )  + "/$output/@items/" + MULTIVIEWERNAME  .ToString() + "/@props/xRequest\", \"value\":true}" ) ; 
        __context__.SourceCodeLine = 541;
        SENDTODEVICE (  __context__ , TOSEND) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Handles the reply to the whole status object requested by REFRESHINFOSFN. It deserializes the
/// reply once, sets the five top-level feedback values, and then schedules RETRIEVEMONITORINGDATA.
/// Because the wait comes after ENABLED_FB is set, the poll's enable check sees the value from this
/// reply.
/// </summary>
public void STATUSCALLBACK ( ResponseStruct RESP ) 
    { 
    MonitoringStatusValue TSTATUSVAL = new MonitoringStatusValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 239;
        TSTATUSVAL . deserialize ( RESP . value . ToString () ) ; 
        __context__.SourceCodeLine = 240;
        AVAILABLE_FB.Value = (ushort) ( TSTATUSVAL.value.uIsAvailable ) ; 
        __context__.SourceCodeLine = 241;
        // FindNoCase returns the position of "TRUE" in the text, or 0 when absent. Any casing of
        // true therefore drives the output high, and any other text drives it low.
        VALIDOUTPUT_FB.Value = (ushort) ( Functions.FindNoCase( "TRUE", TSTATUSVAL.value.isValid ) ) ; 
        __context__.SourceCodeLine = 242;
        ENABLED_FB.Value = (ushort) ( TSTATUSVAL.value.uIsEnabled ) ; 
        __context__.SourceCodeLine = 243;
        // Keeps only the low 16 bits so the size fits an analog output. Values up to 65535 pass
        // unchanged. For example, 70000 would become 4464.
        WIDTH_FB.Value = (ushort) ( Functions.LowWord( (uint) ( TSTATUSVAL.value.sizeH ) ) ) ; 
        __context__.SourceCodeLine = 244;
        HEIGHT_FB.Value = (ushort) ( Functions.LowWord( (uint) ( TSTATUSVAL.value.sizeV ) ) ) ; 
        __context__.SourceCodeLine = 246;
        // Schedules the detailed poll after 2 hundredths of a second rather than running it inside
        // this callback. The name of the pending wait identifies it.
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_3__" , 2 , __SPLS_TMPVAR__WAITLABEL_3___Callback ) ;
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Runs when the wait set by STATUSCALLBACK expires. It removes the wait from the list before
/// polling and then issues all follow-up requests.
/// </summary>
public void __SPLS_TMPVAR__WAITLABEL_3___CallbackFn( object stateInfo )
{

    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        __context__.SourceCodeLine = 248;
        RETRIEVEMONITORINGDATA (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Sends get requests for the multiviewer label, for three properties of each of the 64 widget
/// slots, and for the valid flag of each of the 50 preset banks. The replies arrive separately and
/// are dispatched to the matching callbacks registered in FunctionMain. Each send waits one
/// hundredth of a second, so a full pass takes roughly 2.5 seconds of blocking delay (1 + 192 + 50
/// sends plus the pause).
/// </summary>
private void RETRIEVEMONITORINGDATA (SplusExecutionContext __context__ ) 
    { 
    ushort ISTEP = 0;
    
    ushort ILIMIT = 0;
    
    CrestronString TOSEND;
    TOSEND  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 207;
    if ( Functions.TestForTrue  ( ( ENABLED_FB.Value)  ) ) 
        { 
        __context__.SourceCodeLine = 209;
        TOSEND . UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/control/@props/label" ) ; 
        __context__.SourceCodeLine = 210;
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOSEND.ToString() )) ; 
        __context__.SourceCodeLine = 212;
        // The loop runs from 0 to 63 inclusive, which covers the 64 widget slots in device
        // numbering. The limit is fixed and does not come from WIDGETCOUNT.
        ILIMIT = (ushort) ( 63 ) ; 
        __context__.SourceCodeLine = 213;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)ILIMIT; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( ISTEP  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( ((ISTEP  >= __FN_FORSTART_VAL__1) && (ISTEP  <= __FN_FOREND_VAL__1)) ) : ( ((ISTEP  <= __FN_FORSTART_VAL__1) && (ISTEP  >= __FN_FOREND_VAL__1)) ) ; ISTEP  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 215;
            MakeString ( TOSEND , "DeviceObject/$monitoring/@items/{0}/layout/$widget/@items/{1:d}/status/@props/isEnabled", MULTIVIEWERNAME  , ISTEP ) ; 
            __context__.SourceCodeLine = 216;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOSEND.ToString() )) ; 
            __context__.SourceCodeLine = 217;
            MakeString ( TOSEND , "DeviceObject/$monitoring/@items/{0}/layout/$widget/@items/{1:d}/control/@props/source", MULTIVIEWERNAME  , ISTEP ) ; 
            __context__.SourceCodeLine = 218;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOSEND.ToString() )) ; 
            __context__.SourceCodeLine = 221;
            // Also requests the widget's whole status object, whose reply goes to
            // WIDGETSTATUSCALLBACK. Its fields overlap with the isEnabled reply handled by
            // WIDGETENABLEDCALLBACK, so a widget's feedback can be written by both callbacks.
            MakeString ( TOSEND , "DeviceObject/$monitoring/@items/{0}/layout/$widget/@items/{1:d}/status/@props", MULTIVIEWERNAME  , ISTEP ) ; 
            __context__.SourceCodeLine = 222;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOSEND.ToString() )) ; 
            __context__.SourceCodeLine = 213;
            } 
        
        __context__.SourceCodeLine = 224;
        // Pauses for 2 hundredths of a second between the widget requests and the preset requests.
        Functions.Delay (  (int) ( 2 ) ) ; 
        __context__.SourceCodeLine = 225;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort)50; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        // Preset banks are polled as 1–50, matching the 1-based PRESETAVAILABLE_FB and
        // PRESETLABEL_FB arrays. PRESETVALIDCALLBACK therefore uses the returned index with no
        // offset.
        for ( ISTEP  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( ((ISTEP  >= __FN_FORSTART_VAL__2) && (ISTEP  <= __FN_FOREND_VAL__2)) ) : ( ((ISTEP  <= __FN_FORSTART_VAL__2) && (ISTEP  >= __FN_FOREND_VAL__2)) ) ; ISTEP  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 227;
            MakeString ( TOSEND , "DeviceObject/monitoringBank/$bank/@items/{0:d}/status/@props/isValid", ISTEP ) ; 
            __context__.SourceCodeLine = 228;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOSEND.ToString() )) ; 
            __context__.SourceCodeLine = 225;
            } 
        
        }
    
    else 
        { 
        __context__.SourceCodeLine = 232;
        // Reached when the status reply reported the multiviewer as disabled. No widget or preset
        // requests are sent.
        WARN (  __context__ , "The following Multiviewer is not available or ready", MULTIVIEWERNAME) ; 
        } 
    
    
    }
    
/// <summary>
/// Handles a widget's whole control object and updates only its source feedback. The widget index
/// comes from the matched part of the path in dataElts[0].
/// </summary>
public void WIDGETCONTROLCALLBACK ( ResponseStruct RESP ) 
    { 
    ushort WID = 0;
    
    ushort IVALUE = 0;
    
    MonitoringWidgetControlValue TCONTROLVAL = new MonitoringWidgetControlValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 256;
        // Replies shorter than 10 characters are dropped before any parsing or indexing. Such a
        // reply cannot hold a usable control object.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Length( RESP.value ) < 10) ))  ) ) 
            {
            __context__.SourceCodeLine = 257;
            return;
            }
        
        __context__.SourceCodeLine = 258;
        // Converts the device's 0-based widget number to the 1-based output index. For example,
        // "5" addresses WIDGETSOURCE_FB[6].
        WID = (ushort) ( (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1) ) ; 
        __context__.SourceCodeLine = 259;
        TCONTROLVAL . deserialize ( RESP . value . ToString () ) ; 
        __context__.SourceCodeLine = 260;
        IVALUE = (ushort) ( GETSOURCEINTFROMSTRING( __context__ , TCONTROLVAL.value.source ) ) ; 
        __context__.SourceCodeLine = 261;
        // The output is written only when the value differs, so an unchanged source does not
        // re-drive the analog signal.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(IVALUE == WIDGETSOURCE_FB[WID].Value)))  ) ) 
            {
            __context__.SourceCodeLine = 262;
            WIDGETSOURCE_FB [ WID] . Value = (ushort) ( IVALUE ) ; 
            }
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles a widget's whole status object and updates its enable, position and size feedback. Each
/// analog output is written only when its value changes, and the same 10-character minimum and
/// 0-to-1-based index conversion apply.
/// </summary>
public void WIDGETSTATUSCALLBACK ( ResponseStruct RESP ) 
    { 
    ushort WID = 0;
    
    ushort IVALUE = 0;
    
    MonitoringWidgetStatusValue TSTATUSVAL = new MonitoringWidgetStatusValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 269;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Length( RESP.value ) < 10) ))  ) ) 
            {
            __context__.SourceCodeLine = 270;
            return;
            }
        
        __context__.SourceCodeLine = 271;
        WID = (ushort) ( (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1) ) ; 
        __context__.SourceCodeLine = 272;
        TSTATUSVAL . deserialize ( RESP . value . ToString () ) ; 
        __context__.SourceCodeLine = 273;
        // Enable feedback is written unconditionally and before the size fields. The command
        // handlers consult it on their next event.
        WIDGETENABLED_FB [ WID] . Value = (ushort) ( TSTATUSVAL.value.uIsEnabled ) ; 
        __context__.SourceCodeLine = 275;
        IVALUE = (ushort) ( Functions.LowWord( (uint) ( TSTATUSVAL.value.posV ) ) ) ; 
        __context__.SourceCodeLine = 276;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(IVALUE == WIDGETTOP_FB[WID].Value)))  ) ) 
            {
            __context__.SourceCodeLine = 277;
            WIDGETTOP_FB [ WID] . Value = (ushort) ( IVALUE ) ; 
            }
        
        __context__.SourceCodeLine = 279;
        IVALUE = (ushort) ( Functions.LowWord( (uint) ( TSTATUSVAL.value.posH ) ) ) ; 
        __context__.SourceCodeLine = 280;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(IVALUE == WIDGETLEFT_FB[WID].Value)))  ) ) 
            {
            __context__.SourceCodeLine = 281;
            WIDGETLEFT_FB [ WID] . Value = (ushort) ( IVALUE ) ; 
            }
        
        __context__.SourceCodeLine = 283;
        IVALUE = (ushort) ( Functions.LowWord( (uint) ( TSTATUSVAL.value.sizeH ) ) ) ; 
        __context__.SourceCodeLine = 284;
        // Width is updated only while the widget reports itself enabled. A disabled widget keeps
        // the 0 that WIDGETENABLEDCALLBACK writes into its width, so a width of 0 marks a disabled
        // widget. Height has no such check.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( TSTATUSVAL.value.uIsEnabled ) && Functions.TestForTrue( Functions.BoolToInt (!(IVALUE == WIDGETWIDTH_FB[WID].Value)))))  ) ) 
            { 
            __context__.SourceCodeLine = 286;
            WIDGETWIDTH_FB [ WID] . Value = (ushort) ( IVALUE ) ; 
            } 
        
        __context__.SourceCodeLine = 288;
        IVALUE = (ushort) ( Functions.LowWord( (uint) ( TSTATUSVAL.value.sizeV ) ) ) ; 
        __context__.SourceCodeLine = 289;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(IVALUE == WIDGETHEIGHT_FB[WID].Value)))  ) ) 
            {
            __context__.SourceCodeLine = 290;
            WIDGETHEIGHT_FB [ WID] . Value = (ushort) ( IVALUE ) ; 
            }
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Starts a refresh by requesting the multiviewer's status object. The reply reaches
/// STATUSCALLBACK, because FunctionMain registered a template for this exact path. This method is
/// called from the button handler, from ENABLECALLBACK, and from the library through
/// REFRESHINFOSCALLBACK.
/// </summary>
private void REFRESHINFOSFN (SplusExecutionContext __context__ ) 
    { 
    CrestronString CMD;
    CMD  = new CrestronString( 256, this );
    
    
    __context__.SourceCodeLine = 296;
    CMD . UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props" ) ; 
    __context__.SourceCodeLine = 297;
    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( CMD.ToString() )) ; 
    
    }
    
/// <summary>
/// Stores the multiviewer label, as extracted by the library, in the single LABEL_FB output.
/// </summary>
public void LABELCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 304;
        LABEL_FB [ 1]  . UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP . value . ToString () ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Sets AVAILABLE_FB from the library's true test of the reply value.
/// </summary>
public void AVAILABLECALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 308;
        AVAILABLE_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP . value . ToString () ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Sets VALIDOUTPUT_FB from the isValid reply. This is the same output STATUSCALLBACK fills from
/// the full status object.
/// </summary>
public void VALIDCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 312;
        VALIDOUTPUT_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP . value . ToString () ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }

/// <summary>
/// After storing the new enable state, this callback starts a full refresh. A change of the
/// multiviewer's enable state thus leads to a status fetch and, through STATUSCALLBACK, a complete
/// re-poll of the widgets and presets.
/// </summary>
public void ENABLECALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 316;
        ENABLED_FB.Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP . value . ToString () ) ) ; 
        __context__.SourceCodeLine = 317;
        REFRESHINFOSFN (  __context__  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDTHCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 321;
        // The reply value is parsed with Atoi and, unlike STATUSCALLBACK, is not reduced with
        // LowWord.
        WIDTH_FB.Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void HEIGHTCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 325;
        HEIGHT_FB.Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDGETCOUNTCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 329;
        // Stores the widgetQtyUsed count. It is only kept in WIDGETCOUNT and is not published on
        // an output.
        WIDGETCOUNT = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles one widget's isEnabled reply. It publishes the flag and then either requests the
/// widget's full status or clears its width. The 1-based slot comes from dataElts[0] plus one, and
/// the request path uses that value minus one.
/// </summary>
public void WIDGETENABLEDCALLBACK ( ResponseStruct RESP ) 
    { 
    ushort ISTEP = 0;
    
    ushort ISVAL = 0;
    
    CrestronString TOPOLL;
    TOPOLL  = new CrestronString( 256, this );
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 336;
        ISTEP = (ushort) ( (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1) ) ; 
        __context__.SourceCodeLine = 337;
        ISVAL = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP . value . ToString () ) ) ; 
        __context__.SourceCodeLine = 338;
        WIDGETENABLED_FB [ ISTEP] . Value = (ushort) ( ISVAL ) ; 
        __context__.SourceCodeLine = 339;
        // When enabled, requesting the status object brings the position and size through
        // WIDGETSTATUSCALLBACK.
        if ( Functions.TestForTrue  ( ( ISVAL)  ) ) 
            { 
            __context__.SourceCodeLine = 341;
            TOPOLL . UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (ISTEP - 1) ) ) + "/status/@props" ) ; 
            __context__.SourceCodeLine = 342;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOPOLL.ToString() )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 345;
            // Clearing the width is the only feedback change made for a disabled widget. The width
            // callbacks will not overwrite it while the widget stays disabled.
            WIDGETWIDTH_FB [ ISTEP] . Value = (ushort) ( 0 ) ; 
            } 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDGETSOURCECALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 349;
        // The raw source text is encoded into a number exactly as in WIDGETCONTROLCALLBACK and
        // written without a change check. The target element is the 0-based device index plus one.
        WIDGETSOURCE_FB [ (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1)] . Value = (ushort) ( GETSOURCEINTFROMSTRING( __context__ , RESP .value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDGETTOPCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 353;
        // Writes the parsed vertical position to the widget's 1-based feedback slot.
        WIDGETTOP_FB [ (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1)] . Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDGETLEFTCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 357;
        // Writes the parsed horizontal position to the widget's 1-based feedback slot.
        WIDGETLEFT_FB [ (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1)] . Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDGETWIDTHCALLBACK ( ResponseStruct RESP ) 
    { 
    ushort ISTEP = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 362;
        ISTEP = (ushort) ( (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1) ) ; 
        __context__.SourceCodeLine = 363;
        // The width reply is ignored unless the widget's enable feedback is high. This keeps the 0
        // written for disabled widgets in place.
        if ( Functions.TestForTrue  ( ( WIDGETENABLED_FB[ ISTEP ].Value)  ) ) 
            {
            __context__.SourceCodeLine = 364;
            WIDGETWIDTH_FB [ ISTEP] . Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            }
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void WIDGETHEIGHTCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 368;
        // Height replies are written regardless of the widget's enable state.
        WIDGETHEIGHT_FB [ (Functions.Atoi( RESP.dataElts[ 0 ] ) + 1)] . Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles a preset bank's isValid reply. Presets keep their 1-based number on both sides, so no
/// offset is applied. When the preset is valid, its label is requested as a follow-up, which
/// PRESETLABELCALLBACK then receives.
/// </summary>
public void PRESETVALIDCALLBACK ( ResponseStruct RESP ) 
    { 
    ushort PRESETID = 0;
    
    CrestronString TOPOLL;
    TOPOLL  = new CrestronString( 256, this );
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 375;
        PRESETID = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 376;
        PRESETAVAILABLE_FB [ (int)( PRESETID ) ] . Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP . value . ToString () ) ) ; 
        __context__.SourceCodeLine = 377;
        // The availability output just written is read back to decide whether to fetch the label.
        // Invalid presets keep whatever label they last had.
        if ( Functions.TestForTrue  ( ( PRESETAVAILABLE_FB[ PRESETID ].Value)  ) ) 
            { 
            __context__.SourceCodeLine = 379;
            TOPOLL . UpdateValue ( "DeviceObject/monitoringBank/$bank/@items/" + Functions.ItoA (  (int) ( PRESETID ) ) + "/control/@props/label" ) ; 
            __context__.SourceCodeLine = 380;
            SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( TOPOLL.ToString() )) ; 
            } 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void PRESETLABELCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 385;
        // Writes the extracted label into the PRESETLABEL_FB element whose number equals the bank
        // number in the path.
        PRESETLABEL_FB [ (Functions.Atoi( RESP.dataElts[ 0 ] ))]  . UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( RESP . value . ToString () ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void LASTPRESETCALLBACK ( ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 389;
        // The preset number is taken from the path, not from the reply value. Any reply on a
        // recall path thus records that slot as the last preset called.
        LASTPRESETCALLED_FB.Value = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Given to the library as its refresh function, so that it can trigger the same status fetch as
/// the REFRESHINFOS input.
/// </summary>
public void REFRESHINFOSCALLBACK ( ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 392;
        REFRESHINFOSFN (  __context__  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Builds one CallbackRegister named "EvnenixMultiviewer" that pairs each reply path template with
/// its handler, then hands it to the library. Each template is added immediately before its
/// parserFn is assigned. New entries should keep this template-then-callback order.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        CrestronString CMD;
        CMD  = new CrestronString( 256, this );
        
        CallbackRegister TREG = new CallbackRegister();
        
        
        __context__.SourceCodeLine = 552;
        TREG . name = "EvnenixMultiviewer" ; 
        __context__.SourceCodeLine = 553;
        // The templates are built only after this wait, so they embed the value MULTIVIEWERNAME
        // holds at that point.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 556;
        // Unlike the paths sent in get requests, these template strings include surrounding double
        // quotes.
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/control/@props/label\"" ) ; 
        __context__.SourceCodeLine = 557;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 558;
        TREG . parserFn = new CallbackRegister.CallbackFunction( LABELCALLBACK ) ; 
        __context__.SourceCodeLine = 560;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 561;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 562;
        TREG . parserFn = new CallbackRegister.CallbackFunction( AVAILABLECALLBACK ) ; 
        __context__.SourceCodeLine = 564;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props/isValid\"" ) ; 
        __context__.SourceCodeLine = 565;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 566;
        TREG . parserFn = new CallbackRegister.CallbackFunction( VALIDCALLBACK ) ; 
        __context__.SourceCodeLine = 568;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props/isEnabled\"" ) ; 
        __context__.SourceCodeLine = 569;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 570;
        TREG . parserFn = new CallbackRegister.CallbackFunction( ENABLECALLBACK ) ; 
        __context__.SourceCodeLine = 572;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props/sizeH\"" ) ; 
        __context__.SourceCodeLine = 573;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 574;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDTHCALLBACK ) ; 
        __context__.SourceCodeLine = 576;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props/sizeV\"" ) ; 
        __context__.SourceCodeLine = 577;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 578;
        TREG . parserFn = new CallbackRegister.CallbackFunction( HEIGHTCALLBACK ) ; 
        __context__.SourceCodeLine = 580;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props/widgetQtyUsed\"" ) ; 
        __context__.SourceCodeLine = 581;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 582;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETCOUNTCALLBACK ) ; 
        __context__.SourceCodeLine = 584;
        // Templates for widget and preset items use a placeholder in place of the item number. The
        // callbacks registered for them read that number from dataElts[0].
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/status/@props/isEnabled\"" ) ; 
        __context__.SourceCodeLine = 585;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 586;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETENABLEDCALLBACK ) ; 
        __context__.SourceCodeLine = 588;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/control/@props/source\"" ) ; 
        __context__.SourceCodeLine = 589;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 590;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETSOURCECALLBACK ) ; 
        __context__.SourceCodeLine = 592;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/status/@props/posV\"" ) ; 
        __context__.SourceCodeLine = 593;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 594;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETTOPCALLBACK ) ; 
        __context__.SourceCodeLine = 596;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/status/@props/posH\"" ) ; 
        __context__.SourceCodeLine = 597;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 598;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETLEFTCALLBACK ) ; 
        __context__.SourceCodeLine = 600;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/status/@props/sizeH\"" ) ; 
        __context__.SourceCodeLine = 601;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 602;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETWIDTHCALLBACK ) ; 
        __context__.SourceCodeLine = 604;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/status/@props/sizeV\"" ) ; 
        __context__.SourceCodeLine = 605;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 606;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETHEIGHTCALLBACK ) ; 
        __context__.SourceCodeLine = 608;
        CMD . UpdateValue ( "\"DeviceObject/monitoringBank/$bank/@items/_?_VAL_!_/status/@props/isValid\"" ) ; 
        __context__.SourceCodeLine = 609;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 610;
        TREG . parserFn = new CallbackRegister.CallbackFunction( PRESETVALIDCALLBACK ) ; 
        __context__.SourceCodeLine = 612;
        CMD . UpdateValue ( "\"DeviceObject/monitoringBank/$bank/@items/_?_VAL_!_/control/@props/label\"" ) ; 
        __context__.SourceCodeLine = 613;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 614;
        TREG . parserFn = new CallbackRegister.CallbackFunction( PRESETLABELCALLBACK ) ; 
        __context__.SourceCodeLine = 616;
        CMD . UpdateValue ( "\"DeviceObject/monitoringBank/control/load/$slot/@items/_?_VAL_!_/$output/@items/" + MULTIVIEWERNAME  .ToString() + "/@props/xRequest\"" ) ; 
        __context__.SourceCodeLine = 617;
        TREG . addParserTemplate ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 618;
        TREG . parserFn = new CallbackRegister.CallbackFunction( LASTPRESETCALLBACK ) ; 
        __context__.SourceCodeLine = 623;
        // The three object-level templates (multiviewer status, widget control, widget status) are
        // added with the NoRegister variant. The other templates use addParserTemplate.
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/status/@props\"" ) ; 
        __context__.SourceCodeLine = 624;
        TREG . addParserTemplateNoRegister ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 625;
        TREG . parserFn = new CallbackRegister.CallbackFunction( STATUSCALLBACK ) ; 
        __context__.SourceCodeLine = 627;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/control/@props\"" ) ; 
        __context__.SourceCodeLine = 628;
        TREG . addParserTemplateNoRegister ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 629;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETCONTROLCALLBACK ) ; 
        __context__.SourceCodeLine = 631;
        CMD . UpdateValue ( "\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME  .ToString() + "/layout/$widget/@items/_?_VAL_!_/status/@props\"" ) ; 
        __context__.SourceCodeLine = 632;
        TREG . addParserTemplateNoRegister ( CMD.ToString()) ; 
        __context__.SourceCodeLine = 633;
        TREG . parserFn = new CallbackRegister.CallbackFunction( WIDGETSTATUSCALLBACK ) ; 
        __context__.SourceCodeLine = 636;
        TREG . retrieveInfoFn = new CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ; 
        __context__.SourceCodeLine = 637;
        // Registration happens once, at the end. Until this call, no replies can be dispatched to
        // this instance's callbacks.
        EvnenixInterface . addFunctionRegister ( TREG) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    

    /// <summary>
    /// Creates every signal object under the numbering scheme of the constants, then attaches
    /// handlers. It must finish before any event can reach the handlers.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        ENABLEWIDGET_CMD = new InOutArray<DigitalInput>( 64, this );
        // Signal arrays are 1-based: element i+1 gets the signal number base+i. For example,
        // ENABLEWIDGET_CMD[1] is digital input 1 and ENABLEWIDGET_CMD[64] is input 64.
        for( uint i = 0; i < 64; i++ )
        {
            ENABLEWIDGET_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEWIDGET_CMD__DigitalInput__ + i, ENABLEWIDGET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLEWIDGET_CMD__DigitalInput__ + i, ENABLEWIDGET_CMD[i+1] );
        }
        
        DISABLEWIDGET_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DISABLEWIDGET_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEWIDGET_CMD__DigitalInput__ + i, DISABLEWIDGET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLEWIDGET_CMD__DigitalInput__ + i, DISABLEWIDGET_CMD[i+1] );
        }
        
        TOGGLEENABLEWIDGET_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            TOGGLEENABLEWIDGET_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( TOGGLEENABLEWIDGET_CMD__DigitalInput__ + i, TOGGLEENABLEWIDGET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TOGGLEENABLEWIDGET_CMD__DigitalInput__ + i, TOGGLEENABLEWIDGET_CMD[i+1] );
        }
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        AVAILABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__, AVAILABLE_FB );
        
        ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ENABLED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ENABLED_FB__DigitalOutput__, ENABLED_FB );
        
        VALIDOUTPUT_FB = new Crestron.Logos.SplusObjects.DigitalOutput( VALIDOUTPUT_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( VALIDOUTPUT_FB__DigitalOutput__, VALIDOUTPUT_FB );
        
        WIDGETENABLED_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( WIDGETENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( WIDGETENABLED_FB__DigitalOutput__ + i, WIDGETENABLED_FB[i+1] );
        }
        
        PRESETAVAILABLE_FB = new InOutArray<DigitalOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            PRESETAVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PRESETAVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PRESETAVAILABLE_FB__DigitalOutput__ + i, PRESETAVAILABLE_FB[i+1] );
        }
        
        RECALLPRESET_CMD = new Crestron.Logos.SplusObjects.AnalogInput( RECALLPRESET_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RECALLPRESET_CMD__AnalogSerialInput__, RECALLPRESET_CMD );
        
        WIDGETSOURCE_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( WIDGETSOURCE_CMD__AnalogSerialInput__ + i, WIDGETSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETSOURCE_CMD__AnalogSerialInput__ + i, WIDGETSOURCE_CMD[i+1] );
        }
        
        WIDGETTOP_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( WIDGETTOP_CMD__AnalogSerialInput__ + i, WIDGETTOP_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETTOP_CMD__AnalogSerialInput__ + i, WIDGETTOP_CMD[i+1] );
        }
        
        WIDGETLEFT_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( WIDGETLEFT_CMD__AnalogSerialInput__ + i, WIDGETLEFT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETLEFT_CMD__AnalogSerialInput__ + i, WIDGETLEFT_CMD[i+1] );
        }
        
        WIDGETWIDTH_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( WIDGETWIDTH_CMD__AnalogSerialInput__ + i, WIDGETWIDTH_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETWIDTH_CMD__AnalogSerialInput__ + i, WIDGETWIDTH_CMD[i+1] );
        }
        
        WIDGETHEIGHT_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( WIDGETHEIGHT_CMD__AnalogSerialInput__ + i, WIDGETHEIGHT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETHEIGHT_CMD__AnalogSerialInput__ + i, WIDGETHEIGHT_CMD[i+1] );
        }
        
        WIDTH_FB = new Crestron.Logos.SplusObjects.AnalogOutput( WIDTH_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( WIDTH_FB__AnalogSerialOutput__, WIDTH_FB );
        
        HEIGHT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( HEIGHT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HEIGHT_FB__AnalogSerialOutput__, HEIGHT_FB );
        
        LASTPRESETCALLED_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LASTPRESETCALLED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LASTPRESETCALLED_FB__AnalogSerialOutput__, LASTPRESETCALLED_FB );
        
        WIDGETSOURCE_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( WIDGETSOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETSOURCE_FB__AnalogSerialOutput__ + i, WIDGETSOURCE_FB[i+1] );
        }
        
        WIDGETTOP_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( WIDGETTOP_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETTOP_FB__AnalogSerialOutput__ + i, WIDGETTOP_FB[i+1] );
        }
        
        WIDGETLEFT_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( WIDGETLEFT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETLEFT_FB__AnalogSerialOutput__ + i, WIDGETLEFT_FB[i+1] );
        }
        
        WIDGETWIDTH_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( WIDGETWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETWIDTH_FB__AnalogSerialOutput__ + i, WIDGETWIDTH_FB[i+1] );
        }
        
        WIDGETHEIGHT_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( WIDGETHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETHEIGHT_FB__AnalogSerialOutput__ + i, WIDGETHEIGHT_FB[i+1] );
        }
        
        LABEL_FB = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        PRESETLABEL_FB = new InOutArray<StringOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            PRESETLABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( PRESETLABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( PRESETLABEL_FB__AnalogSerialOutput__ + i, PRESETLABEL_FB[i+1] );
        }
        
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        MULTIVIEWERNAME = new Crestron.Logos.SplusObjects.StringParameter( MULTIVIEWERNAME__Parameter__, this );
        m_ParameterList.Add( MULTIVIEWERNAME__Parameter__, MULTIVIEWERNAME );
        
        
        __SPLS_TMPVAR__WAITLABEL_3___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_3___CallbackFn );
        
        // Each input array shares one handler across all of its elements. The handler recovers
        // which element fired through GetLastModifiedArrayIndex, so the arrays need no per-element
        // code.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        for( uint i = 0; i < 64; i++ )
            ENABLEWIDGET_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEWIDGET_CMD_OnPush_1, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DISABLEWIDGET_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEWIDGET_CMD_OnPush_2, false ) );
            
        for( uint i = 0; i < 64; i++ )
            TOGGLEENABLEWIDGET_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLEENABLEWIDGET_CMD_OnPush_3, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETSOURCE_CMD_OnChange_4, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETTOP_CMD_OnChange_5, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETLEFT_CMD_OnChange_6, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETWIDTH_CMD_OnChange_7, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETHEIGHT_CMD_OnChange_8, false ) );
            
        RECALLPRESET_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( RECALLPRESET_CMD_OnChange_9, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM; 
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_LIVEPREMIER_MULTIVIEWER_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, giving an integer result instead of a bool.
    /// </summary>
    public int IsNull( object obj )
    {
        return (obj == null) ? 1 : 0;
    }
    
    /// <summary>
    /// Writes "EvnenixMultiviewer: msg1 msg2" to the trace output only, with no message sent to the
    /// library's display. The result goes into a 256-character string.
    /// </summary>
    private void LOG ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
    
        { 
        CrestronString TOLOG;
        TOLOG  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 139;
        MakeString ( TOLOG , "{0}: {1} {2}", "EvnenixMultiviewer", MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 140;
        Trace( "{0}\r\n", TOLOG ) ; 
        
        }
        
    /// <summary>
    /// Builds "EvnenixMultiviewer-WARN: msg1 msg2", passes it to the library's displayMessage, and
    /// also writes it to the trace output. The command handlers use it to report refused commands.
    /// </summary>
    private void WARN ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
    
        { 
        CrestronString TODISP;
        TODISP  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 145;
        MakeString ( TODISP , "{0}-WARN: {1} {2}", "EvnenixMultiviewer", MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 146;
        libEvnenix.EvnenixInterface.displayMessage ( TODISP.ToString() ) ; 
        __context__.SourceCodeLine = 147;
        Trace( "{0}\r\n", TODISP ) ; 
        
        }
        
    /// <summary>
    /// Same as WARN, except that the text is prefixed with "-ERROR" instead of "-WARN".
    /// </summary>
    private void ERR ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
    
        { 
        CrestronString TODISP;
        TODISP  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 152;
        MakeString ( TODISP , "{0}-ERROR: {1} {2}", "EvnenixMultiviewer", MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 153;
        libEvnenix.EvnenixInterface.displayMessage ( TODISP.ToString() ) ; 
        __context__.SourceCodeLine = 154;
        Trace( "{0}\r\n", TODISP ) ; 
        
        }
        
    /// <summary>
    /// Every outgoing request passes through here. After each send the calling thread is held for
    /// one hundredth of a second, which spaces consecutive requests. Long polls such as
    /// RETRIEVEMONITORINGDATA therefore block in proportion to the number of requests.
    /// </summary>
    private void SENDTODEVICE ( SplusExecutionContext __context__, CrestronString TOSEND ) 
        { 
        libEvnenix.EvnenixInterface.send( TOSEND.ToString() ) ; 
        __context__.SourceCodeLine = 198;
        Functions.Delay (  (int) ( 1 ) ) ; 
        
        }
        
    /// <summary>
    /// Non-volatile storage container with no fields. It is created and assigned to NVRAM during
    /// initialization.
    /// </summary>
    [SplusStructAttribute( -1, true, false )]
    public class SplusNVRAM : SplusStructureBase
    {
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        
         public new int Reset() { return base.Reset() ? 1 : 0; }
        
         public new int Set() { return base.Set() ? 1 : 0; }
        
         public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        
    }
    
    /// <summary>
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of bool. Close and ReleaseMutex
    /// pass straight through.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        
         public new void ReleaseMutex() { base.ReleaseMutex(); }
        
         public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        
    }
    
}

}
