/*
 * Mirrors one screen of a device onto S+ joins, talking to the device through libEvnenix. Input
 * handlers build JSON replace commands or GET requests and pass them to SENDTODEVICE. Replies come
 * back asynchronously through callbacks that FunctionMain registers against path templates built
 * from SCREENNAME; these callbacks write the feedback outputs and a per-layer cache, POSDIMLIST,
 * of the raw sizes and positions the device reports. PREVIEWPOSITION and PROGRAMPOSITION name the
 * preset letter, A or B, that acts as preview and as program; TBARSTATECALLBACK sets them, and
 * every preset path depends on them. Named waits debounce layer-count changes, the recomputation
 * of layer edges and the xUpdate request that follows layer edits.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_LIVEPREMIER_SCREEN_V2_0
{
    public class UserModuleClass_LIVEPREMIER_SCREEN_V2_0 : SplusObject
    {
        /// <summary>
        /// Declared static, so all instances of this module class in the program share one lock
        /// object.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Join slot numbers. An arrayed input takes consecutive slots starting at its base. With
        /// 48 elements, ENABLEPREVBORDER_CMD uses slots 3 to 50, and the next array,
        /// DISABLEPREVBORDER_CMD, starts at 51. The bases must keep this 48-slot spacing or two
        /// arrays would claim the same slots.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint TAKE_CMD__DigitalInput__ = 1;
        const uint CUT_CMD__DigitalInput__ = 2;
        const uint ENABLEPREVBORDER_CMD__DigitalInput__ = 3;
        const uint DISABLEPREVBORDER_CMD__DigitalInput__ = 51;
        const uint ENABLEPROGBORDER_CMD__DigitalInput__ = 99;
        const uint DISABLEPROGBORDER_CMD__DigitalInput__ = 147;
        /// <summary>
        /// The two copy-mode commands are one-element arrays, so each takes one slot: 195 and 196.
        /// They come directly after DISABLEPROGBORDER_CMD, which uses 147 to 194.
        /// </summary>
        const uint ENABLECOPYSCREENMODE_CMD__DigitalInput__ = 195;
        const uint DISABLECOPYSCREENMODE_CMD__DigitalInput__ = 196;
        /// <summary>
        /// Analog and serial inputs share one numbering. PRVNATIVESOURCE_CMD is a one-element array
        /// at 0, PRVSOURCE_CMD spans 1 to 48, and the following arrays step by 48.
        /// PRGNATIVESOURCE_CMD at 241 comes straight after PRVLEFT_CMD's 193 to 240, and
        /// PRGSOURCE_CMD resumes the 48-wide pattern at 242.
        /// </summary>
        const uint PRVNATIVESOURCE_CMD__AnalogSerialInput__ = 0;
        const uint PRVSOURCE_CMD__AnalogSerialInput__ = 1;
        const uint PRVWIDTH_CMD__AnalogSerialInput__ = 49;
        const uint PRVHEIGHT_CMD__AnalogSerialInput__ = 97;
        const uint PRVTOP_CMD__AnalogSerialInput__ = 145;
        const uint PRVLEFT_CMD__AnalogSerialInput__ = 193;
        const uint PRGNATIVESOURCE_CMD__AnalogSerialInput__ = 241;
        const uint PRGSOURCE_CMD__AnalogSerialInput__ = 242;
        const uint PRGWIDTH_CMD__AnalogSerialInput__ = 290;
        const uint PRGHEIGHT_CMD__AnalogSerialInput__ = 338;
        const uint PRGTOP_CMD__AnalogSerialInput__ = 386;
        const uint PRGLEFT_CMD__AnalogSerialInput__ = 434;
        /// <summary>
        /// BORDERCOLOR_CMD is a string input array, yet it continues the shared analog/serial
        /// count. It covers 482 to 529, after PRGLEFT_CMD's 434 to 481, and
        /// RECALLPRESETPREVIEWLAYER_CMD follows at 530.
        /// </summary>
        const uint BORDERCOLOR_CMD__AnalogSerialInput__ = 482;
        const uint RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__ = 530;
        const uint RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__ = 578;
        /// <summary>
        /// Digital outputs: three single outputs at 0 to 2, then four 48-element feedback arrays
        /// filling 3 to 194, then the one-element COPYSCREENMODEENABLED_FB at 195.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint TAKE_FB__DigitalOutput__ = 1;
        const uint IS_AVAILABLE_FB__DigitalOutput__ = 2;
        const uint PREVBORDERENABLED_FB__DigitalOutput__ = 3;
        const uint PROGBORDERENABLED_FB__DigitalOutput__ = 51;
        const uint PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ = 99;
        const uint PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ = 147;
        const uint COPYSCREENMODEENABLED_FB__DigitalOutput__ = 195;
        /// <summary>
        /// Analog and string outputs share one numbering. There are three singles at 0 to 2,
        /// one-element native-source feedback at 3 and at 244, and 48-element arrays stepping by 48
        /// around them. The string outputs start at 485, right after PRGLEFT_FB's 437 to 484, and
        /// LAYERCAPABILITIES_FB covers 487 to 534.
        /// </summary>
        const uint SCREENWIDTH_FB__AnalogSerialOutput__ = 0;
        const uint SCREENHEIGHT_FB__AnalogSerialOutput__ = 1;
        const uint LAYERCOUNT_FB__AnalogSerialOutput__ = 2;
        const uint PRVNATIVESOURCE_FB__AnalogSerialOutput__ = 3;
        const uint PRVSOURCE_FB__AnalogSerialOutput__ = 4;
        const uint PRVWIDTH_FB__AnalogSerialOutput__ = 52;
        const uint PRVHEIGHT_FB__AnalogSerialOutput__ = 100;
        const uint PRVTOP_FB__AnalogSerialOutput__ = 148;
        const uint PRVLEFT_FB__AnalogSerialOutput__ = 196;
        const uint PRGNATIVESOURCE_FB__AnalogSerialOutput__ = 244;
        const uint PRGSOURCE_FB__AnalogSerialOutput__ = 245;
        const uint PRGWIDTH_FB__AnalogSerialOutput__ = 293;
        const uint PRGHEIGHT_FB__AnalogSerialOutput__ = 341;
        const uint PRGTOP_FB__AnalogSerialOutput__ = 389;
        const uint PRGLEFT_FB__AnalogSerialOutput__ = 437;
        const uint SCREENGROUP_TXT__AnalogSerialOutput__ = 485;
        const uint SCREENLABEL_TXT__AnalogSerialOutput__ = 486;
        const uint LAYERCAPABILITIES_FB__AnalogSerialOutput__ = 487;
        const uint ERROR_TXT__AnalogSerialOutput__ = 535;
        /// <summary>
        /// Parameter slot of SCREENNAME. Its value goes into every device path and into the
        /// register name, and TBARSTATECALLBACK compares it with the screen named in transition
        /// replies. It therefore has to match, exactly, the identifier the device uses for this
        /// screen.
        /// </summary>
        const uint SCREENNAME__Parameter__ = 10;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        Crestron.Logos.SplusObjects.DigitalInput TAKE_CMD;
        Crestron.Logos.SplusObjects.DigitalInput CUT_CMD;
        /// <summary>
        /// Handlers of the 48-element arrays call GetLastModifiedArrayIndex to learn which element
        /// fired. Elements are indexed from 1, and that number is used directly as the layer number
        /// in device paths.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> ENABLEPREVBORDER_CMD;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DISABLEPREVBORDER_CMD;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> ENABLEPROGBORDER_CMD;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DISABLEPROGBORDER_CMD;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> ENABLECOPYSCREENMODE_CMD;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> DISABLECOPYSCREENMODE_CMD;
        /// <summary>
        /// Element n carries the requested value for layer n. PRV arrays act on the preset named by
        /// PREVIEWPOSITION, PRG arrays on the one named by PROGRAMPOSITION. The native-source
        /// inputs have a single element because the NATIVE layer is addressed by name, not by
        /// number.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRVNATIVESOURCE_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRVSOURCE_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRVWIDTH_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRVHEIGHT_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRVTOP_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRVLEFT_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRGNATIVESOURCE_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRGSOURCE_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRGWIDTH_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRGHEIGHT_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRGTOP_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> PRGLEFT_CMD;
        /// <summary>
        /// Expects text of the form red,green,blue. LogosSplusInitialize gives each element a
        /// 32-character capacity.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.StringInput> BORDERCOLOR_CMD;
        /// <summary>
        /// Preset recall inputs: the analog value is the bank slot number that RECALLLAYERPRESET
        /// puts into the load path, and the element number is the layer.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> RECALLPRESETPREVIEWLAYER_CMD;
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> RECALLPRESETPROGRAMLAYER_CMD;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        Crestron.Logos.SplusObjects.DigitalOutput TAKE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput IS_AVAILABLE_FB;
        /// <summary>
        /// Per-layer digital feedback, element n for layer n. The border and capability callbacks
        /// write it using the layer index carried in the device reply.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> PREVBORDERENABLED_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> PROGBORDERENABLED_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> PREVIEWLAYEROUTOFCAPABILITIES_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> PROGRAMLAYEROUTOFCAPABILITIES_FB;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> COPYSCREENMODEENABLED_FB;
        /// <summary>
        /// Screen width, height and layer count. LAYERCOUNT_FB also serves as the module's own
        /// layer count: command handlers reject indexes above it, and the refresh and position
        /// loops run from 1 up to it.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput SCREENWIDTH_FB;
        Crestron.Logos.SplusObjects.AnalogOutput SCREENHEIGHT_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LAYERCOUNT_FB;
        /// <summary>
        /// Per-layer source and geometry feedback. Width and height hold the device sizes. Top and
        /// left hold values recomputed through libEvnenix calculatePos from a cached position and
        /// its size, not the raw positions the device reports.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRVNATIVESOURCE_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRVSOURCE_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRVWIDTH_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRVHEIGHT_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRVTOP_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRVLEFT_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRGNATIVESOURCE_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRGSOURCE_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRGWIDTH_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRGHEIGHT_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRGTOP_FB;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> PRGLEFT_FB;
        /// <summary>
        /// One-element string outputs; the callbacks write only element 1.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> SCREENGROUP_TXT;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> SCREENLABEL_TXT;
        /// <summary>
        /// Capability text per layer, written by LAYERCAPABILITIESCALLBACK from the reply value.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> LAYERCAPABILITIES_FB;
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> ERROR_TXT;
        StringParameter SCREENNAME;
        /// <summary>
        /// Preset letter, A or B, currently used as preview, with 12-character capacity. It starts
        /// empty and is set only when TBARSTATECALLBACK sees AT_DOWN or AT_UP, so preset paths
        /// built before that moment have an empty preset segment.
        /// </summary>
        private CrestronString PREVIEWPOSITION;
        /// <summary>
        /// Preset letter used as program. TBARSTATECALLBACK sets it together with PREVIEWPOSITION
        /// and always to the other letter.
        /// </summary>
        private CrestronString PROGRAMPOSITION;
        /// <summary>
        /// Latest layer count reported by LAYERCOUNTCALLBACK. LAYER_COUNT_TIMER compares it with
        /// LAYERCOUNT_FB and then copies it across, so the two can differ between a reply and the
        /// timer firing.
        /// </summary>
        private ushort NEWLAYERCOUNT = 0;
        /// <summary>
        /// Empty nonvolatile structure. LogosSplusInitialize creates it and assigns it to NVRAM,
        /// but it has no fields to keep.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// Delegates for the four named waits, bound to their CallbackFn methods in
        /// LogosSplusInitialize. CreateWait calls elsewhere refer to these waits by name, and
        /// CancelWait with the same name drops one that is still pending.
        /// </summary>
        WaitFunction LAYER_COUNT_TIMER_Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_4___Callback;
        WaitFunction CHECK_LAYER_POS_TIMER_Callback;
        WaitFunction UPDATELAYERTIMER_Callback;
        /// <summary>
        /// Per-layer cache of the raw sizeH, sizeV, posH and posV for both presets, indexed by
        /// layer number. The width and height handlers read it to keep an edge in place, and
        /// CHECKALLLAYERPOSITION reads it to recompute top and left feedback. It is filled only by
        /// POSITIONCALLBACK.
        /// </summary>
        STPOSDIM[] POSDIMLIST;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return their bool results as 1 or 0 integers.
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
        /// Wraps CMutex in the same way: WaitForMutex returns 1 on success and 0 otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        

        
         /// <summary>
         /// Push handler for REFRESHINFOS. Passing 1 makes REFRESHINFOSFN include the transition
         /// query, so a manual refresh also re-learns which preset letter is preview and which is
         /// program.
         /// </summary>
         object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
         { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 798;
                REFRESHINFOSFN (  __context__  , (ushort)( 1 )) ; 
                
                }
                
            catch(System.Exception __Splus_Exception__)
            {
                // Exceptions go to the module's catch handler, and the finally block releases the
                // signal context whatever happened. Every input handler below follows this
                // pattern.
                ObjectCatchHandler( __Splus_Exception__) ; 
            } 
            finally 
            { 
                ObjectFinallyHandler( __SignalEventArg__ ) ; 
            } 
            return this;
            
         }
         
    /// <summary>
    /// Formats "EvnenixScreen: MSG1 MSG2" into a 256-character buffer and writes it to the console
    /// trace only; nothing reaches the device display.
    /// </summary>
    private void LOG ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        { 
        CrestronString LOG__DollarSign__;
        LOG__DollarSign__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        __context__.SourceCodeLine = 195;
        MakeString ( LOG__DollarSign__ , "{0}: {1} {2}", "EvnenixScreen" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 196;
        Trace( "{0}\r\n", LOG__DollarSign__ ) ; 
        
        }
        
    /// <summary>
    /// Same as LOG, but tagged -WARN and also passed to libEvnenix displayMessage before being
    /// traced. Used for out-of-range layer commands and badly formed colour text.
    /// </summary>
    private void WARN ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        { 
        CrestronString LOG__DollarSign__;
        LOG__DollarSign__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        __context__.SourceCodeLine = 201;
        MakeString ( LOG__DollarSign__ , "{0}-WARN: {1} {2}", "EvnenixScreen" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 202;
        libEvnenix . EvnenixInterface . displayMessage( (string)( LOG__DollarSign__ .ToString() )) ; 
        __context__.SourceCodeLine = 203;
        Trace( "{0}\r\n", LOG__DollarSign__ ) ; 
        
        }
        
    /// <summary>
    /// Same as WARN, but tagged -ERROR. Used when a reply cannot be deserialized, when a source
    /// code is refused and when a capability reply has layer index 0.
    /// </summary>
    private void ERR ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        { 
        CrestronString LOG__DollarSign__;
        LOG__DollarSign__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        __context__.SourceCodeLine = 208;
        MakeString ( LOG__DollarSign__ , "{0}-ERROR: {1} {2}", "EvnenixScreen" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 209;
        libEvnenix . EvnenixInterface . displayMessage( (string)( LOG__DollarSign__ .ToString() )) ; 
        __context__.SourceCodeLine = 210;
        Trace( "{0}\r\n", LOG__DollarSign__ ) ; 
        
        }
        
    /// <summary>
    /// Single exit point for device traffic: the text goes to libEvnenix send, then the calling
    /// thread pauses for one hundredth of a second. Because of the pause, the nine GETs of
    /// RETRIEVELAYERINFOS hold the calling thread for at least 0.09 s per layer.
    /// </summary>
    private void SENDTODEVICE ( SplusExecutionContext __context__, CrestronString TOSEND )
        { 
        
        libEvnenix . EvnenixInterface . send( (string)( TOSEND.ToString() )) ; 
        __context__.SourceCodeLine = 217;
        // Functions.Delay counts in hundredths of a second and suspends this thread only.
        Functions.Delay (  (int) ( 1 ) ) ; 
        
        }
        
    /// <summary>
    /// Warns that a command targeted a layer above LAYERCOUNT_FB. For example, index 7 with four
    /// layers gives "Layer 7 is not available in Screen/Aux" followed by the screen name and "The
    /// number of current layer is 4". Nothing is sent to the device.
    /// </summary>
    private void DISPLAYLAYERCOUNTWARNING ( SplusExecutionContext __context__, ushort INDEX )
        { 
        CrestronString MSG;
        MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 222;
        MSG  .UpdateValue ( "Layer " + Functions.ItoA (  (int) ( INDEX ) ) + " is not available in Screen/Aux " + SCREENNAME  + ". The number of current layer is " + Functions.ItoA (  (int) ( LAYERCOUNT_FB  .Value ) )  ) ; 
        __context__.SourceCodeLine = 223;
        WARN (  __context__ , MSG ,  "") ; 
        
        }
        
    /// <summary>
    /// Requests everything tracked for one layer, with nine GETs: source and position for both
    /// presets, the border edge properties for both presets, and the screen-level capability, up
    /// and down status. Replies arrive later through SOURCECALLBACK, POSITIONCALLBACK,
    /// BORDERCALLBACK, LAYERCAPABILITIESCALLBACK and the two out-of-capability callbacks, according
    /// to their templates. INDEXSTR is the decimal layer number.
    /// </summary>
    private void RETRIEVELAYERINFOS ( SplusExecutionContext __context__, CrestronString INDEXSTR )
        { 
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 228;
        // Preset paths use the letters held at the moment of sending. The callbacks compare the
        // letter in each reply with PREVIEWPOSITION again when the reply arrives, so a transition
        // in between changes which feedback the answer lands on.
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/source"  ) ; 
        __context__.SourceCodeLine = 229;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 230;
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/position"  ) ; 
        __context__.SourceCodeLine = 231;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 232;
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/source"  ) ; 
        __context__.SourceCodeLine = 233;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 234;
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/position"  ) ; 
        __context__.SourceCodeLine = 235;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 236;
        // Asks for the whole @props object of the border edge. The reply matches the no-register
        // template bound to BORDERCALLBACK, which deserializes it and checks it for the EDGE
        // style.
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/border/edge/@props"  ) ; 
        __context__.SourceCodeLine = 237;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 238;
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/border/edge/@props"  ) ; 
        __context__.SourceCodeLine = 239;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 240;
        // These three paths sit under the screen's own layer list, not under a preset, so one
        // answer covers the layer whichever letter is preview.
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/capability"  ) ; 
        __context__.SourceCodeLine = 241;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 242;
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/up"  ) ; 
        __context__.SourceCodeLine = 243;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        __context__.SourceCodeLine = 244;
        BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/down"  ) ; 
        __context__.SourceCodeLine = 245;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        
        }
        
    /// <summary>
    /// Starts the 0.7 s LAYER_COUNT_TIMER. LAYERCOUNTCALLBACK cancels any pending one first, so a
    /// burst of count reports is applied once, 0.7 s after the last of them.
    /// </summary>
    private void SETLAYERCOUNT ( SplusExecutionContext __context__ )
        { 
        
        __context__.SourceCodeLine = 249;
        CreateWait ( "LAYER_COUNT_TIMER" , 70 , LAYER_COUNT_TIMER_Callback ) ;
        
        }
        
    /// <summary>
    /// Applies NEWLAYERCOUNT. If the count grew, the new layers are queried; if it shrank, the
    /// width and height feedback of the dropped layers is zeroed. LAYERCOUNT_FB is published last,
    /// so during the loops it still holds the old count that bounds them.
    /// </summary>
    public void LAYER_COUNT_TIMER_CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode( __LocalWait__ );
            __LocalWait__.RemoveFromList();
            
            ushort LAYERINDEX = 0;
            
            
            __context__.SourceCodeLine = 252;
            // Example: an old count of 2 and a new count of 4 give a loop from 3 to 4, so
            // RETRIEVELAYERINFOS runs for layers 3 and 4 only; layers 1 and 2 keep their current
            // feedback.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERCOUNT_FB  .Value < NEWLAYERCOUNT ))  ) ) 
                { 
                __context__.SourceCodeLine = 254;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( (ushort)( LAYERCOUNT_FB  .Value + 1 ) ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)NEWLAYERCOUNT; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // The loop condition handles both step directions. With a step of 1 it runs from
                // start to end inclusive, and not at all when start is greater than end.
                for ( LAYERINDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LAYERINDEX  >= __FN_FORSTART_VAL__1) && (LAYERINDEX  <= __FN_FOREND_VAL__1) ) : ( (LAYERINDEX  <= __FN_FORSTART_VAL__1) && (LAYERINDEX  >= __FN_FOREND_VAL__1) ) ; LAYERINDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 255;
                    RETRIEVELAYERINFOS (  __context__ , Functions.ItoA (  (int) ( LAYERINDEX ) ) ) ; 
                    __context__.SourceCodeLine = 254;
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 257;
                // Example: an old count of 5 and a new count of 3 zero the width and height of
                // layers 4 and 5 for both presets. Source, top, left and border feedback of those
                // layers keep their values.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERCOUNT_FB  .Value > NEWLAYERCOUNT ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 259;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( (ushort)( NEWLAYERCOUNT + 1 ) ) ;
                    ushort __FN_FOREND_VAL__2 = (ushort)LAYERCOUNT_FB  .Value; 
                    int __FN_FORSTEP_VAL__2 = (int)1; 
                    for ( LAYERINDEX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (LAYERINDEX  >= __FN_FORSTART_VAL__2) && (LAYERINDEX  <= __FN_FOREND_VAL__2) ) : ( (LAYERINDEX  <= __FN_FORSTART_VAL__2) && (LAYERINDEX  >= __FN_FOREND_VAL__2) ) ; LAYERINDEX  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 261;
                        PRVWIDTH_FB [ (int)( LAYERINDEX) ]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 262;
                        PRVHEIGHT_FB [ (int)( LAYERINDEX) ]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 263;
                        PRGWIDTH_FB [ (int)( LAYERINDEX) ]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 264;
                        PRGHEIGHT_FB [ (int)( LAYERINDEX) ]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 259;
                        } 
                    
                    } 
                
                }
            
            __context__.SourceCodeLine = 267;
            // The output is written only when the count differs.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERCOUNT_FB  .Value != NEWLAYERCOUNT ))  ) ) 
                { 
                __context__.SourceCodeLine = 268;
                LAYERCOUNT_FB  .Value = (ushort) ( NEWLAYERCOUNT ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Handles the whole status object requested by REFRESHINFOSFN. A null value after deserialization
/// means the text could not be parsed: the error is reported and no output changes. Otherwise
/// width, height and layer count all come from this one reply.
/// </summary>
public void SCREENSTATUSCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    libEvnenix.json.screens.ScreenStatusValue SCREENSTATUSVALUE = new libEvnenix.json.screens.ScreenStatusValue();
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 275;
    SCREENSTATUSVALUE . deserialize (  RESP . value .ToString()  ) ; 
    __context__.SourceCodeLine = 276;
    if ( Functions.TestForTrue  ( ( IsNull( SCREENSTATUSVALUE.value ))  ) ) 
        { 
        __context__.SourceCodeLine = 278;
        ERR (  __context__ , "screenStatusCallback().", "Could not deserialize response") ; 
        __context__.SourceCodeLine = 279;
        return ; 
        } 
    
    __context__.SourceCodeLine = 281;
    // LowWord keeps the low 16 bits, so a size above 65535 wraps instead of raising an error; a
    // width of 1920 passes through unchanged.
    SCREENWIDTH_FB  .Value = (ushort) ( Functions.LowWord( (uint)( SCREENSTATUSVALUE.value.size.props.sizeH) ) ) ; 
    __context__.SourceCodeLine = 282;
    SCREENHEIGHT_FB  .Value = (ushort) ( Functions.LowWord( (uint)( SCREENSTATUSVALUE.value.size.props.sizeV) ) ) ; 
    __context__.SourceCodeLine = 283;
    // The count goes straight to LAYERCOUNT_FB here, without NEWLAYERCOUNT or LAYER_COUNT_TIMER,
    // so the per-layer query and zeroing done in LAYER_COUNT_TIMER_CallbackFn do not run on this
    // path.
    LAYERCOUNT_FB  .Value = (ushort) ( Functions.LowWord( (uint)( SCREENSTATUSVALUE.value.props.layerCount) ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles the whole control object. Replies shorter than 40 characters are dropped before parsing.
/// Longer ones are deserialized, and if that yields a value, its group and label fill element 1 of
/// the two string outputs.
/// </summary>
public void SCREENCONTROLSTATECALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    libEvnenix.json.screens.ScreenControlValue SCREENCONTROLVALUE = new libEvnenix.json.screens.ScreenControlValue();
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 289;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP.value ) < 40 ))  ) ) 
        { 
        __context__.SourceCodeLine = 290;
        return ; 
        } 
    
    __context__.SourceCodeLine = 291;
    SCREENCONTROLVALUE . deserialize (  RESP . value .ToString()  ) ; 
    __context__.SourceCodeLine = 292;
    // A null value means deserialization failed; the outputs keep their previous text.
    if ( Functions.TestForTrue  ( ( IsNull( SCREENCONTROLVALUE.value ))  ) ) 
        { 
        __context__.SourceCodeLine = 294;
        ERR (  __context__ , "screenControlStateCallback().", "Could not deserialize response") ; 
        __context__.SourceCodeLine = 295;
        return ; 
        } 
    
    __context__.SourceCodeLine = 297;
    SCREENGROUP_TXT [ 1]  .UpdateValue ( SCREENCONTROLVALUE . value . props . group  ) ; 
    __context__.SourceCodeLine = 298;
    SCREENLABEL_TXT [ 1]  .UpdateValue ( SCREENCONTROLVALUE . value . props . label  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Availability follows the screen group's isUsed property, converted to 0 or 1 by libEvnenix
/// isValueTrue.
/// </summary>
public void SCREENAVAILABLECALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 304;
    IS_AVAILABLE_FB  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( (string)( RESP.value .ToString() )) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property width reply: Atoi reads the number in the reply value.
/// </summary>
public void SCREENWIDTHCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 308;
    SCREENWIDTH_FB  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property height reply, handled the same way as width.
/// </summary>
public void SCREENHEIGHTCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 312;
    SCREENHEIGHT_FB  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// A layer-count reply is not applied at once. It is stored in NEWLAYERCOUNT and LAYER_COUNT_TIMER
/// is restarted, so only the last of several quick reports is acted on, 0.7 s later.
/// </summary>
public void LAYERCOUNTCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 316;
    NEWLAYERCOUNT = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
    __context__.SourceCodeLine = 317;
    CancelWait ( "LAYER_COUNT_TIMER" ) ; 
    __context__.SourceCodeLine = 318;
    SETLAYERCOUNT (  __context__  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Group and label updates: extractValueString takes the text out of the reply value before it is
/// written to element 1.
/// </summary>
public void GROUPCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 322;
    SCREENGROUP_TXT [ 1]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( (string)( RESP.value .ToString() ))  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void LABELCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 326;
    SCREENLABEL_TXT [ 1]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( (string)( RESP.value .ToString() ))  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Requests the screen's state from the device. It sends GETs for group availability, status,
/// control and copy mode, plus the transition when GETTBARPOSITION is nonzero. It then waits 0.7 s,
/// queries layers 1 to LAYERCOUNT_FB, and finally asks for the NATIVE source of both presets.
/// Called from the REFRESHINFOS push and REFRESHINFOSCALLBACK with the flag at 1, and from
/// TBARSTATECALLBACK's wait with the flag at 0.
/// </summary>
private void REFRESHINFOSFN ( SplusExecutionContext __context__, ushort GETTBARPOSITION )
    { 
    ushort TMPLAYERINDEX = 0;
    CrestronString TMPINDEX;
    // Five characters hold any ushort layer number the loop can produce.
    TMPINDEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 5, this );
    
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 334;
    // Answered through SCREENAVAILABLECALLBACK, which drives IS_AVAILABLE_FB.
    BUILDER  .UpdateValue ( "DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/isUsed"  ) ; 
    __context__.SourceCodeLine = 335;
    SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
    __context__.SourceCodeLine = 337;
    // The full status object comes back to SCREENSTATUSCALLBACK, which also sets LAYERCOUNT_FB.
    BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/status"  ) ; 
    __context__.SourceCodeLine = 338;
    SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
    __context__.SourceCodeLine = 340;
    // The full control object comes back to SCREENCONTROLSTATECALLBACK for the group and label
    // texts.
    BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/control"  ) ; 
    __context__.SourceCodeLine = 341;
    SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
    __context__.SourceCodeLine = 343;
    BUILDER  .UpdateValue ( "DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode"  ) ; 
    __context__.SourceCodeLine = 344;
    SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
    __context__.SourceCodeLine = 345;
    // The transition reply makes TBARSTATECALLBACK schedule REFRESHINFOSFN with the flag at 0. If
    // that call also asked for the transition, every reply would schedule another refresh and the
    // two would loop.
    if ( Functions.TestForTrue  ( ( GETTBARPOSITION)  ) ) 
        { 
        __context__.SourceCodeLine = 348;
        BUILDER  .UpdateValue ( "DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/transition"  ) ; 
        __context__.SourceCodeLine = 349;
        SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
        } 
    
    __context__.SourceCodeLine = 351;
    // LAYERCOUNT_FB is read only after this 0.7 s pause, so a count set by a reply that arrives
    // within it bounds the layer loop. With LAYERCOUNT_FB at 0 the loop runs from 1 to 0 and sends
    // nothing.
    Functions.Delay (  (int) ( 70 ) ) ; 
    __context__.SourceCodeLine = 353;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)LAYERCOUNT_FB  .Value; 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( TMPLAYERINDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (TMPLAYERINDEX  >= __FN_FORSTART_VAL__1) && (TMPLAYERINDEX  <= __FN_FOREND_VAL__1) ) : ( (TMPLAYERINDEX  <= __FN_FORSTART_VAL__1) && (TMPLAYERINDEX  >= __FN_FOREND_VAL__1) ) ; TMPLAYERINDEX  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 355;
        // ItoA gives the decimal text of the index, for example 12 becomes "12".
        TMPINDEX  .UpdateValue ( Functions.ItoA (  (int) ( TMPLAYERINDEX ) )  ) ; 
        __context__.SourceCodeLine = 356;
        RETRIEVELAYERINFOS (  __context__ , TMPINDEX ) ; 
        __context__.SourceCodeLine = 353;
        } 
    
    __context__.SourceCodeLine = 359;
    // The NATIVE layer is outside the numbered loop, so it is requested separately for both
    // presets. SOURCECALLBACK sends these replies to the native-source feedback.
    BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/NATIVE/source"  ) ; 
    __context__.SourceCodeLine = 360;
    SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
    __context__.SourceCodeLine = 361;
    BUILDER  .UpdateValue ( "DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/NATIVE/source"  ) ; 
    __context__.SourceCodeLine = 362;
    SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( (string)( BUILDER .ToString()))) ; 
    
    }
    
/// <summary>
/// Handles transition replies for any screen group, because the template has a placeholder in place
/// of the name. A reply whose captured name is not SCREENNAME is ignored. AT_DOWN makes B the
/// preview and A the program; AT_UP does the reverse. Any other value changes nothing and triggers
/// nothing, while a recognised state schedules a refresh 0.01 s later.
/// </summary>
public void TBARSTATECALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    ushort FOUND = 0;
    
    CrestronString COMPARETEXT;
    COMPARETEXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
    
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 370;
    FOUND = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 371;
    // The first placeholder value, the screen group name from the reply path, copied into a
    // 32-character buffer.
    COMPARETEXT  .UpdateValue ( RESP . dataElts [ 0 ]   ) ; 
    __context__.SourceCodeLine = 372;
    // Find returns 0 when SCREENNAME does not occur in COMPARETEXT; combined with the length test,
    // this requires an exact match. Example: with SCREENNAME S1 and reply name S10, S1 is found
    // inside S10, but the lengths differ, so the reply is ignored.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( Functions.Find( SCREENNAME , COMPARETEXT ) ) ) || Functions.TestForTrue( Functions.BoolToInt( !(Functions.Length( SCREENNAME ) == Functions.Length( COMPARETEXT ))) )))  ) ) 
        { 
        __context__.SourceCodeLine = 373;
        return ; 
        } 
    
    __context__.SourceCodeLine = 375;
    // Only the presence of AT_DOWN anywhere in the value is tested, not the whole value.
    if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
        { 
        __context__.SourceCodeLine = 377;
        PREVIEWPOSITION  .UpdateValue ( "B"  ) ; 
        __context__.SourceCodeLine = 378;
        PROGRAMPOSITION  .UpdateValue ( "A"  ) ; 
        __context__.SourceCodeLine = 379;
        FOUND = (ushort) ( 1 ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 381;
        if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
            { 
            __context__.SourceCodeLine = 383;
            PREVIEWPOSITION  .UpdateValue ( "A"  ) ; 
            __context__.SourceCodeLine = 384;
            PROGRAMPOSITION  .UpdateValue ( "B"  ) ; 
            __context__.SourceCodeLine = 385;
            FOUND = (ushort) ( 1 ) ; 
            } 
        
        }
    
    __context__.SourceCodeLine = 387;
    // The refresh runs from a wait instead of inline, so this callback returns before the GETs and
    // pauses of REFRESHINFOSFN begin.
    if ( Functions.TestForTrue  ( ( FOUND)  ) ) 
        { 
        __context__.SourceCodeLine = 389;
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_4__" , 1 , __SPLS_TMPVAR__WAITLABEL_4___Callback ) ;
        } 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Body of the 0.01 s wait set by TBARSTATECALLBACK. It refreshes everything except the transition,
/// now that the preset letters are known.
/// </summary>
public void __SPLS_TMPVAR__WAITLABEL_4___CallbackFn( object stateInfo )
{
    
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode( __LocalWait__ );
        __LocalWait__.RemoveFromList();
        
        
        __context__.SourceCodeLine = 391;
        REFRESHINFOSFN (  __context__  , (ushort)( 0 )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Copy-mode feedback for the screen group, set from isValueTrue on the reply value.
/// </summary>
public void COPYSCREENMODECALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 397;
    COPYSCREENMODEENABLED_FB [ 1]  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( (string)( RESP.value .ToString() )) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles source replies for any preset and layer of this screen. The first placeholder value is
/// the preset letter, compared with PREVIEWPOSITION to choose preview or program feedback; the
/// second is the layer. The reply value becomes the numeric code the source inputs use: a plain
/// number for live inputs, plus 100 for STILL, plus 300 for SCREEN and plus 400 for COLOR.
/// </summary>
public void SOURCECALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    ushort SIGNAL = 0;
    
    ushort RIDX = 0;
    
    ushort ISPRV = 0;
    
    CrestronString TMP;
    TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 413;
    // With fewer than two placeholder values the reply cannot be placed, so it is dropped without
    // effect.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESP .count >= 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 415;
        TMP  .UpdateValue ( RESP . dataElts [ 0 ]   ) ; 
        __context__.SourceCodeLine = 416;
        // Any letter other than the current preview letter, including an empty one, counts as
        // program.
        ISPRV = (ushort) ( Functions.BoolToInt( TMP == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 417;
        TMP  .UpdateValue ( RESP . dataElts [ 1 ]   ) ; 
        __context__.SourceCodeLine = 419;
        // For the NATIVE layer the second value has no digits and Atoi gives 0. The frame check
        // below catches that case before RIDX is used.
        RIDX = (ushort) ( Functions.Atoi( TMP ) ) ; 
        __context__.SourceCodeLine = 420;
        // Atoi takes the number in the value: STILL_5 gives 5, and NONE gives 0.
        SIGNAL = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        __context__.SourceCodeLine = 421;
        // The NATIVE layer uses the one-element native feedback and needs no offset, so the code
        // returns right after writing it.
        if ( Functions.TestForTrue  ( ( Functions.Find( "NATIVE" , RESP.frame ))  ) ) 
            { 
            __context__.SourceCodeLine = 423;
            if ( Functions.TestForTrue  ( ( ISPRV)  ) ) 
                { 
                __context__.SourceCodeLine = 424;
                PRVNATIVESOURCE_FB [ 1]  .Value = (ushort) ( SIGNAL ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 426;
                PRGNATIVESOURCE_FB [ 1]  .Value = (ushort) ( SIGNAL ) ; 
                } 
            
            __context__.SourceCodeLine = 427;
            return ; 
            } 
        
        __context__.SourceCodeLine = 429;
        // Worked codes: STILL_5 becomes 105, SCREEN_2 becomes 302, and a COLOR value without
        // digits becomes 400. SETLAYERSOURCE maps these same ranges back when a command is sent,
        // so the two mappings must be changed together.
        if ( Functions.TestForTrue  ( ( Functions.Find( "STILL" , RESP.value ))  ) ) 
            { 
            __context__.SourceCodeLine = 430;
            SIGNAL = (ushort) ( (ushort)( SIGNAL + 100 ) ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 431;
            if ( Functions.TestForTrue  ( ( Functions.Find( "SCREEN" , RESP.value ))  ) ) 
                { 
                __context__.SourceCodeLine = 432;
                SIGNAL = (ushort) ( (ushort)( SIGNAL + 300 ) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 433;
                if ( Functions.TestForTrue  ( ( Functions.Find( "COLOR" , RESP.value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 434;
                    SIGNAL = (ushort) ( (ushort)( SIGNAL + 400 ) ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 435;
                    // Replies for the colour properties under a source also match this template.
                    // They carry no source code and are discarded here.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "color/@props/" , RESP.frame ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 436;
                        return ; 
                        } 
                    
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 438;
        // The layer number from the reply selects the feedback element directly: layer n goes to
        // element n.
        if ( Functions.TestForTrue  ( ( ISPRV)  ) ) 
            { 
            __context__.SourceCodeLine = 439;
            PRVSOURCE_FB [ (int)( RIDX) ]  .Value = (ushort) ( SIGNAL ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 441;
            PRGSOURCE_FB [ (int)( RIDX) ]  .Value = (ushort) ( SIGNAL ) ; 
            } 
        
        } 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Diagnostic dump of a reply: the message, each placeholder value from 0 to count-1, the value,
/// and a separator line. Everything goes through LOG, so nothing reaches displayMessage.
/// </summary>
private void DISPLAYMESSAGE ( SplusExecutionContext __context__, CrestronString MSG , libEvnenix.ResponseStruct  RESP )
    { 
    ushort I = 0;
    
    
    __context__.SourceCodeLine = 448;
    LOG (  __context__ , "screen-displayMessage()", MSG) ; 
    __context__.SourceCodeLine = 449;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)(RESP . count - 1); 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 451;
        LOG (  __context__ , "Valeur", RESP . dataElts [ I ]  ) ; 
        __context__.SourceCodeLine = 449;
        } 
    
    __context__.SourceCodeLine = 453;
    LOG (  __context__ , "resp.value = ", RESP . value) ; 
    __context__.SourceCodeLine = 454;
    LOG (  __context__ , "*******************", "") ; 
    
    }
    
/// <summary>
/// Recomputes top and left feedback for layers 1 to LAYERCOUNT_FB from POSDIMLIST. Each cached
/// position is passed to libEvnenix calculatePos with its matching size: posH with sizeH for left,
/// posV with sizeV for top. An output is written only when the result differs, so an unchanged
/// layer produces no output changes.
/// </summary>
private void CHECKALLLAYERPOSITION ( SplusExecutionContext __context__ )
    { 
    ushort I = 0;
    
    ushort TMPPOS = 0;
    
    
    __context__.SourceCodeLine = 460;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)LAYERCOUNT_FB  .Value; 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 463;
        // Left uses the horizontal pair, posH and sizeH; top, two steps further on, uses the
        // vertical pair.
        TMPPOS = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (int)( POSDIMLIST[ (int)( I ) ] .PRVLEFT ), (int)( POSDIMLIST[ (int)( I ) ] .PRVWIDTH )) ) ; 
        __context__.SourceCodeLine = 464;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVLEFT_FB [ (int)( I) ]  .Value != TMPPOS ))  ) ) 
            { 
            __context__.SourceCodeLine = 465;
            PRVLEFT_FB [ (int)( I) ]  .Value = (ushort) ( TMPPOS ) ; 
            } 
        
        __context__.SourceCodeLine = 466;
        TMPPOS = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (int)( POSDIMLIST[ (int)( I ) ] .PRVTOP ), (int)( POSDIMLIST[ (int)( I ) ] .PRVHEIGHT )) ) ; 
        __context__.SourceCodeLine = 467;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVTOP_FB [ (int)( I) ]  .Value != TMPPOS ))  ) ) 
            { 
            __context__.SourceCodeLine = 468;
            PRVTOP_FB [ (int)( I) ]  .Value = (ushort) ( TMPPOS ) ; 
            } 
        
        __context__.SourceCodeLine = 470;
        TMPPOS = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (int)( POSDIMLIST[ (int)( I ) ] .PRGLEFT ), (int)( POSDIMLIST[ (int)( I ) ] .PRGWIDTH )) ) ; 
        __context__.SourceCodeLine = 471;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGLEFT_FB [ (int)( I) ]  .Value != TMPPOS ))  ) ) 
            { 
            __context__.SourceCodeLine = 472;
            PRGLEFT_FB [ (int)( I) ]  .Value = (ushort) ( TMPPOS ) ; 
            } 
        
        __context__.SourceCodeLine = 473;
        TMPPOS = (ushort) ( libEvnenix.EvnenixInterface.calculatePos( (int)( POSDIMLIST[ (int)( I ) ] .PRGTOP ), (int)( POSDIMLIST[ (int)( I ) ] .PRGHEIGHT )) ) ; 
        __context__.SourceCodeLine = 474;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGTOP_FB [ (int)( I) ]  .Value != TMPPOS ))  ) ) 
            { 
            __context__.SourceCodeLine = 475;
            PRGTOP_FB [ (int)( I) ]  .Value = (ushort) ( TMPPOS ) ; 
            } 
        
        __context__.SourceCodeLine = 460;
        } 
    
    }
    
/// <summary>
/// Restarts the 0.3 s CHECK_LAYER_POS_TIMER. POSITIONCALLBACK cancels the wait before each call, so
/// the recomputation runs once, 0.3 s after the last single-property position reply.
/// </summary>
private void CHECKLAYERPOSTIMER ( SplusExecutionContext __context__ )
    { 
    
    __context__.SourceCodeLine = 480;
    CreateWait ( "CHECK_LAYER_POS_TIMER" , 30 , CHECK_LAYER_POS_TIMER_Callback ) ;
    
    }
    
/// <summary>
/// Body of CHECK_LAYER_POS_TIMER: recomputes the derived top and left outputs for every current
/// layer.
/// </summary>
public void CHECK_LAYER_POS_TIMER_CallbackFn( object stateInfo )
{
    
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode( __LocalWait__ );
        __LocalWait__.RemoveFromList();
        
        
        __context__.SourceCodeLine = 482;
        CHECKALLLAYERPOSITION (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Handles position replies for any preset and layer. A value longer than 10 characters is treated
/// as the whole position object and updates the cache and all four feedbacks at once. A shorter
/// value is one property named in the frame: it updates the cache, and the size feedback for sizes.
/// Top and left are then left to CHECK_LAYER_POS_TIMER, because they need both a position and its
/// size.
/// </summary>
public void POSITIONCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    int VAL = 0;
    
    ushort RIDX = 0;
    
    ushort ISPRV = 0;
    
    libEvnenix.json.layers.LayerPositionValue LAYERPOSITIONVALUE = new libEvnenix.json.layers.LayerPositionValue();
    
    CrestronString TMP;
    TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 493;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESP .count >= 2 ))  ) ) 
        { 
        __context__.SourceCodeLine = 495;
        TMP  .UpdateValue ( RESP . dataElts [ 0 ]   ) ; 
        __context__.SourceCodeLine = 496;
        // Any letter other than the current preview letter counts as program.
        ISPRV = (ushort) ( Functions.BoolToInt( TMP == PREVIEWPOSITION ) ) ; 
        __context__.SourceCodeLine = 497;
        TMP  .UpdateValue ( RESP . dataElts [ 1 ]   ) ; 
        __context__.SourceCodeLine = 498;
        RIDX = (ushort) ( Functions.Atoi( TMP ) ) ; 
        __context__.SourceCodeLine = 499;
        // The NATIVE layer has no numbered position feedback. Its name in the second value gives
        // Atoi 0, and the reply is dropped.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( RIDX == 0 ) ) && Functions.TestForTrue( Functions.Find( "NATIVE" , RESP.dataElts[ 1 ] ) ) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 502;
            return ; 
            } 
        
        __context__.SourceCodeLine = 504;
        // The threshold separates object text from a bare number: a value such as 1920 has four
        // characters, while an object holding four properties is far longer.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP.value ) > 10 ))  ) ) 
            { 
            __context__.SourceCodeLine = 506;
            LAYERPOSITIONVALUE . deserialize (  RESP . value .ToString()  ) ; 
            __context__.SourceCodeLine = 507;
            if ( Functions.TestForTrue  ( ( ISPRV)  ) ) 
                { 
                __context__.SourceCodeLine = 510;
                // Raw values go to the cache first; the width and height command handlers read
                // them later to keep an edge fixed.
                POSDIMLIST [ (int)( RIDX) ] .PRVWIDTH = (int) ( LAYERPOSITIONVALUE.value.props.sizeH) ; 
                __context__.SourceCodeLine = 511;
                POSDIMLIST [ (int)( RIDX) ] .PRVHEIGHT = (int) ( LAYERPOSITIONVALUE.value.props.sizeV) ; 
                __context__.SourceCodeLine = 512;
                POSDIMLIST [ (int)( RIDX) ] .PRVTOP = (int) ( LAYERPOSITIONVALUE.value.props.posV) ; 
                __context__.SourceCodeLine = 513;
                POSDIMLIST [ (int)( RIDX) ] .PRVLEFT = (int) ( LAYERPOSITIONVALUE.value.props.posH) ; 
                __context__.SourceCodeLine = 514;
                // Size feedback is written only on change, taking the low 16 bits of the reported
                // size.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVWIDTH_FB [ (int)( RIDX) ]  .Value != LAYERPOSITIONVALUE.value.props.sizeH ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 516;
                    PRVWIDTH_FB [ (int)( RIDX) ]  .Value = (ushort) ( Functions.LowWord( (uint)( LAYERPOSITIONVALUE.value.props.sizeH) ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 518;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVHEIGHT_FB [ (int)( RIDX) ]  .Value != LAYERPOSITIONVALUE.value.props.sizeV ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 520;
                    PRVHEIGHT_FB [ (int)( RIDX) ]  .Value = (ushort) ( Functions.LowWord( (uint)( LAYERPOSITIONVALUE.value.props.sizeV) ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 522;
                // Top is the result of calculatePos on posV and sizeV, so this output shows a
                // derived value, not the device's posV.
                VAL = (int) ( libEvnenix.EvnenixInterface.calculatePos( (int)( LAYERPOSITIONVALUE.value.props.posV ), (int)( LAYERPOSITIONVALUE.value.props.sizeV )) ) ; 
                __context__.SourceCodeLine = 523;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVTOP_FB [ (int)( RIDX) ]  .Value != VAL ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 525;
                    PRVTOP_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                    } 
                
                __context__.SourceCodeLine = 527;
                // Left is derived the same way, from posH and sizeH.
                VAL = (int) ( libEvnenix.EvnenixInterface.calculatePos( (int)( LAYERPOSITIONVALUE.value.props.posH ), (int)( LAYERPOSITIONVALUE.value.props.sizeH )) ) ; 
                __context__.SourceCodeLine = 528;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVLEFT_FB [ (int)( RIDX) ]  .Value != VAL ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 530;
                    PRVLEFT_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                    } 
                
                } 
            
            else 
                { 
                // Program branch: same steps, writing the PRG cache fields and the program
                // feedback arrays.
                __context__.SourceCodeLine = 535;
                POSDIMLIST [ (int)( RIDX) ] .PRGWIDTH = (int) ( LAYERPOSITIONVALUE.value.props.sizeH) ; 
                __context__.SourceCodeLine = 536;
                POSDIMLIST [ (int)( RIDX) ] .PRGHEIGHT = (int) ( LAYERPOSITIONVALUE.value.props.sizeV) ; 
                __context__.SourceCodeLine = 537;
                POSDIMLIST [ (int)( RIDX) ] .PRGTOP = (int) ( LAYERPOSITIONVALUE.value.props.posV) ; 
                __context__.SourceCodeLine = 538;
                POSDIMLIST [ (int)( RIDX) ] .PRGLEFT = (int) ( LAYERPOSITIONVALUE.value.props.posH) ; 
                __context__.SourceCodeLine = 539;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGWIDTH_FB [ (int)( RIDX) ]  .Value != LAYERPOSITIONVALUE.value.props.sizeH ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 540;
                    PRGWIDTH_FB [ (int)( RIDX) ]  .Value = (ushort) ( Functions.LowWord( (uint)( LAYERPOSITIONVALUE.value.props.sizeH) ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 541;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGHEIGHT_FB [ (int)( RIDX) ]  .Value != LAYERPOSITIONVALUE.value.props.sizeV ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 542;
                    PRGHEIGHT_FB [ (int)( RIDX) ]  .Value = (ushort) ( Functions.LowWord( (uint)( LAYERPOSITIONVALUE.value.props.sizeV) ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 543;
                VAL = (int) ( libEvnenix.EvnenixInterface.calculatePos( (int)( LAYERPOSITIONVALUE.value.props.posV ), (int)( LAYERPOSITIONVALUE.value.props.sizeV )) ) ; 
                __context__.SourceCodeLine = 544;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGTOP_FB [ (int)( RIDX) ]  .Value != VAL ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 545;
                    PRGTOP_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                    } 
                
                __context__.SourceCodeLine = 546;
                VAL = (int) ( libEvnenix.EvnenixInterface.calculatePos( (int)( LAYERPOSITIONVALUE.value.props.posH ), (int)( LAYERPOSITIONVALUE.value.props.sizeH )) ) ; 
                __context__.SourceCodeLine = 547;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGLEFT_FB [ (int)( RIDX) ]  .Value != VAL ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 548;
                    PRGLEFT_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                    } 
                
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 553;
            // Scalar path: getSignedValueFromString reads the value as signed. The frame tells
            // which of sizeH, sizeV, posV or posH it is, and a frame naming none of them changes
            // nothing.
            VAL = (int) ( libEvnenix.EvnenixInterface.getSignedValueFromString( (string)( RESP.value .ToString() )) ) ; 
            __context__.SourceCodeLine = 554;
            if ( Functions.TestForTrue  ( ( ISPRV)  ) ) 
                { 
                __context__.SourceCodeLine = 556;
                if ( Functions.TestForTrue  ( ( Functions.Find( "sizeH" , RESP.frame ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 558;
                    POSDIMLIST [ (int)( RIDX) ] .PRVWIDTH = (int) ( VAL ) ; 
                    __context__.SourceCodeLine = 559;
                    // A size also goes straight to its feedback. The timer below then refreshes
                    // the edge that depends on it.
                    PRVWIDTH_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                    __context__.SourceCodeLine = 560;
                    // Cancelling and restarting here delays CHECKALLLAYERPOSITION until 0.3 s
                    // after the last of several quick replies, such as sizeH followed by posH from
                    // one width command.
                    CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                    __context__.SourceCodeLine = 561;
                    CHECKLAYERPOSTIMER (  __context__  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 563;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "sizeV" , RESP.frame ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 565;
                        POSDIMLIST [ (int)( RIDX) ] .PRVHEIGHT = (int) ( VAL ) ; 
                        __context__.SourceCodeLine = 566;
                        PRVHEIGHT_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                        __context__.SourceCodeLine = 567;
                        CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                        __context__.SourceCodeLine = 568;
                        CHECKLAYERPOSTIMER (  __context__  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 570;
                        // posV and posH only update the cache. The matching feedback is recomputed
                        // by CHECKALLLAYERPOSITION when the timer fires.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "posV" , RESP.frame ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 572;
                            POSDIMLIST [ (int)( RIDX) ] .PRVTOP = (int) ( VAL ) ; 
                            __context__.SourceCodeLine = 573;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 574;
                            CHECKLAYERPOSTIMER (  __context__  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 576;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "posH" , RESP.frame ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 578;
                                POSDIMLIST [ (int)( RIDX) ] .PRVLEFT = (int) ( VAL ) ; 
                                __context__.SourceCodeLine = 579;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 580;
                                CHECKLAYERPOSTIMER (  __context__  ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                } 
            
            else 
                {
                // Program preset: the same handling, writing the PRG cache fields and feedback.
                __context__.SourceCodeLine = 585;
                if ( Functions.TestForTrue  ( ( Functions.Find( "sizeH" , RESP.frame ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 587;
                    POSDIMLIST [ (int)( RIDX) ] .PRGWIDTH = (int) ( VAL ) ; 
                    __context__.SourceCodeLine = 588;
                    PRGWIDTH_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                    __context__.SourceCodeLine = 589;
                    CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                    __context__.SourceCodeLine = 590;
                    CHECKLAYERPOSTIMER (  __context__  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 592;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "sizeV" , RESP.frame ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 594;
                        POSDIMLIST [ (int)( RIDX) ] .PRGHEIGHT = (int) ( VAL ) ; 
                        __context__.SourceCodeLine = 595;
                        PRGHEIGHT_FB [ (int)( RIDX) ]  .Value = (ushort) ( VAL ) ; 
                        __context__.SourceCodeLine = 596;
                        CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                        __context__.SourceCodeLine = 597;
                        CHECKLAYERPOSTIMER (  __context__  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 599;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "posV" , RESP.frame ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 601;
                            POSDIMLIST [ (int)( RIDX) ] .PRGTOP = (int) ( VAL ) ; 
                            __context__.SourceCodeLine = 602;
                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                            __context__.SourceCodeLine = 603;
                            CHECKLAYERPOSTIMER (  __context__  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 605;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "posH" , RESP.frame ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 607;
                                POSDIMLIST [ (int)( RIDX) ] .PRGLEFT = (int) ( VAL ) ; 
                                __context__.SourceCodeLine = 608;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 609;
                                CHECKLAYERPOSTIMER (  __context__  ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            } 
        
        } 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void BORDERCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    ushort BORDERSTATE = 0;
    
    CrestronString POSITION;
    POSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    libEvnenix.json.layers.LayerBorderValue STLAYERBORDERVAL = new libEvnenix.json.layers.LayerBorderValue();
    
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 622;
    STLAYERBORDERVAL . deserialize (  RESP . value .ToString()  ) ; 
    __context__.SourceCodeLine = 623;
    // hasStyle decides on the deserialized object whether the EDGE style is present, and its
    // result becomes the digital value.
    BORDERSTATE = (ushort) ( STLAYERBORDERVAL . hasStyle ( "EDGE" ) ) ; 
    __context__.SourceCodeLine = 624;
    POSITION  .UpdateValue ( RESP . dataElts [ 0 ]   ) ; 
    __context__.SourceCodeLine = 625;
    ISPREVIEW = (ushort) ( Functions.BoolToInt( POSITION == PREVIEWPOSITION ) ) ; 
    __context__.SourceCodeLine = 626;
    if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
        { 
        __context__.SourceCodeLine = 627;
        // Any letter other than the current preview letter, including an empty one, is treated as
        // program.
        PREVBORDERENABLED_FB [ (int)( Functions.Atoi( RESP.dataElts[1] ) ) ]  .Value = (ushort) ( BORDERSTATE ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 629;
        PROGBORDERENABLED_FB [ (int)( Functions.Atoi( RESP.dataElts[1] ) ) ]  .Value = (ushort) ( BORDERSTATE ) ; 
        } 
    }
    finally { ObjectFinallyHandler(); }
    
    
    }
    
/// <summary>
/// Handles replies that carry only the style, for example after SETBORDER. Find returns the 1-based
/// position of EDGE in the value, or 0, so the output gets a nonzero value whenever EDGE appears
/// and 0 for an empty style list.
/// </summary>
public void BORDERENABLECALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    ushort BORDERSTATE = 0;
    
    CrestronString POSITION;
    POSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    ushort ISPREVIEW = 0;
    
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 636;
    BORDERSTATE = (ushort) ( Functions.Find( "EDGE", RESP.value ) ) ; 
    __context__.SourceCodeLine = 637;
    POSITION  .UpdateValue ( RESP . dataElts [ 0 ]   ) ; 
    __context__.SourceCodeLine = 638;
    ISPREVIEW = (ushort) ( Functions.BoolToInt( POSITION == PREVIEWPOSITION ) ) ; 
    __context__.SourceCodeLine = 639;
    if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
        { 
        __context__.SourceCodeLine = 640;
        PREVBORDERENABLED_FB [ (int)( Functions.Atoi( RESP.dataElts[1] ) ) ]  .Value = (ushort) ( BORDERSTATE ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 642;
        PROGBORDERENABLED_FB [ (int)( Functions.Atoi( RESP.dataElts[1] ) ) ]  .Value = (ushort) ( BORDERSTATE ) ; 
        } 
    }
    finally { ObjectFinallyHandler(); }
    
    
    }
    
/// <summary>
/// Capability text per layer. The only placeholder is the layer number; a value of 0, which is what
/// Atoi gives for the NATIVE layer name, is ignored.
/// </summary>
public void LAYERCAPABILITIESCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 646;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Atoi( RESP.dataElts[0] ) == 0 ))  ) ) 
        return ; 
    LAYERCAPABILITIES_FB [ (int)( Functions.Atoi( RESP.dataElts[0] ) ) ]  .UpdateValue ( libEvnenix.EvnenixInterface.extractValueString( (string)( RESP.value .ToString() ))  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Shared body of the up and down status callbacks. It sets one layer's out-of-capacity flag,
/// nonzero when the value contains OUT_OF_CAPACITY. Index 0 is reported as an error and nothing
/// changes.
/// </summary>
private void PROCESSLAYERCAPABILITIES ( SplusExecutionContext __context__, ushort ISUP , libEvnenix.ResponseStruct  RESP )
    { 
    ushort INDEX = 0;
    
    ushort OUTOFCAPACITY = 0;
    
    
    __context__.SourceCodeLine = 652;
    INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[0] ) ) ; 
    __context__.SourceCodeLine = 653;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX == 0 ))  ) ) 
        { 
        __context__.SourceCodeLine = 655;
        ERR (  __context__ , "processLayerCapabilities, wrong Layer index", RESP . dataElts [ 0 ]  ) ; 
        __context__.SourceCodeLine = 656;
        return ; 
        } 
    
    __context__.SourceCodeLine = 658;
    // Find returns the position of the text or 0, so any nonzero result means the layer is out of
    // capacity.
    OUTOFCAPACITY = (ushort) ( Functions.Find( "OUT_OF_CAPACITY", RESP.value ) ) ; 
    __context__.SourceCodeLine = 660;
    // Up goes to program when A is preview and to preview otherwise; down is the mirror image.
    // Either way, up lands on the preset that currently has letter B and down on letter A. While
    // PREVIEWPOSITION is still empty the comparison with A fails, so up goes to preview and down
    // to program.
    if ( Functions.TestForTrue  ( ( ISUP)  ) ) 
        { 
        __context__.SourceCodeLine = 662;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PREVIEWPOSITION == "A" ))  ) ) 
            { 
            __context__.SourceCodeLine = 663;
            PROGRAMLAYEROUTOFCAPABILITIES_FB [ (int)( INDEX) ]  .Value = (ushort) ( OUTOFCAPACITY ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 665;
            PREVIEWLAYEROUTOFCAPABILITIES_FB [ (int)( INDEX) ]  .Value = (ushort) ( OUTOFCAPACITY ) ; 
            } 
        
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 669;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PREVIEWPOSITION == "A" ))  ) ) 
            { 
            __context__.SourceCodeLine = 670;
            PREVIEWLAYEROUTOFCAPABILITIES_FB [ (int)( INDEX) ]  .Value = (ushort) ( OUTOFCAPACITY ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 672;
            PROGRAMLAYEROUTOFCAPABILITIES_FB [ (int)( INDEX) ]  .Value = (ushort) ( OUTOFCAPACITY ) ; 
            } 
        
        } 
    
    }
    
/// <summary>
/// Status up reply: passes 1 as ISUP.
/// </summary>
public void LAYEROUTOFCAPABILITIESUPCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 677;
    PROCESSLAYERCAPABILITIES (  __context__ , (ushort)( 1 ), RESP ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Status down reply: passes 0 as ISUP.
/// </summary>
public void LAYEROUTOFCAPABILITIESDOWNCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 681;
    PROCESSLAYERCAPABILITIES (  __context__ , (ushort)( 0 ), RESP ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// TAKE_FB goes low when the reply value contains off in any letter case, and high otherwise.
/// </summary>
public void TAKEFEEDBACKCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 685;
    TAKE_FB  .Value = (ushort) ( Functions.Not( Functions.FindNoCase( "Off" , RESP.value ) ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Starts the 1.5 s UPDATELAYERTIMER. Most setters cancel it just before calling this, so a run of
/// edits ends in a single xUpdate request 1.5 s after the last one.
/// </summary>
private void UPDATELAYER ( SplusExecutionContext __context__ )
    { 
    
    __context__.SourceCodeLine = 690;
    CreateWait ( "UPDATELAYERTIMER" , 150 , UPDATELAYERTIMER_Callback ) ;
    
    }
    
/// <summary>
/// When the wait expires, one replace request sets xUpdate to true on the screen group control
/// path. The request is sent exactly as built, without going through buildGetFunction.
/// </summary>
public void UPDATELAYERTIMER_CallbackFn( object stateInfo )
{
    
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode( __LocalWait__ );
        __LocalWait__.RemoveFromList();
        
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 693;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/control/@props/xUpdate\",\"value\":true}"  ) ; 
        __context__.SourceCodeLine = 694;
        SENDTODEVICE (  __context__ , BUILDER ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Sets the NATIVE layer source of the given preset: a nonzero VALUE n becomes NATIVE_n, and 0
/// becomes NONE. Example: VALUE 3 sends NATIVE_3. The xUpdate wait is started afterwards, as in the
/// other setters.
/// </summary>
private void SETNATIVEBACKGROUND ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 700;
    if ( Functions.TestForTrue  ( ( VALUE)  ) ) 
        { 
        __context__.SourceCodeLine = 701;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/NATIVE/source/@props/inputNum\",\"value\":\"NATIVE_" + Functions.ItoA (  (int) ( VALUE ) ) + "\"}"  ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 703;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/NATIVE/source/@props/inputNum\",\"value\":\"NONE\"}"  ) ; 
        } 
    
    __context__.SourceCodeLine = 704;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 705;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Converts a source code from the join into the device's inputNum text and sends it for one layer
/// of one preset. Ranges: 0 is NONE, 1 to 100 is LIVE_n, 101 to 200 is STILL_(n-100), 201 to 300 is
/// refused, 301 to 399 is SCREEN_(n-300), and 400 and above is COLOR. These mirror the offsets
/// SOURCECALLBACK adds, so 105 sends STILL_5 and reads back as 105.
/// </summary>
private void SETLAYERSOURCE ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    CrestronString TMPVALUE;
    // Twelve characters are enough for every text built below.
    TMPVALUE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    
    
    __context__.SourceCodeLine = 712;
    // Cancelling first pushes the pending xUpdate back instead of letting it fire between this
    // edit and the next.
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 713;
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE == 0 ))  ) ) 
        { 
        __context__.SourceCodeLine = 714;
        TMPVALUE  .UpdateValue ( "NONE"  ) ; 
        } 
    
    else 
        {
        __context__.SourceCodeLine = 715;
        // Tested before the lower ranges, so every value from 400 upward sends COLOR and its exact
        // number is lost.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE >= 400 ))  ) ) 
            { 
            __context__.SourceCodeLine = 716;
            TMPVALUE  .UpdateValue ( "COLOR"  ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 717;
            // Exactly 300 fails this test and falls into the refused 201 to 300 range below.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE > 300 ))  ) ) 
                { 
                __context__.SourceCodeLine = 719;
                // SCREEN sources are sent only when SCREENNAME contains the capital letter A
                // anywhere. Otherwise an error is shown and nothing is sent, not even the xUpdate
                // wait.
                if ( Functions.TestForTrue  ( ( Functions.Find( "A" , SCREENNAME ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 720;
                    TMPVALUE  .UpdateValue ( "SCREEN_" + Functions.ItoA (  (int) ( (ushort)( VALUE - 300 ) ) )  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 723;
                    ERR (  __context__ , "Forbidden action.", "Screens cannot display PROGRAMS or PREVIEWS") ; 
                    __context__.SourceCodeLine = 724;
                    return ; 
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 727;
                // Codes 201 to 300 are refused with the same message whatever the screen name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE > 200 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 729;
                    ERR (  __context__ , "Forbidden action.", "Screens cannot display PROGRAMS or PREVIEWS") ; 
                    __context__.SourceCodeLine = 730;
                    return ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 732;
                    // Example: 150 sends STILL_50. Exactly 100 fails this test and is sent as
                    // LIVE_100.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE > 100 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 733;
                        TMPVALUE  .UpdateValue ( "STILL_" + Functions.ItoA (  (int) ( (ushort)( VALUE - 100 ) ) )  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 735;
                        TMPVALUE  .UpdateValue ( "LIVE_" + Functions.ItoA (  (int) ( VALUE ) )  ) ; 
                        } 
                    
                    }
                
                }
            
            }
        
        }
    
    __context__.SourceCodeLine = 737;
    // The value is sent as quoted JSON text, unlike the bare numbers sent by the geometry setters.
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/source/@props/inputNum\",\"value\":\"" + TMPVALUE + "\"}"  ) ; 
    __context__.SourceCodeLine = 738;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 739;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Replaces sizeH of one layer in one preset, with VALUE sent as a bare number.
/// </summary>
private void SETLAYERWIDTH ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 744;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 745;
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/sizeH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
    __context__.SourceCodeLine = 746;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 747;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Replaces sizeV of one layer in one preset, with VALUE sent as a bare number.
/// </summary>
private void SETLAYERHEIGHT ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 752;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 753;
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/sizeV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
    __context__.SourceCodeLine = 754;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 755;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Replaces posV. VALUE is signed, so ItoA writes a negative position with its minus sign.
/// </summary>
private void SETLAYERTOP ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , short VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 760;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 761;
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/posV\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
    __context__.SourceCodeLine = 762;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 763;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Replaces posH. VALUE is signed, so a negative position keeps its minus sign.
/// </summary>
private void SETLAYERLEFT ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , short VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 768;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 769;
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/position/@props/posH\",\"value\":" + Functions.ItoA (  (int) ( VALUE ) ) + "}"  ) ; 
    __context__.SourceCodeLine = 770;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 771;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 772;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// VALUE goes inside square brackets as the style list. The enable handlers pass the quoted "EDGE",
/// giving ["EDGE"]; the disable handlers pass an empty string, giving [].
/// </summary>
private void SETBORDER ( SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , CrestronString VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 777;
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/border/edge/@props/style\",\"value\":[" + VALUE + "]}"  ) ; 
    __context__.SourceCodeLine = 778;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 779;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 780;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Asks the device to load bank slot VALUE into layer INDEX of this screen. The preset segment is
/// the literal PREVIEW or PROGRAM passed by the handlers, not the A or B letter the other setters
/// use.
/// </summary>
private void RECALLLAYERPRESET ( SplusExecutionContext __context__, CrestronString PREVIEWORPROGRAM , ushort INDEX , short VALUE )
    { 
    CrestronString BUILDER;
    BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 785;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 786;
    BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/layerBank/control/load/$slot/@items/" + Functions.ItoA (  (int) ( VALUE ) ) + "/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWORPROGRAM + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/@props/xRequest\",\"value\":true}"  ) ; 
    __context__.SourceCodeLine = 787;
    SENDTODEVICE (  __context__ , BUILDER ) ; 
    __context__.SourceCodeLine = 788;
    CancelWait ( "UPDATELAYERTIMER" ) ; 
    __context__.SourceCodeLine = 789;
    UPDATELAYER (  __context__  ) ; 
    
    }
    
/// <summary>
/// Handed to the register as retrieveInfoFn. It runs the same full refresh as the REFRESHINFOS
/// push, transition query included.
/// </summary>
public void REFRESHINFOSCALLBACK (  )
    { 
    
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 791;
    REFRESHINFOSFN (  __context__  , (ushort)( 1 )) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// A push of TAKE_CMD sends xTake true for this screen group. TAKE_FB later follows the take status
/// reply.
/// </summary>
object TAKE_CMD_OnPush_1 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 804;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/xTake\", \"value\":true}"  ) ; 
        __context__.SourceCodeLine = 805;
        SENDTODEVICE (  __context__ , BUILDER ) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// A push of CUT_CMD sends xCut true for this screen group. No feedback is set here.
/// </summary>
object CUT_CMD_OnPush_2 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 810;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/xCut\", \"value\":true}"  ) ; 
        __context__.SourceCodeLine = 811;
        SENDTODEVICE (  __context__ , BUILDER ) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// The single native-source input drives the preset named by PREVIEWPOSITION when the change
/// happens, so after a transition the same input addresses the other letter.
/// </summary>
object PRVNATIVESOURCE_CMD_OnChange_3 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 815;
        SETNATIVEBACKGROUND (  __context__ , PREVIEWPOSITION, (ushort)( PRVNATIVESOURCE_CMD[ 1 ] .UshortValue )) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart: it drives the preset named by PROGRAMPOSITION.
/// </summary>
object PRGNATIVESOURCE_CMD_OnChange_4 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 819;
        SETNATIVEBACKGROUND (  __context__ , PROGRAMPOSITION, (ushort)( PRGNATIVESOURCE_CMD[ 1 ] .UshortValue )) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Preview source change for one layer. An index above LAYERCOUNT_FB only produces a warning; with
/// four layers, a change on element 6 sends nothing.
/// </summary>
object PRVSOURCE_CMD_OnChange_5 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 824;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 825;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 826;
            SETLAYERSOURCE (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (ushort)( PRVSOURCE_CMD[ INDEX ] .UshortValue )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 828;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart of the source handler, using PROGRAMPOSITION and the same range check.
/// </summary>
object PRGSOURCE_CMD_OnChange_6 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 833;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 834;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 835;
            SETLAYERSOURCE (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (ushort)( PRGSOURCE_CMD[ INDEX ] .UshortValue )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 837;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Width change for one preview layer. The new posH is derived from the cached posH and width so
/// that posH minus half the width stays the same. sizeH is sent first, then posH.
/// </summary>
object PRVWIDTH_CMD_OnChange_7 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        ushort TMPVALUE = 0;
        
        
        __context__.SourceCodeLine = 843;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 844;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 846;
            // Example: cached posH 960 and width 400, new width 600: 960 - 200 + 300 = 1060, and
            // 1060 - 300 = 760 = 960 - 200. Integer division drops odd halves. A negative result
            // survives the ushort and short casts with its value unchanged.
            TMPVALUE = (ushort) ( (POSDIMLIST[ (int)( INDEX ) ] .PRVLEFT - POSDIMLIST[ (int)( INDEX ) ] .PRVWIDTH / 2 + PRVWIDTH_CMD[ INDEX ] .UshortValue / 2) ) ; 
            __context__.SourceCodeLine = 847;
            SETLAYERWIDTH (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (ushort)( PRVWIDTH_CMD[ INDEX ] .UshortValue )) ; 
            __context__.SourceCodeLine = 848;
            SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( TMPVALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 851;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart, using the PRG cache fields and PROGRAMPOSITION.
/// </summary>
object PRGWIDTH_CMD_OnChange_8 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        ushort TMPVALUE = 0;
        
        
        __context__.SourceCodeLine = 857;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 858;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 860;
            TMPVALUE = (ushort) ( (POSDIMLIST[ (int)( INDEX ) ] .PRGLEFT - POSDIMLIST[ (int)( INDEX ) ] .PRGWIDTH / 2 + PRGWIDTH_CMD[ INDEX ] .UshortValue / 2) ) ; 
            __context__.SourceCodeLine = 861;
            SETLAYERWIDTH (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (ushort)( PRGWIDTH_CMD[ INDEX ] .UshortValue )) ; 
            __context__.SourceCodeLine = 862;
            SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( TMPVALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 865;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Height change: the same rule on the vertical axis. It keeps posV minus half the height constant
/// and sends sizeV, then posV.
/// </summary>
object PRVHEIGHT_CMD_OnChange_9 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        ushort TMPVALUE = 0;
        
        
        __context__.SourceCodeLine = 871;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 872;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 874;
            // Example: cached posV 540 and height 300, new height 500: 540 - 150 + 250 = 640, and
            // 640 - 250 = 390 = 540 - 150.
            TMPVALUE = (ushort) ( (POSDIMLIST[ (int)( INDEX ) ] .PRVTOP - POSDIMLIST[ (int)( INDEX ) ] .PRVHEIGHT / 2 + PRVHEIGHT_CMD[ INDEX ] .UshortValue / 2) ) ; 
            __context__.SourceCodeLine = 875;
            SETLAYERHEIGHT (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (ushort)( PRVHEIGHT_CMD[ INDEX ] .UshortValue )) ; 
            __context__.SourceCodeLine = 876;
            SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( TMPVALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 879;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart of the height handler. It pauses 0.05 s before reading the index.
/// </summary>
object PRGHEIGHT_CMD_OnChange_10 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        ushort TMPVALUE = 0;
        
        
        __context__.SourceCodeLine = 885;
        // Pauses 0.05 s before the index is read and range-checked.
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 886;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 887;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 889;
            TMPVALUE = (ushort) ( (POSDIMLIST[ (int)( INDEX ) ] .PRGTOP - POSDIMLIST[ (int)( INDEX ) ] .PRGHEIGHT / 2 + PRGHEIGHT_CMD[ INDEX ] .UshortValue / 2) ) ; 
            __context__.SourceCodeLine = 890;
            SETLAYERHEIGHT (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (ushort)( PRGHEIGHT_CMD[ INDEX ] .UshortValue )) ; 
            SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( TMPVALUE )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 893;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Top command: the join carries a top edge, converted to posV by adding half the current height
/// feedback. Example: top 100 with height feedback 400 sends posV 300. It reads the feedback
/// output, not the cache, so it uses whatever height was last published.
/// </summary>
object PRVTOP_CMD_OnChange_11 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 898;
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 899;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 900;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 901;
            SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( (PRVTOP_CMD[ INDEX ] .ShortValue + PRVHEIGHT_FB[ INDEX ] .Value / 2) )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 903;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart, adding half of PRGHEIGHT_FB.
/// </summary>
object PRGTOP_CMD_OnChange_12 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 908;
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 909;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 910;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 911;
            SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( (PRGTOP_CMD[ INDEX ] .ShortValue + PRGHEIGHT_FB[ INDEX ] .Value / 2) )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 913;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Left command: the left edge becomes posH by adding half the width feedback. Example: left 0 with
/// width 1920 sends posH 960.
/// </summary>
object PRVLEFT_CMD_OnChange_13 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 918;
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 919;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 920;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 921;
            SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( (PRVLEFT_CMD[ INDEX ] .ShortValue + PRVWIDTH_FB[ INDEX ] .Value / 2) )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 923;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart, adding half of PRGWIDTH_FB.
/// </summary>
object PRGLEFT_CMD_OnChange_14 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 928;
        // Here the index is read before the 0.05 s pause; the other position handlers read it
        // after.
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 929;
        Functions.Delay (  (int) ( 5 ) ) ; 
        __context__.SourceCodeLine = 930;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB  .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 931;
            SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), (short)( (PRGLEFT_CMD[ INDEX ] .ShortValue + PRGWIDTH_FB[ INDEX ] .Value / 2) )) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 933;
            DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Turns on the EDGE style for the pushed element's layer in the preview preset. Border commands
/// are not range-checked against LAYERCOUNT_FB.
/// </summary>
object ENABLEPREVBORDER_CMD_OnPush_15 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString COLORSTYLE;
        COLORSTYLE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 938;
        COLORSTYLE  .UpdateValue ( "\"EDGE\""  ) ; 
        __context__.SourceCodeLine = 939;
        SETBORDER (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), COLORSTYLE) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Sends an empty style list, which clears the border of that preview layer.
/// </summary>
object DISABLEPREVBORDER_CMD_OnPush_16 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 943;
        SETBORDER (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "") ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart: sets ["EDGE"] on the layer in PROGRAMPOSITION.
/// </summary>
object ENABLEPROGBORDER_CMD_OnPush_17 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString COLORSTYLE;
        COLORSTYLE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 948;
        COLORSTYLE  .UpdateValue ( "\"EDGE\""  ) ; 
        __context__.SourceCodeLine = 949;
        SETBORDER (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), COLORSTYLE) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Program counterpart: sends an empty style list for the layer in PROGRAMPOSITION.
/// </summary>
object DISABLEPROGBORDER_CMD_OnPush_18 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 953;
        SETBORDER (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "") ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Border colour for one layer, parsed from r,g,b text with splitData; exactly three parts are
/// required. Example: 255,0,0 sends red 255, green 0, blue 0. The path uses PROGRAMPOSITION, so the
/// colour is written to the program preset's layer.
/// </summary>
object BORDERCOLOR_CMD_OnChange_19 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        libEvnenix.ResponseStruct RESPONSE;
        RESPONSE = new libEvnenix.ResponseStruct ();
        
        
        __context__.SourceCodeLine = 960;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 961;
        // splitData fills RESPONSE.count and RESPONSE.dataElts from the comma-separated text.
        libEvnenix.StringHelper.splitData( (string)( BORDERCOLOR_CMD[ INDEX ] .ToString() ), ",", ref RESPONSE) ; 
        __context__.SourceCodeLine = 962;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESPONSE .count == 3 ))  ) ) 
            { 
            __context__.SourceCodeLine = 964;
            // Each part passes through Atoi and back through ItoA, so text around the digits is
            // dropped before the JSON is built.
            BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + Functions.ItoA (  (int) ( INDEX ) ) + "/border/edge/color/@props\",\"value\":{\"red\":" + Functions.ItoA ( (int) ( Functions.Atoi( RESPONSE . dataElts [ 0 ] ) ) ) + ", \"green\":" + Functions.ItoA ( (int) ( Functions.Atoi( RESPONSE . dataElts [ 1 ] ) ) ) + " , \"blue\":" + Functions.ItoA ( (int) ( Functions.Atoi( RESPONSE . dataElts [ 2 ] ) ) ) + "}}"  ) ; 
            __context__.SourceCodeLine = 966;
            SENDTODEVICE (  __context__ , BUILDER ) ; 
            __context__.SourceCodeLine = 967;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 968;
            UPDATELAYER (  __context__  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 971;
            // Any other number of parts, such as 255,0, only warns and sends nothing.
            WARN (  __context__ , "Bad layer color format to apply: ", BORDERCOLOR_CMD[ INDEX ] ) ; 
            } 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Recall for a preview layer: the analog value, taken as a signed short, is the bank slot.
/// </summary>
object RECALLPRESETPREVIEWLAYER_CMD_OnChange_20 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 976;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 977;
        RECALLLAYERPRESET (  __context__ , "PREVIEW", (ushort)( INDEX ), (short)( RECALLPRESETPREVIEWLAYER_CMD[ INDEX ] .ShortValue )) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Recall for a program layer, with the literal PROGRAM as the preset segment.
/// </summary>
object RECALLPRESETPROGRAMLAYER_CMD_OnChange_21 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        
        
        __context__.SourceCodeLine = 982;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 983;
        RECALLLAYERPRESET (  __context__ , "PROGRAM", (ushort)( INDEX ), (short)( RECALLPRESETPROGRAMLAYER_CMD[ INDEX ] .ShortValue )) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Enables copy mode. COPYSCREENMODEENABLED_FB follows the copyMode reply through
/// COPYSCREENMODECALLBACK.
/// </summary>
object ENABLECOPYSCREENMODE_CMD_OnPush_22 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 988;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode\",\"value\":true}"  ) ; 
        __context__.SourceCodeLine = 989;
        SENDTODEVICE (  __context__ , BUILDER ) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Disables copy mode by sending false on the same path.
/// </summary>
object DISABLECOPYSCREENMODE_CMD_OnPush_23 ( Object __EventInfo__ )
    { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        CrestronString BUILDER;
        BUILDER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 994;
        BUILDER  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode\",\"value\":false}"  ) ; 
        __context__.SourceCodeLine = 995;
        SENDTODEVICE (  __context__ , BUILDER ) ; 
        
        
        }
        
        catch(System.Exception __Splus_Exception__)
        {
            ObjectCatchHandler( __Splus_Exception__) ; 
        } 
        finally 
        { 
            ObjectFinallyHandler( __SignalEventArg__ ) ; 
        } 
        return this;
        
    }
    
/// <summary>
/// Builds and registers this module's reply routing. After WaitForInitializationComplete it adds
/// path templates to one CallbackRegister, each followed by the callback for replies on that path.
/// It then sets REFRESHINFOSCALLBACK as retrieveInfoFn and hands the finished register to
/// libEvnenix addFunctionRegister.
/// </summary>
public override object FunctionMain (  object __obj__ )
    {
        CrestronString TMPURI;
        TMPURI  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        libEvnenix.parser.CallbackRegister NEWREGISTER = new libEvnenix.parser.CallbackRegister ();
        
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 1006;
            // The register name is EvnenixScreen followed by the screen name.
            NEWREGISTER.name = (("EvnenixScreen " + SCREENNAME).ToString());
            __context__.SourceCodeLine = 1007;
            // Waits until module initialization has completed before any template is added.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 1011;
            // Templates are quoted path strings. Each pair puts the template first and its
            // callback second, and new entries should follow the same order.
            TMPURI  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/isUsed\""  ) ; 
            __context__.SourceCodeLine = 1012;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1013;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.SCREENAVAILABLECALLBACK);
            __context__.SourceCodeLine = 1015;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status/size/@props/sizeH\""  ) ; 
            __context__.SourceCodeLine = 1016;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1017;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.SCREENWIDTHCALLBACK);
            __context__.SourceCodeLine = 1019;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status/size/@props/sizeV\""  ) ; 
            __context__.SourceCodeLine = 1020;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1021;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.SCREENHEIGHTCALLBACK);
            __context__.SourceCodeLine = 1023;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status/@props/layerCount\""  ) ; 
            __context__.SourceCodeLine = 1024;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1025;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.LAYERCOUNTCALLBACK);
            __context__.SourceCodeLine = 1027;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control/@props/group\""  ) ; 
            __context__.SourceCodeLine = 1028;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1029;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.GROUPCALLBACK);
            __context__.SourceCodeLine = 1031;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control/@props/label\""  ) ; 
            __context__.SourceCodeLine = 1032;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1033;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.LABELCALLBACK);
            __context__.SourceCodeLine = 1036;
            // In this template the placeholder stands where the screen name would go, so
            // transition replies from other screen groups also arrive here and TBARSTATECALLBACK
            // filters them.
            TMPURI  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
            __context__.SourceCodeLine = 1037;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1038;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.TBARSTATECALLBACK);
            __context__.SourceCodeLine = 1040;
            // Each _?_VAL_!_ stands for a path segment. The callbacks read their texts from
            // dataElts in order: SOURCECALLBACK takes element 0 as the preset letter and element 1
            // as the layer.
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/source\""  ) ; 
            __context__.SourceCodeLine = 1041;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1042;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.SOURCECALLBACK);
            __context__.SourceCodeLine = 1044;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/position\""  ) ; 
            __context__.SourceCodeLine = 1045;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1046;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.POSITIONCALLBACK);
            __context__.SourceCodeLine = 1048;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/border/edge/@props/style\""  ) ; 
            __context__.SourceCodeLine = 1049;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1050;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.BORDERENABLECALLBACK);
            __context__.SourceCodeLine = 1052;
            // A single placeholder here, so LAYERCAPABILITIESCALLBACK and the capability callbacks
            // read the layer number from element 0.
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/capability\""  ) ; 
            __context__.SourceCodeLine = 1053;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1054;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.LAYERCAPABILITIESCALLBACK);
            __context__.SourceCodeLine = 1056;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/up\""  ) ; 
            __context__.SourceCodeLine = 1057;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1058;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.LAYEROUTOFCAPABILITIESUPCALLBACK);
            __context__.SourceCodeLine = 1060;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/down\""  ) ; 
            __context__.SourceCodeLine = 1061;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1062;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.LAYEROUTOFCAPABILITIESDOWNCALLBACK);
            __context__.SourceCodeLine = 1064;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/control/@props/copyMode\""  ) ; 
            __context__.SourceCodeLine = 1065;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1066;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.COPYSCREENMODECALLBACK);
            __context__.SourceCodeLine = 1068;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screenGroup/@items/" + SCREENNAME + "/status/@props/take\""  ) ; 
            __context__.SourceCodeLine = 1069;
            NEWREGISTER.addParserTemplate( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1070;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.TAKEFEEDBACKCALLBACK);
            __context__.SourceCodeLine = 1074;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/status\""  ) ; 
            __context__.SourceCodeLine = 1075;
            // The next three templates use addParserTemplateNoRegister. Their paths are the
            // whole-object GETs sent by REFRESHINFOSFN and RETRIEVELAYERINFOS.
            NEWREGISTER.addParserTemplateNoRegister( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1076;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.SCREENSTATUSCALLBACK);
            __context__.SourceCodeLine = 1078;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/control\""  ) ; 
            __context__.SourceCodeLine = 1079;
            NEWREGISTER.addParserTemplateNoRegister( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1080;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.SCREENCONTROLSTATECALLBACK);
            __context__.SourceCodeLine = 1082;
            TMPURI  .UpdateValue ( "\"DeviceObject/$screen/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/border/edge/@props\""  ) ; 
            __context__.SourceCodeLine = 1083;
            NEWREGISTER.addParserTemplateNoRegister( (string)( TMPURI .ToString() )) ; 
            __context__.SourceCodeLine = 1084;
            NEWREGISTER . parserFn = new libEvnenix.parser.CallbackRegister.CallbackFunction(this.BORDERCALLBACK);
            __context__.SourceCodeLine = 1087;
            NEWREGISTER . retrieveInfoFn = new libEvnenix.parser.CallbackRegister.RetrieveInfosFunction(this.REFRESHINFOSCALLBACK);
            __context__.SourceCodeLine = 1088;
            // Registration comes last, after every template and callback has been set.
            libEvnenix.EvnenixInterface.addFunctionRegister( NEWREGISTER ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }
    
/// <summary>
/// Creates every join object with its slot number, the preset strings and the position cache, then
/// binds the handlers. Each array has a single handler for all its elements; the element that fired
/// is recovered from the event at run time.
/// </summary>
public override  void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    PREVIEWPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    PROGRAMPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    // 49 entries, so layer numbers 1 to 48 index the cache directly.
    POSDIMLIST  = new STPOSDIM[ 49 ];
    for( uint i = 0; i < 49; i++ )
    {
        POSDIMLIST [i] = new STPOSDIM( this, true );
        POSDIMLIST [i].PopulateCustomAttributeList( false );
        
    }
    
    REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
    
    TAKE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_CMD__DigitalInput__, this );
    m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
    
    CUT_CMD = new Crestron.Logos.SplusObjects.DigitalInput( CUT_CMD__DigitalInput__, this );
    m_DigitalInputList.Add( CUT_CMD__DigitalInput__, CUT_CMD );
    
    // Each element gets its own slot, base plus i, and the array's base. The element is stored at
    // i+1 because InOutArray is indexed from 1.
    ENABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        ENABLEPREVBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD[i+1] );
    }
    
    DISABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        DISABLEPREVBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD[i+1] );
    }
    
    ENABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        ENABLEPROGBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD[i+1] );
    }
    
    DISABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        DISABLEPROGBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD[i+1] );
    }
    
    ENABLECOPYSCREENMODE_CMD = new InOutArray<DigitalInput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ENABLECOPYSCREENMODE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLECOPYSCREENMODE_CMD__DigitalInput__ + i, ENABLECOPYSCREENMODE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLECOPYSCREENMODE_CMD__DigitalInput__ + i, ENABLECOPYSCREENMODE_CMD[i+1] );
    }
    
    DISABLECOPYSCREENMODE_CMD = new InOutArray<DigitalInput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        DISABLECOPYSCREENMODE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLECOPYSCREENMODE_CMD__DigitalInput__ + i, DISABLECOPYSCREENMODE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLECOPYSCREENMODE_CMD__DigitalInput__ + i, DISABLECOPYSCREENMODE_CMD[i+1] );
    }
    
    BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
    m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
    
    TAKE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TAKE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( TAKE_FB__DigitalOutput__, TAKE_FB );
    
    IS_AVAILABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( IS_AVAILABLE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_AVAILABLE_FB__DigitalOutput__, IS_AVAILABLE_FB );
    
    PREVBORDERENABLED_FB = new InOutArray<DigitalOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PREVBORDERENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PREVBORDERENABLED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( PREVBORDERENABLED_FB__DigitalOutput__ + i, PREVBORDERENABLED_FB[i+1] );
    }
    
    PROGBORDERENABLED_FB = new InOutArray<DigitalOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PROGBORDERENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PROGBORDERENABLED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( PROGBORDERENABLED_FB__DigitalOutput__ + i, PROGBORDERENABLED_FB[i+1] );
    }
    
    PREVIEWLAYEROUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PREVIEWLAYEROUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, PREVIEWLAYEROUTOFCAPABILITIES_FB[i+1] );
    }
    
    PROGRAMLAYEROUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PROGRAMLAYEROUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, PROGRAMLAYEROUTOFCAPABILITIES_FB[i+1] );
    }
    
    COPYSCREENMODEENABLED_FB = new InOutArray<DigitalOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        COPYSCREENMODEENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( COPYSCREENMODEENABLED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( COPYSCREENMODEENABLED_FB__DigitalOutput__ + i, COPYSCREENMODEENABLED_FB[i+1] );
    }
    
    SCREENWIDTH_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENWIDTH_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SCREENWIDTH_FB__AnalogSerialOutput__, SCREENWIDTH_FB );
    
    SCREENHEIGHT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENHEIGHT_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SCREENHEIGHT_FB__AnalogSerialOutput__, SCREENHEIGHT_FB );
    
    LAYERCOUNT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LAYERCOUNT_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( LAYERCOUNT_FB__AnalogSerialOutput__, LAYERCOUNT_FB );
    
    PRVNATIVESOURCE_FB = new InOutArray<AnalogOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        PRVNATIVESOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVNATIVESOURCE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRVNATIVESOURCE_FB__AnalogSerialOutput__ + i, PRVNATIVESOURCE_FB[i+1] );
    }
    
    PRVSOURCE_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVSOURCE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRVSOURCE_FB__AnalogSerialOutput__ + i, PRVSOURCE_FB[i+1] );
    }
    
    PRVWIDTH_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVWIDTH_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRVWIDTH_FB__AnalogSerialOutput__ + i, PRVWIDTH_FB[i+1] );
    }
    
    PRVHEIGHT_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVHEIGHT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRVHEIGHT_FB__AnalogSerialOutput__ + i, PRVHEIGHT_FB[i+1] );
    }
    
    PRVTOP_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVTOP_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRVTOP_FB__AnalogSerialOutput__ + i, PRVTOP_FB[i+1] );
    }
    
    PRVLEFT_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVLEFT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRVLEFT_FB__AnalogSerialOutput__ + i, PRVLEFT_FB[i+1] );
    }
    
    PRGNATIVESOURCE_FB = new InOutArray<AnalogOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        PRGNATIVESOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGNATIVESOURCE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRGNATIVESOURCE_FB__AnalogSerialOutput__ + i, PRGNATIVESOURCE_FB[i+1] );
    }
    
    PRGSOURCE_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGSOURCE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRGSOURCE_FB__AnalogSerialOutput__ + i, PRGSOURCE_FB[i+1] );
    }
    
    PRGWIDTH_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGWIDTH_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRGWIDTH_FB__AnalogSerialOutput__ + i, PRGWIDTH_FB[i+1] );
    }
    
    PRGHEIGHT_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGHEIGHT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRGHEIGHT_FB__AnalogSerialOutput__ + i, PRGHEIGHT_FB[i+1] );
    }
    
    PRGTOP_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGTOP_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRGTOP_FB__AnalogSerialOutput__ + i, PRGTOP_FB[i+1] );
    }
    
    PRGLEFT_FB = new InOutArray<AnalogOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGLEFT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( PRGLEFT_FB__AnalogSerialOutput__ + i, PRGLEFT_FB[i+1] );
    }
    
    PRVNATIVESOURCE_CMD = new InOutArray<AnalogInput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        PRVNATIVESOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRVNATIVESOURCE_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRVNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRVNATIVESOURCE_CMD[i+1] );
    }
    
    PRVSOURCE_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD[i+1] );
    }
    
    PRVWIDTH_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD[i+1] );
    }
    
    PRVHEIGHT_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD[i+1] );
    }
    
    PRVTOP_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD[i+1] );
    }
    
    PRVLEFT_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRVLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD[i+1] );
    }
    
    PRGNATIVESOURCE_CMD = new InOutArray<AnalogInput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        PRGNATIVESOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRGNATIVESOURCE_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRGNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRGNATIVESOURCE_CMD[i+1] );
    }
    
    PRGSOURCE_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD[i+1] );
    }
    
    PRGWIDTH_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD[i+1] );
    }
    
    PRGHEIGHT_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD[i+1] );
    }
    
    PRGTOP_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD[i+1] );
    }
    
    PRGLEFT_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        PRGLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD[i+1] );
    }
    
    RECALLPRESETPREVIEWLAYER_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        RECALLPRESETPREVIEWLAYER_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPREVIEWLAYER_CMD[i+1] );
    }
    
    RECALLPRESETPROGRAMLAYER_CMD = new InOutArray<AnalogInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        RECALLPRESETPROGRAMLAYER_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPROGRAMLAYER_CMD[i+1] );
    }
    
    BORDERCOLOR_CMD = new InOutArray<StringInput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        // Each border colour input accepts up to 32 characters.
        BORDERCOLOR_CMD[i+1] = new Crestron.Logos.SplusObjects.StringInput( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD[i+1] );
    }
    
    SCREENGROUP_TXT = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        SCREENGROUP_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SCREENGROUP_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SCREENGROUP_TXT__AnalogSerialOutput__ + i, SCREENGROUP_TXT[i+1] );
    }
    
    SCREENLABEL_TXT = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        SCREENLABEL_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SCREENLABEL_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SCREENLABEL_TXT__AnalogSerialOutput__ + i, SCREENLABEL_TXT[i+1] );
    }
    
    LAYERCAPABILITIES_FB = new InOutArray<StringOutput>( 48, this );
    for( uint i = 0; i < 48; i++ )
    {
        LAYERCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYERCAPABILITIES_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( LAYERCAPABILITIES_FB__AnalogSerialOutput__ + i, LAYERCAPABILITIES_FB[i+1] );
    }
    
    ERROR_TXT = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
    }
    
    // SCREENNAME is registered as a parameter, not a signal; its value is read when FunctionMain
    // builds the register name and templates.
    SCREENNAME = new Crestron.Logos.SplusObjects.StringParameter( SCREENNAME__Parameter__, this );
    m_ParameterList.Add( SCREENNAME__Parameter__, SCREENNAME );
    
    
    // The wait delegates are bound here, before any CreateWait can run.
    LAYER_COUNT_TIMER_Callback = new WaitFunction( LAYER_COUNT_TIMER_CallbackFn );
    __SPLS_TMPVAR__WAITLABEL_4___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_4___CallbackFn );
    CHECK_LAYER_POS_TIMER_Callback = new WaitFunction( CHECK_LAYER_POS_TIMER_CallbackFn );
    UPDATELAYERTIMER_Callback = new WaitFunction( UPDATELAYERTIMER_CallbackFn );
    
    // Push and change handlers are attached only after all signals exist.
    REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
    TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_CMD_OnPush_1, false ) );
    CUT_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( CUT_CMD_OnPush_2, false ) );
    for( uint i = 0; i < 1; i++ )
        PRVNATIVESOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVNATIVESOURCE_CMD_OnChange_3, false ) );
        
    for( uint i = 0; i < 1; i++ )
        PRGNATIVESOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGNATIVESOURCE_CMD_OnChange_4, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRVSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVSOURCE_CMD_OnChange_5, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRGSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGSOURCE_CMD_OnChange_6, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRVWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVWIDTH_CMD_OnChange_7, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRGWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGWIDTH_CMD_OnChange_8, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRVHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVHEIGHT_CMD_OnChange_9, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRGHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGHEIGHT_CMD_OnChange_10, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRVTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVTOP_CMD_OnChange_11, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRGTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGTOP_CMD_OnChange_12, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRVLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVLEFT_CMD_OnChange_13, false ) );
        
    for( uint i = 0; i < 48; i++ )
        PRGLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGLEFT_CMD_OnChange_14, false ) );
        
    for( uint i = 0; i < 48; i++ )
        ENABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPREVBORDER_CMD_OnPush_15, false ) );
        
    for( uint i = 0; i < 48; i++ )
        DISABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPREVBORDER_CMD_OnPush_16, false ) );
        
    for( uint i = 0; i < 48; i++ )
        ENABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPROGBORDER_CMD_OnPush_17, false ) );
        
    for( uint i = 0; i < 48; i++ )
        DISABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPROGBORDER_CMD_OnPush_18, false ) );
        
    // Border colour uses OnSerialChange, so any new text on an element triggers a parse.
    for( uint i = 0; i < 48; i++ )
        BORDERCOLOR_CMD[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( BORDERCOLOR_CMD_OnChange_19, false ) );
        
    for( uint i = 0; i < 48; i++ )
        RECALLPRESETPREVIEWLAYER_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RECALLPRESETPREVIEWLAYER_CMD_OnChange_20, false ) );
        
    for( uint i = 0; i < 48; i++ )
        RECALLPRESETPROGRAMLAYER_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RECALLPRESETPROGRAMLAYER_CMD_OnChange_21, false ) );
        
    for( uint i = 0; i < 1; i++ )
        ENABLECOPYSCREENMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLECOPYSCREENMODE_CMD_OnPush_22, false ) );
        
    for( uint i = 0; i < 1; i++ )
        DISABLECOPYSCREENMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLECOPYSCREENMODE_CMD_OnPush_23, false ) );
        
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // Hands the empty structure to the base class as its NVRAM.
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// The constructor only passes its arguments to SplusObject; setup happens in LogosSplusInitialize
/// and FunctionMain.
/// </summary>
public UserModuleClass_LIVEPREMIER_SCREEN_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base(InstanceName, ReferenceID, nEncodingType) {}


/// <summary>
/// Returns 1 for null and 0 otherwise, the integer form TestForTrue works with;
/// SCREENSTATUSCALLBACK and SCREENCONTROLSTATECALLBACK use it after deserializing.
/// </summary>
public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }


}

}
