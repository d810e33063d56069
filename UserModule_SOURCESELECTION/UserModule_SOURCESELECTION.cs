/*
 * Turns one-button source and destination presses from a control system into numeric routing
 * codes, and turns numeric feedback codes back into readable names. A source press stores a single
 * code in LASTSOURCE: the 1-based index of an input, image, preview screen, program screen, aux or
 * timer, plus a fixed offset (0, 100, 200, 300, 600 or 700), or the constants 0 for none and 400
 * for color. A later destination press copies that stored code to the analog output of the screen
 * 1 layer, screen 2 layer, aux layer or multiviewer widget that was pressed. Separately, each
 * change on a matching feedback analog input is decoded by range back into a name taken from the
 * serial name inputs and written to the matching name output. The two halves share no state, and a
 * source must be pressed before its destination for the intended code to be sent.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
namespace UserModule_SOURCESELECTION
{
    /// <summary>
    /// Signal-driven module: every method below except the setup and helpers is a push or change
    /// handler registered in LogosSplusInitialize, and each reads the 1-based array index of the
    /// signal that fired to know which element it acts on.
    /// </summary>
    public class UserModuleClass_SOURCESELECTION : SplusObject
    {
        /// <summary>
        /// Static, so one instance of this lock is shared by every instance of the module in the
        /// program, not one per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Digital input join numbers. Each array's block starts where the previous one ends, e.g.
        /// INPUT_CMD takes 2..25 (24 inputs) so IMAGES_CMD starts at 26 and takes 26..73; resizing
        /// any array in LogosSplusInitialize means moving every base after it.
        /// </summary>
        const uint NOSOURCE_CMD__DigitalInput__ = 0;
        const uint COLOR_CMD__DigitalInput__ = 1;
        const uint INPUT_CMD__DigitalInput__ = 2;
        /// <summary>
        /// IMAGES_CMD spans 26..73, SCREEN_PRG_CMD 74..97 and SCREEN_PRV_CMD 98..121, each block
        /// sized to its array below.
        /// </summary>
        const uint IMAGES_CMD__DigitalInput__ = 26;
        const uint SCREEN_PRG_CMD__DigitalInput__ = 74;
        const uint SCREEN_PRV_CMD__DigitalInput__ = 98;
        /// <summary>
        /// Destination blocks: screen 1 layers 122..131, screen 2 layers 132..141, aux layers
        /// 142..143, multiviewer widgets 144..207, then the single aux source at 208 and timers at
        /// 209..211.
        /// </summary>
        const uint SCREEN1_LAYERSRC_CMD__DigitalInput__ = 122;
        const uint SCREEN2_LAYERSRC_CMD__DigitalInput__ = 132;
        const uint AUX1_LAYERSRC_CMD__DigitalInput__ = 142;
        const uint MVW_WIDGETSRC_CMD__DigitalInput__ = 144;
        const uint AUX_CMD__DigitalInput__ = 208;
        const uint TIMER_CMD__DigitalInput__ = 209;
        /// <summary>
        /// Analog and serial inputs share one numbering space: feedback analogs take 0..85 (10 + 10
        /// + 2 + 64), then the string name inputs continue from 86 up to 185.
        /// </summary>
        const uint SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__ = 0;
        const uint SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__ = 10;
        const uint AUX1_LAYERSRC_REALFB__AnalogSerialInput__ = 20;
        const uint MVW_WIDGET_REALFB__AnalogSerialInput__ = 22;
        /// <summary>
        /// Name inputs: input names 86..109, image names 110..157, screen names 158..181, one aux
        /// name at 182, timer names 183..185.
        /// </summary>
        const uint INPUTNAME__AnalogSerialInput__ = 86;
        const uint IMAGENAME__AnalogSerialInput__ = 110;
        const uint SCREENNAME__AnalogSerialInput__ = 158;
        const uint AUXNAME__AnalogSerialInput__ = 182;
        const uint TIMERNAME__AnalogSerialInput__ = 183;
        /// <summary>
        /// Analog and serial outputs also share a numbering space: analog feedback outputs 0..85,
        /// then name strings from 86, screen 1 layer names 86..95, screen 2 96..105, aux 106..107,
        /// widget names 108..171.
        /// </summary>
        const uint SCREEN1_LAYERSRC_FB__AnalogSerialOutput__ = 0;
        const uint SCREEN2_LAYERSRC_FB__AnalogSerialOutput__ = 10;
        const uint AUX1_LAYERSRC_FB__AnalogSerialOutput__ = 20;
        const uint MVW_WIDGETSRC_FB__AnalogSerialOutput__ = 22;
        const uint LAYER_SCREEN1_NAME__AnalogSerialOutput__ = 86;
        const uint LAYER_SCREEN2_NAME__AnalogSerialOutput__ = 96;
        const uint LAYER_AUX1_NAME__AnalogSerialOutput__ = 106;
        const uint MVW_WIDGET_NAME__AnalogSerialOutput__ = 108;
        /// <summary>
        /// Single buttons that store the fixed codes 0 (no source) and 400 (color) as the pending
        /// source.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput NOSOURCE_CMD;
        Crestron.Logos.SplusObjects.DigitalInput COLOR_CMD;
        /// <summary>
        /// Source button arrays; which array fired selects the offset added to the pressed index
        /// when forming the pending source code.
        /// </summary>
        InOutArray<DigitalInput> INPUT_CMD;
        InOutArray<DigitalInput> IMAGES_CMD;
        InOutArray<DigitalInput> SCREEN_PRG_CMD;
        InOutArray<DigitalInput> SCREEN_PRV_CMD;
        /// <summary>
        /// Destination button arrays; a press here copies the pending source code to the output
        /// with the same index.
        /// </summary>
        InOutArray<DigitalInput> SCREEN1_LAYERSRC_CMD;
        InOutArray<DigitalInput> SCREEN2_LAYERSRC_CMD;
        InOutArray<DigitalInput> AUX1_LAYERSRC_CMD;
        InOutArray<DigitalInput> MVW_WIDGETSRC_CMD;
        InOutArray<DigitalInput> AUX_CMD;
        InOutArray<DigitalInput> TIMER_CMD;
        /// <summary>
        /// Feedback codes reported for each destination, using the same encoding as LASTSOURCE;
        /// each change is decoded into a name.
        /// </summary>
        InOutArray<AnalogInput> SCREEN1_LAYERSRC_REALFB;
        InOutArray<AnalogInput> SCREEN2_LAYERSRC_REALFB;
        InOutArray<AnalogInput> AUX1_LAYERSRC_REALFB;
        InOutArray<AnalogInput> MVW_WIDGET_REALFB;
        /// <summary>
        /// Name tables looked up by the decoded index; all are 1-based, so index 0 of each is never
        /// read by a valid code.
        /// </summary>
        InOutArray<StringInput> INPUTNAME;
        InOutArray<StringInput> IMAGENAME;
        InOutArray<StringInput> SCREENNAME;
        InOutArray<StringInput> AUXNAME;
        InOutArray<StringInput> TIMERNAME;
        /// <summary>
        /// Analog outputs that carry the routing code chosen by a destination press, one per
        /// destination, same index as its button.
        /// </summary>
        InOutArray<AnalogOutput> SCREEN1_LAYERSRC_FB;
        InOutArray<AnalogOutput> SCREEN2_LAYERSRC_FB;
        InOutArray<AnalogOutput> AUX1_LAYERSRC_FB;
        InOutArray<AnalogOutput> MVW_WIDGETSRC_FB;
        /// <summary>
        /// Readable labels per destination, driven only by the REALFB inputs, not by the
        /// destination presses.
        /// </summary>
        InOutArray<StringOutput> LAYER_SCREEN1_NAME;
        InOutArray<StringOutput> LAYER_SCREEN2_NAME;
        InOutArray<StringOutput> LAYER_AUX1_NAME;
        InOutArray<StringOutput> MVW_WIDGET_NAME;
        /// <summary>
        /// Pending source code shared by all source and destination handlers; starts at 0, so a
        /// destination pressed before any source gets code 0. It keeps its value after a
        /// destination press, so one source can be sent to several destinations in a row.
        /// </summary>
        private ushort LASTSOURCE = 0;
        private ushort LASTINDEX = 0;
        private UserModuleClass_SOURCESELECTION.SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Writes an info line to the trace output as "[SourceSelection]: MSG1 MSG2" followed by CR
        /// LF.
        /// </summary>
        private void LOG (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
        {
            
            __context__.SourceCodeLine = 140;
            Trace( "[{0}]: {1} {2}\r\n", "SourceSelection", MSG1 , MSG2 ) ; 
            
            }
            
        /// <summary>
        /// Same trace format as LOG with a "-WARN" tag and a "[WARNING]:" prefix before the two
        /// parts.
        /// </summary>
        private void WARN (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
        {
            
            __context__.SourceCodeLine = 144;
            Trace( "[{0}-WARN] [WARNING]: {1} {2}\r\n", "SourceSelection", MSG1 , MSG2 ) ; 
            
            }
            
        /// <summary>
        /// Same trace format as LOG with a "-ERR" tag and an "[ERROR]:" prefix before the two
        /// parts.
        /// </summary>
        private void ERR (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
        {
            
            __context__.SourceCodeLine = 148;
            Trace( "[{0}-ERR] [ERROR]: {1} {2}\r\n", "SourceSelection", MSG1 , MSG2 ) ; 
            
            }
            
        /// <summary>
        /// Aux source press: with one aux button the index is 1, so the pending code becomes 601,
        /// the value the widget decoder maps back to AUXNAME[1].
        /// </summary>
        object AUX_CMD_OnPush_0 ( Object __EventInfo__ )
        
            {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 158;
                // Offset 600 keeps aux codes above every screen code (max 324) and below the timer
                // range that starts past 700.
                LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 600) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Every handler returns itself; exceptions are passed to ObjectCatchHandler and
            // ObjectFinallyHandler runs after each event regardless.
            return this;
            
        }
        
    /// <summary>
    /// No-source press clears the pending code to 0, which every decoder turns into an empty name.
    /// </summary>
    object NOSOURCE_CMD_OnPush_1 ( Object __EventInfo__ )
    
        {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 159;
            LASTSOURCE = (ushort) ( 0 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Color press stores 400; the decoders treat any code from 400 up to the timer range as "Color".
/// </summary>
object COLOR_CMD_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 160;
        LASTSOURCE = (ushort) ( 400 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Input press stores the bare 1-based index, 1..24, so inputs occupy the range below 100 with no
/// offset.
/// </summary>
object INPUT_CMD_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 161;
        LASTSOURCE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Program screen press: index plus 300, e.g. screen 5 gives 305, decoded later as "Prg-" followed
/// by SCREENNAME[5].
/// </summary>
object SCREEN_PRG_CMD_OnPush_4 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 162;
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 300) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Preview screen press: index plus 200, e.g. screen 24 gives 224, decoded as "Prv-" followed by
/// SCREENNAME[24].
/// </summary>
object SCREEN_PRV_CMD_OnPush_5 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 163;
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 200) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Image press: index plus 100, so 48 images give codes 101..148, decoded back to IMAGENAME[1..48].
/// </summary>
object IMAGES_CMD_OnPush_6 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 164;
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 100) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Timer press: index plus 700, giving 701..703 for the three timers, decoded back to
/// TIMERNAME[1..3].
/// </summary>
object TIMER_CMD_OnPush_7 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 165;
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 700) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Screen 1 layer destination press: sends the pending source code out on the feedback analog with
/// the same index as the pressed button.
/// </summary>
object SCREEN1_LAYERSRC_CMD_OnPush_8 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 168;
        // The pressed index (1..10) selects the output, so layer 3 pressed after image 2 sets
        // SCREEN1_LAYERSRC_FB[3] to 102; LASTSOURCE is not cleared.
        SCREEN1_LAYERSRC_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )]  .Value = (ushort) ( LASTSOURCE ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same as the screen 1 handler, for the 10 screen 2 layers and their analog outputs.
/// </summary>
object SCREEN2_LAYERSRC_CMD_OnPush_9 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 169;
        SCREEN2_LAYERSRC_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )]  .Value = (ushort) ( LASTSOURCE ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same pattern for the 2 aux layers: copies the pending code to AUX1_LAYERSRC_FB at the pressed
/// index.
/// </summary>
object AUX1_LAYERSRC_CMD_OnPush_10 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 170;
        AUX1_LAYERSRC_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )]  .Value = (ushort) ( LASTSOURCE ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same pattern for the 64 multiviewer widgets: copies the pending code to MVW_WIDGETSRC_FB at the
/// pressed index.
/// </summary>
object MVW_WIDGETSRC_CMD_OnPush_11 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 171;
        MVW_WIDGETSRC_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )]  .Value = (ushort) ( LASTSOURCE ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Decodes a screen 1 layer feedback code into a label on LAYER_SCREEN1_NAME at the same index,
/// checking ranges from highest to lowest so each test only needs a lower bound.
/// </summary>
object SCREEN1_LAYERSRC_REALFB_OnChange_12 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        ushort I = 0;
        ushort TEMP = 0;
        
        
        __context__.SourceCodeLine = 177;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 178;
        // TEMP is read once so all range checks below use the same value.
        TEMP = (ushort) ( SCREEN1_LAYERSRC_REALFB[ I ].UshortValue ) ; 
        __context__.SourceCodeLine = 179;
        // Above 700 is a timer: 702 gives TIMERNAME[2].
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 700))  ) ) 
            { 
            __context__.SourceCodeLine = 180;
            LAYER_SCREEN1_NAME [ I]  .UpdateValue ( TIMERNAME [ (TEMP - 700) ]  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 181;
            // 400 through 700 all read "Color"; this range also covers the aux codes in the 600s,
            // since this decoder has no separate aux branch.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP >= 400))  ) ) 
                { 
                __context__.SourceCodeLine = 182;
                LAYER_SCREEN1_NAME [ I]  .UpdateValue ( "Color"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 183;
                // 301..399 are program screens: 305 minus 300 gives SCREENNAME[5] with a "Prg-"
                // prefix.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 300))  ) ) 
                    { 
                    __context__.SourceCodeLine = 184;
                    LAYER_SCREEN1_NAME [ I]  .UpdateValue ( "Prg-" + SCREENNAME [ (TEMP - 300) ]  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 185;
                    // 201..300 are preview screens, labelled "Prv-" plus the screen name at code
                    // minus 200.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 200))  ) ) 
                        { 
                        __context__.SourceCodeLine = 186;
                        LAYER_SCREEN1_NAME [ I]  .UpdateValue ( "Prv-" + SCREENNAME [ (TEMP - 200) ]  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 187;
                        // 101..200 are images: 148 minus 100 gives IMAGENAME[48], with no prefix.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 100))  ) ) 
                            { 
                            __context__.SourceCodeLine = 188;
                            LAYER_SCREEN1_NAME [ I]  .UpdateValue ( IMAGENAME [ (TEMP - 100) ]  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 191;
                            // Any remaining non-zero code (1..100) is used directly as the input
                            // index, e.g. 7 gives INPUTNAME[7].
                            if ( Functions.TestForTrue  ( ( TEMP)  ) ) 
                                { 
                                __context__.SourceCodeLine = 192;
                                LAYER_SCREEN1_NAME [ I]  .UpdateValue ( INPUTNAME [ TEMP ]  ) ; 
                                } 
                            
                            else 
                                {
                                // Code 0, as stored by the no-source press, blanks the label.
                                __context__.SourceCodeLine = 194;
                                LAYER_SCREEN1_NAME [ I]  .UpdateValue ( ""  ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same decoding as the screen 1 handler, applied to screen 2 layer feedback and written to
/// LAYER_SCREEN2_NAME at the same index.
/// </summary>
object SCREEN2_LAYERSRC_REALFB_OnChange_13 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        ushort I = 0;
        ushort TEMP = 0;
        
        
        __context__.SourceCodeLine = 201;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 202;
        TEMP = (ushort) ( SCREEN2_LAYERSRC_REALFB[ I ].UshortValue ) ; 
        __context__.SourceCodeLine = 203;
        // Same order of range tests as screen 1; the thresholds must stay in descending order or a
        // higher code would match a lower branch.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 700))  ) ) 
            { 
            __context__.SourceCodeLine = 204;
            LAYER_SCREEN2_NAME [ I]  .UpdateValue ( TIMERNAME [ (TEMP - 700) ]  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 205;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP >= 400))  ) ) 
                { 
                __context__.SourceCodeLine = 206;
                LAYER_SCREEN2_NAME [ I]  .UpdateValue ( "Color"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 207;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 300))  ) ) 
                    { 
                    __context__.SourceCodeLine = 208;
                    LAYER_SCREEN2_NAME [ I]  .UpdateValue ( "Prg-" + SCREENNAME [ (TEMP - 300) ]  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 209;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 200))  ) ) 
                        { 
                        __context__.SourceCodeLine = 210;
                        LAYER_SCREEN2_NAME [ I]  .UpdateValue ( "Prv-" + SCREENNAME [ (TEMP - 200) ]  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 211;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 100))  ) ) 
                            { 
                            __context__.SourceCodeLine = 212;
                            LAYER_SCREEN2_NAME [ I]  .UpdateValue ( IMAGENAME [ (TEMP - 100) ]  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 215;
                            if ( Functions.TestForTrue  ( ( TEMP)  ) ) 
                                { 
                                __context__.SourceCodeLine = 216;
                                LAYER_SCREEN2_NAME [ I]  .UpdateValue ( INPUTNAME [ TEMP ]  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 218;
                                LAYER_SCREEN2_NAME [ I]  .UpdateValue ( ""  ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same decoding as the screen 1 handler for the two aux layer feedback inputs, written to
/// LAYER_AUX1_NAME.
/// </summary>
object AUX1_LAYERSRC_REALFB_OnChange_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        ushort I = 0;
        ushort TEMP = 0;
        
        
        __context__.SourceCodeLine = 225;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 226;
        TEMP = (ushort) ( AUX1_LAYERSRC_REALFB[ I ].UshortValue ) ; 
        __context__.SourceCodeLine = 227;
        // Range tests run top-down, identical to the screen decoders, so an aux code such as 601
        // also reads "Color" here.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 700))  ) ) 
            { 
            __context__.SourceCodeLine = 228;
            LAYER_AUX1_NAME [ I]  .UpdateValue ( TIMERNAME [ (TEMP - 700) ]  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 229;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP >= 400))  ) ) 
                { 
                __context__.SourceCodeLine = 230;
                LAYER_AUX1_NAME [ I]  .UpdateValue ( "Color"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 231;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 300))  ) ) 
                    { 
                    __context__.SourceCodeLine = 232;
                    LAYER_AUX1_NAME [ I]  .UpdateValue ( "Prg-" + SCREENNAME [ (TEMP - 300) ]  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 233;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 200))  ) ) 
                        { 
                        __context__.SourceCodeLine = 234;
                        LAYER_AUX1_NAME [ I]  .UpdateValue ( "Prv-" + SCREENNAME [ (TEMP - 200) ]  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 235;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 100))  ) ) 
                            { 
                            __context__.SourceCodeLine = 236;
                            LAYER_AUX1_NAME [ I]  .UpdateValue ( IMAGENAME [ (TEMP - 100) ]  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 239;
                            if ( Functions.TestForTrue  ( ( TEMP)  ) ) 
                                { 
                                __context__.SourceCodeLine = 240;
                                LAYER_AUX1_NAME [ I]  .UpdateValue ( INPUTNAME [ TEMP ]  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 242;
                                LAYER_AUX1_NAME [ I]  .UpdateValue ( ""  ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Widget decoder: the same ranges as the layer decoders plus an aux branch, written to
/// MVW_WIDGET_NAME at the changed index (1..64).
/// </summary>
object MVW_WIDGET_REALFB_OnChange_15 ( Object __EventInfo__ )

    {
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        ushort I = 0;
        ushort TEMP = 0;
        
        
        __context__.SourceCodeLine = 249;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 250;
        TEMP = (ushort) ( MVW_WIDGET_REALFB[ I ].UshortValue ) ; 
        __context__.SourceCodeLine = 251;
        // Timer codes above 700 are tested first so they never fall into the aux range below.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 700))  ) ) 
            { 
            __context__.SourceCodeLine = 252;
            MVW_WIDGET_NAME [ I]  .UpdateValue ( TIMERNAME [ (TEMP - 700) ]  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 253;
            // 601..700 map to AUXNAME at code minus 600, so 601 gives AUXNAME[1]; this test must
            // precede the color test, which would otherwise claim it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 600))  ) ) 
                { 
                __context__.SourceCodeLine = 254;
                MVW_WIDGET_NAME [ I]  .UpdateValue ( AUXNAME [ (TEMP - 600) ]  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 255;
                // With aux codes taken above, "Color" here covers 400..600.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP >= 400))  ) ) 
                    { 
                    __context__.SourceCodeLine = 256;
                    MVW_WIDGET_NAME [ I]  .UpdateValue ( "Color"  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 257;
                    // Program screen range, same arithmetic as the layer decoders: 310 gives
                    // "Prg-" plus SCREENNAME[10].
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 300))  ) ) 
                        { 
                        __context__.SourceCodeLine = 258;
                        MVW_WIDGET_NAME [ I]  .UpdateValue ( "Prg-" + SCREENNAME [ (TEMP - 300) ]  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 259;
                        // Preview screen range: 201..300 gives "Prv-" plus the name at code minus
                        // 200.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 200))  ) ) 
                            { 
                            __context__.SourceCodeLine = 260;
                            MVW_WIDGET_NAME [ I]  .UpdateValue ( "Prv-" + SCREENNAME [ (TEMP - 200) ]  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 261;
                            // Image range 101..200, no prefix.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP > 100))  ) ) 
                                { 
                                __context__.SourceCodeLine = 262;
                                MVW_WIDGET_NAME [ I]  .UpdateValue ( IMAGENAME [ (TEMP - 100) ]  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 265;
                                // Non-zero codes up to 100 index INPUTNAME directly.
                                if ( Functions.TestForTrue  ( ( TEMP)  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 266;
                                    MVW_WIDGET_NAME [ I]  .UpdateValue ( INPUTNAME [ TEMP ]  ) ; 
                                    } 
                                
                                else 
                                    {
                                    // Zero clears the widget label.
                                    __context__.SourceCodeLine = 268;
                                    MVW_WIDGET_NAME [ I]  .UpdateValue ( ""  ) ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Entry point run after setup; it only waits for initialization to finish and sets no state, so
/// LASTSOURCE stays 0 until the first source press.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 276;
        WaitForInitializationComplete ( ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    
}

    /// <summary>
    /// Builds every signal object, registers it in the runtime's per-type list under its join
    /// number, then attaches the handlers; objects must exist before handlers are attached to them.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // Socket info for slot 1 supplies the host-name resolver used by InitialParametersClass.
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        // Creates the non-volatile storage object here and assigns it to NVRAM after all signals
        // are set up.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Single digital inputs are created with only their own join number, unlike array elements
        // which also pass the array's base join.
        NOSOURCE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( NOSOURCE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( NOSOURCE_CMD__DigitalInput__, NOSOURCE_CMD );
        
        COLOR_CMD = new Crestron.Logos.SplusObjects.DigitalInput( COLOR_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( COLOR_CMD__DigitalInput__, COLOR_CMD );
        
        // Array elements are stored at 1..N while joins run base..base+N-1, so element i+1 gets
        // join base+i; this is why handler indices are 1-based.
        INPUT_CMD = new InOutArray<DigitalInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            // The second argument passes the array's base join alongside the element's own join.
            INPUT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INPUT_CMD__DigitalInput__ + i, INPUT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( INPUT_CMD__DigitalInput__ + i, INPUT_CMD[i+1] );
        }
        
        // 48 image buttons, matching the 48 IMAGENAME entries, so every image code from 101 to 148
        // has a name.
        IMAGES_CMD = new InOutArray<DigitalInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGES_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( IMAGES_CMD__DigitalInput__ + i, IMAGES_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( IMAGES_CMD__DigitalInput__ + i, IMAGES_CMD[i+1] );
        }
        
        SCREEN_PRG_CMD = new InOutArray<DigitalInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            SCREEN_PRG_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN_PRG_CMD__DigitalInput__ + i, SCREEN_PRG_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( SCREEN_PRG_CMD__DigitalInput__ + i, SCREEN_PRG_CMD[i+1] );
        }
        
        SCREEN_PRV_CMD = new InOutArray<DigitalInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            SCREEN_PRV_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN_PRV_CMD__DigitalInput__ + i, SCREEN_PRV_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( SCREEN_PRV_CMD__DigitalInput__ + i, SCREEN_PRV_CMD[i+1] );
        }
        
        // Destination counts here (10, 10, 2, 64) must match the counts of the REALFB inputs, FB
        // outputs and name outputs for the same destination, since all use the same index.
        SCREEN1_LAYERSRC_CMD = new InOutArray<DigitalInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SCREEN1_LAYERSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN1_LAYERSRC_CMD__DigitalInput__ + i, SCREEN1_LAYERSRC_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( SCREEN1_LAYERSRC_CMD__DigitalInput__ + i, SCREEN1_LAYERSRC_CMD[i+1] );
        }
        
        SCREEN2_LAYERSRC_CMD = new InOutArray<DigitalInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SCREEN2_LAYERSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN2_LAYERSRC_CMD__DigitalInput__ + i, SCREEN2_LAYERSRC_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( SCREEN2_LAYERSRC_CMD__DigitalInput__ + i, SCREEN2_LAYERSRC_CMD[i+1] );
        }
        
        AUX1_LAYERSRC_CMD = new InOutArray<DigitalInput>( 2, this );
        for( uint i = 0; i < 2; i++ )
        {
            AUX1_LAYERSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( AUX1_LAYERSRC_CMD__DigitalInput__ + i, AUX1_LAYERSRC_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( AUX1_LAYERSRC_CMD__DigitalInput__ + i, AUX1_LAYERSRC_CMD[i+1] );
        }
        
        // 64 widget buttons occupy joins 144..207, ending just before the aux button at 208.
        MVW_WIDGETSRC_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            MVW_WIDGETSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MVW_WIDGETSRC_CMD__DigitalInput__ + i, MVW_WIDGETSRC_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( MVW_WIDGETSRC_CMD__DigitalInput__ + i, MVW_WIDGETSRC_CMD[i+1] );
        }
        
        AUX_CMD = new InOutArray<DigitalInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            AUX_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( AUX_CMD__DigitalInput__ + i, AUX_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( AUX_CMD__DigitalInput__ + i, AUX_CMD[i+1] );
        }
        
        // Three timer buttons match the three TIMERNAME entries, giving codes 701..703.
        TIMER_CMD = new InOutArray<DigitalInput>( 3, this );
        for( uint i = 0; i < 3; i++ )
        {
            TIMER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( TIMER_CMD__DigitalInput__ + i, TIMER_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TIMER_CMD__DigitalInput__ + i, TIMER_CMD[i+1] );
        }
        
        // Feedback analog inputs are registered in the analog input list, separate from the string
        // inputs that share their numbering space.
        SCREEN1_LAYERSRC_REALFB = new InOutArray<AnalogInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SCREEN1_LAYERSRC_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN1_LAYERSRC_REALFB[i+1] );
        }
        
        SCREEN2_LAYERSRC_REALFB = new InOutArray<AnalogInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SCREEN2_LAYERSRC_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN2_LAYERSRC_REALFB[i+1] );
        }
        
        AUX1_LAYERSRC_REALFB = new InOutArray<AnalogInput>( 2, this );
        for( uint i = 0; i < 2; i++ )
        {
            AUX1_LAYERSRC_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUX1_LAYERSRC_REALFB__AnalogSerialInput__ + i, AUX1_LAYERSRC_REALFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUX1_LAYERSRC_REALFB__AnalogSerialInput__ + i, AUX1_LAYERSRC_REALFB[i+1] );
        }
        
        MVW_WIDGET_REALFB = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            MVW_WIDGET_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( MVW_WIDGET_REALFB__AnalogSerialInput__ + i, MVW_WIDGET_REALFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MVW_WIDGET_REALFB__AnalogSerialInput__ + i, MVW_WIDGET_REALFB[i+1] );
        }
        
        // Analog outputs take only a join number and the owner, with no base join.
        SCREEN1_LAYERSRC_FB = new InOutArray<AnalogOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SCREEN1_LAYERSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREEN1_LAYERSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCREEN1_LAYERSRC_FB__AnalogSerialOutput__ + i, SCREEN1_LAYERSRC_FB[i+1] );
        }
        
        SCREEN2_LAYERSRC_FB = new InOutArray<AnalogOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SCREEN2_LAYERSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREEN2_LAYERSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SCREEN2_LAYERSRC_FB__AnalogSerialOutput__ + i, SCREEN2_LAYERSRC_FB[i+1] );
        }
        
        AUX1_LAYERSRC_FB = new InOutArray<AnalogOutput>( 2, this );
        for( uint i = 0; i < 2; i++ )
        {
            AUX1_LAYERSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUX1_LAYERSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUX1_LAYERSRC_FB__AnalogSerialOutput__ + i, AUX1_LAYERSRC_FB[i+1] );
        }
        
        MVW_WIDGETSRC_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            MVW_WIDGETSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( MVW_WIDGETSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( MVW_WIDGETSRC_FB__AnalogSerialOutput__ + i, MVW_WIDGETSRC_FB[i+1] );
        }
        
        // Each name input holds up to 32 characters.
        INPUTNAME = new InOutArray<StringInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            INPUTNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( INPUTNAME__AnalogSerialInput__ + i, INPUTNAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( INPUTNAME__AnalogSerialInput__ + i, INPUTNAME[i+1] );
        }
        
        IMAGENAME = new InOutArray<StringInput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGENAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( IMAGENAME__AnalogSerialInput__ + i, IMAGENAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( IMAGENAME__AnalogSerialInput__ + i, IMAGENAME[i+1] );
        }
        
        SCREENNAME = new InOutArray<StringInput>( 24, this );
        for( uint i = 0; i < 24; i++ )
        {
            SCREENNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( SCREENNAME__AnalogSerialInput__ + i, SCREENNAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( SCREENNAME__AnalogSerialInput__ + i, SCREENNAME[i+1] );
        }
        
        AUXNAME = new InOutArray<StringInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            AUXNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( AUXNAME__AnalogSerialInput__ + i, AUXNAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( AUXNAME__AnalogSerialInput__ + i, AUXNAME[i+1] );
        }
        
        TIMERNAME = new InOutArray<StringInput>( 3, this );
        for( uint i = 0; i < 3; i++ )
        {
            TIMERNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( TIMERNAME__AnalogSerialInput__ + i, TIMERNAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( TIMERNAME__AnalogSerialInput__ + i, TIMERNAME[i+1] );
        }
        
        // Name outputs start at 86, right after the 86 analog feedback outputs.
        LAYER_SCREEN1_NAME = new InOutArray<StringOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            LAYER_SCREEN1_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYER_SCREEN1_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LAYER_SCREEN1_NAME__AnalogSerialOutput__ + i, LAYER_SCREEN1_NAME[i+1] );
        }
        
        LAYER_SCREEN2_NAME = new InOutArray<StringOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            LAYER_SCREEN2_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYER_SCREEN2_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LAYER_SCREEN2_NAME__AnalogSerialOutput__ + i, LAYER_SCREEN2_NAME[i+1] );
        }
        
        LAYER_AUX1_NAME = new InOutArray<StringOutput>( 2, this );
        for( uint i = 0; i < 2; i++ )
        {
            LAYER_AUX1_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYER_AUX1_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LAYER_AUX1_NAME__AnalogSerialOutput__ + i, LAYER_AUX1_NAME[i+1] );
        }
        
        MVW_WIDGET_NAME = new InOutArray<StringOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            MVW_WIDGET_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MVW_WIDGET_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( MVW_WIDGET_NAME__AnalogSerialOutput__ + i, MVW_WIDGET_NAME[i+1] );
        }
        
        
        // Every element of an array shares one handler; the handler tells elements apart by
        // reading the last modified index from its event argument.
        for( uint i = 0; i < 1; i++ )
            AUX_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUX_CMD_OnPush_0, false ) );
            
        // The two single source buttons each get their own handler.
        NOSOURCE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOSOURCE_CMD_OnPush_1, false ) );
        COLOR_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( COLOR_CMD_OnPush_2, false ) );
        for( uint i = 0; i < 24; i++ )
            INPUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INPUT_CMD_OnPush_3, false ) );
            
        for( uint i = 0; i < 24; i++ )
            SCREEN_PRG_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN_PRG_CMD_OnPush_4, false ) );
            
        for( uint i = 0; i < 24; i++ )
            SCREEN_PRV_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN_PRV_CMD_OnPush_5, false ) );
            
        for( uint i = 0; i < 48; i++ )
            IMAGES_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( IMAGES_CMD_OnPush_6, false ) );
            
        for( uint i = 0; i < 3; i++ )
            TIMER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TIMER_CMD_OnPush_7, false ) );
            
        // Destination buttons react only to a push, so releasing them does nothing.
        for( uint i = 0; i < 10; i++ )
            SCREEN1_LAYERSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN1_LAYERSRC_CMD_OnPush_8, false ) );
            
        for( uint i = 0; i < 10; i++ )
            SCREEN2_LAYERSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN2_LAYERSRC_CMD_OnPush_9, false ) );
            
        for( uint i = 0; i < 2; i++ )
            AUX1_LAYERSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUX1_LAYERSRC_CMD_OnPush_10, false ) );
            
        for( uint i = 0; i < 64; i++ )
            MVW_WIDGETSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MVW_WIDGETSRC_CMD_OnPush_11, false ) );
            
        // Feedback inputs trigger on any analog change, not on a push, so a repeated identical
        // value may not re-run the decoder.
        for( uint i = 0; i < 10; i++ )
            SCREEN1_LAYERSRC_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREEN1_LAYERSRC_REALFB_OnChange_12, false ) );
            
        for( uint i = 0; i < 10; i++ )
            SCREEN2_LAYERSRC_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREEN2_LAYERSRC_REALFB_OnChange_13, false ) );
            
        for( uint i = 0; i < 2; i++ )
            AUX1_LAYERSRC_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUX1_LAYERSRC_REALFB_OnChange_14, false ) );
            
        for( uint i = 0; i < 64; i++ )
            MVW_WIDGET_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( MVW_WIDGET_REALFB_OnChange_15, false ) );
            
        // Registers the NVRAM structure's attributes; it declares no fields, so nothing is stored
        // in it.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    /// <summary>
    /// No extra initialization is done in this stage.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base class.
    /// </summary>
    public UserModuleClass_SOURCESELECTION ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
    /// </summary>
    public int IsNull( object obj )
    {
        return (obj == null) ? 1 : 0;
    }
    
    /// <summary>
    /// The attribute arguments mark this as a structure with no fixed size and its first flag set.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {

        public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ){}

    }
    /// <summary>
    /// Event wrapper whose methods return 1 for success and 0 for failure instead of a bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        public new int Reset() { if (!base.Reset()) return 0; return 1; }
        public new int Set() { if (!base.Set()) return 0; return 1; }
        /// <summary>
        /// Wait returns 1 if the event was signalled within the timeout in milliseconds, otherwise
        /// 0.
        /// </summary>
        public new int Wait( int timeOutInMs ) { if(!base.Wait( timeOutInMs )) return 0; else return 1;}
    
    }
    
    /// <summary>
    /// Mutex wrapper with the same integer-return convention as the event wrapper.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        /// <summary>
        /// Returns 1 when the mutex was acquired and 0 when it was not.
        /// </summary>
        public new int WaitForMutex() { if (!base.WaitForMutex()) return 0; else return 1; }
    
    }
    
}

}
