/*
 * Runs one networked device through the libEvnenix interface from a control-system module. Digital
 * inputs, serial inputs and parameters drive connect, shutdown, reboot and Wake-on-LAN, and the
 * library's callbacks set outputs for connection, readiness, license, init progress, versions and
 * messages. FunctionMain copies the IP, license and MAC parameters into working strings and
 * installs the callbacks, then raising ENABLEMODULE starts RECONNECT, which retries until the
 * connection succeeds or the module is disabled. Once connected, CONNECTIONSTATE starts a license
 * poll, REGISTRATIONDONE polls the device's ready property, and EVNENIXREADYCALLBACK, on a true
 * reply, can write Wake-on-LAN settings and then calls initModules. The flags RECONNECTING,
 * TESTINGLICENSE and LICENSEOK are shared between these threads.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_MAIN_VC_V2_0
{
    /// <summary>
    /// Module class whose signals are built in LogosSplusInitialize and wired to the library once
    /// in FunctionMain. After that, its remaining handlers run as input events, as named wait
    /// timers or as callbacks invoked by libEvnenix, and they coordinate only through the flag
    /// fields and the working strings.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_MAIN_VC_V2_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Digital input indices 0 to 3. Each value is the key under which LogosSplusInitialize
        /// stores the matching signal in m_DigitalInputList, so no two may repeat within this kind.
        /// </summary>
        const uint ENABLEMODULE__DigitalInput__ = 0;
        const uint SHUTDOWN__DigitalInput__ = 1;
        const uint REBOOT__DigitalInput__ = 2;
        const uint WAKEONLAN__DigitalInput__ = 3;
        /// <summary>
        /// Serial input indices, used as keys in m_StringInputList by LogosSplusInitialize.
        /// </summary>
        const uint EXTERNIPADDRESS__AnalogSerialInput__ = 0;
        const uint EXTERNLICENSE__AnalogSerialInput__ = 1;
        const uint EXTERNMACADDRESS__AnalogSerialInput__ = 2;
        /// <summary>
        /// Digital output indices, used as keys in m_DigitalOutputList.
        /// </summary>
        const uint CONNECTED__DigitalOutput__ = 0;
        const uint DEVICEREADY__DigitalOutput__ = 1;
        const uint INITIALIZING_FB__DigitalOutput__ = 2;
        /// <summary>
        /// INITPROGRESS_FB takes index 0 in m_AnalogOutputList, while the string outputs that
        /// follow take 1 to 6 in m_StringOutputList, so analog and string outputs share one
        /// numbering with no overlap.
        /// </summary>
        const uint INITPROGRESS_FB__AnalogSerialOutput__ = 0;
        const uint BIOSVERSION__AnalogSerialOutput__ = 1;
        const uint UPDATERVERSION__AnalogSerialOutput__ = 2;
        const uint WEBAPPVERSION__AnalogSerialOutput__ = 3;
        const uint DEVICEMACADDRESS__AnalogSerialOutput__ = 4;
        const uint DEVICESERIALNB__AnalogSerialOutput__ = 5;
        const uint MESSAGE__AnalogSerialOutput__ = 6;
        /// <summary>
        /// Parameter indices 10 to 13, used as keys in m_ParameterList. FORCEWAKEONLANCONF is
        /// numeric and the other three are strings.
        /// </summary>
        const uint LICENSE__Parameter__ = 10;
        const uint IPADDRESS__Parameter__ = 11;
        const uint MACADDRESS__Parameter__ = 12;
        const uint FORCEWAKEONLANCONF__Parameter__ = 13;
        
        Crestron.Logos.SplusObjects.DigitalInput ENABLEMODULE;
        Crestron.Logos.SplusObjects.DigitalInput SHUTDOWN;
        Crestron.Logos.SplusObjects.DigitalInput REBOOT;
        Crestron.Logos.SplusObjects.DigitalInput WAKEONLAN;
        Crestron.Logos.SplusObjects.StringInput EXTERNIPADDRESS;
        Crestron.Logos.SplusObjects.StringInput EXTERNLICENSE;
        Crestron.Logos.SplusObjects.StringInput EXTERNMACADDRESS;
        Crestron.Logos.SplusObjects.DigitalOutput CONNECTED;
        Crestron.Logos.SplusObjects.DigitalOutput DEVICEREADY;
        Crestron.Logos.SplusObjects.DigitalOutput INITIALIZING_FB;
        Crestron.Logos.SplusObjects.AnalogOutput INITPROGRESS_FB;
        Crestron.Logos.SplusObjects.StringOutput BIOSVERSION;
        Crestron.Logos.SplusObjects.StringOutput UPDATERVERSION;
        Crestron.Logos.SplusObjects.StringOutput WEBAPPVERSION;
        Crestron.Logos.SplusObjects.StringOutput DEVICEMACADDRESS;
        Crestron.Logos.SplusObjects.StringOutput DEVICESERIALNB;
        Crestron.Logos.SplusObjects.StringOutput MESSAGE;
        StringParameter LICENSE;
        StringParameter IPADDRESS;
        StringParameter MACADDRESS;
        UShortParameter FORCEWAKEONLANCONF;
        /// <summary>
        /// Set to 1 while RECONNECT's connect loop runs. Any RECONNECT call made in that time
        /// returns at once, so at most one retry loop runs against the device.
        /// </summary>
        ushort RECONNECTING = 0;
        /// <summary>
        /// License result from NEWLICENSESTATE. It is cleared in FunctionMain and on every
        /// disconnect, and while it stays 0 the license poll keeps calling checkUserLicense.
        /// </summary>
        ushort LICENSEOK = 0;
        /// <summary>
        /// Set to 1 while the license poll loop is running, so a second TESTLICENSECONTINUOULSY
        /// trigger does not start a parallel loop. RECONNECT resets it to 0 before it connects.
        /// </summary>
        ushort TESTINGLICENSE = 0;
        /// <summary>
        /// Working copies with a 32-character capacity. FunctionMain seeds them from the
        /// parameters, and the EXTERN* serial inputs can replace them later. These, not the
        /// parameters, are what connect, checkUserLicense and Wake-on-LAN read.
        /// </summary>
        CrestronString THEIPADDRESS;
        CrestronString THELICENSE;
        CrestronString THEMACADDRESS;
        /// <summary>
        /// Wait delegates bound in LogosSplusInitialize. Each CreateWait call pairs one of these
        /// with a label name, and CancelWait uses that same name to stop it.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_2___Callback;
        private WaitFunction CLEAR_MSG_TIMER_Callback;
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_3___Callback;
        /// <summary>
        /// Holder for non-volatile storage. The struct declares no members, so nothing is persisted
        /// between restarts.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            
            public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ){}
        }
        
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of a bool. Callers can then
        /// test the result as a number.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close() { base.Close(); }
            public new int Reset() { if( base.Reset() ) return 1; return 0; }
            public new int Set() { if( base.Set() ) return 1; return 0; }
            public new int Wait( int timeOutInMs ) { if( base.Wait( timeOutInMs ) ) return 1; return 0; }
        }
        
        /// <summary>
        /// Wraps CMutex the same way: WaitForMutex returns 1 on success and 0 otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { if( base.WaitForMutex() ) return 1; return 0; }
        }
        
        /// <summary>
        /// Joins TODISPLAY and COMP with one space on MESSAGE. An empty COMP leaves a trailing
        /// space, as in "Registration done ... Refresh infos ". No clear timer is started, so the
        /// text stays until the next message replaces it.
        /// </summary>
        private void PRINTMSG (  SplusExecutionContext __context__, CrestronString TODISPLAY , CrestronString COMP ) 
            { 
            __context__.SourceCodeLine = 130;
            MESSAGE  .UpdateValue ( TODISPLAY + " " + COMP  ) ; 
            
            }
            
        /// <summary>
        /// Formats "EvnenixMain: MSG1 MSG2" into a 256-character buffer and writes it to the trace
        /// output only, so the device and panel never see it.
        /// </summary>
        private void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            __context__.SourceCodeLine = 135;
            MakeString ( TMP , "{0}: {1} {2}", "EvnenixMain" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 136;
            Trace( "{0}\r\n", TMP ) ; 
            
            }
            
        /// <summary>
        /// Same format as LOG with a "-WARN" suffix on the prefix. The text also goes to the
        /// library's displayMessage as well as trace. RECONNECT uses it to report each failed
        /// connect with the address appended.
        /// </summary>
        private void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            __context__.SourceCodeLine = 141;
            MakeString ( TMP , "{0}-WARN: {1} {2}", "EvnenixMain" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 142;
            libEvnenix . EvnenixInterface . displayMessage ( TMP .ToString()) ; 
            __context__.SourceCodeLine = 143;
            Trace( "{0}\r\n", TMP ) ; 
            
            }
            
        /// <summary>
        /// Same as WARN but with an "-ERROR" suffix, sent to displayMessage and trace.
        /// </summary>
        private void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TMP;
            TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            __context__.SourceCodeLine = 148;
            MakeString ( TMP , "{0}-ERROR: {1} {2}", "EvnenixMain" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 149;
            libEvnenix . EvnenixInterface . displayMessage ( TMP .ToString()) ; 
            __context__.SourceCodeLine = 150;
            Trace( "{0}\r\n", TMP ) ; 
            
            }
            
        /// <summary>
        /// Hands the text to the library's send, then delays 1 hundredth of a second. Back-to-back
        /// sends, such as the two Wake-on-LAN writes, therefore leave at least 10 ms between them.
        /// </summary>
        private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            libEvnenix . EvnenixInterface . send ( TOSEND .ToString()) ; 
            __context__.SourceCodeLine = 157;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Returns at once if a retry loop is already running or the stored IP is under 4
        /// characters. Otherwise it blocks the calling thread and keeps calling connect until one
        /// attempt succeeds or ENABLEMODULE goes low. The loop only connects; CONNECTIONSTATE,
        /// invoked by the library, carries the work on from there.
        /// </summary>
        private void RECONNECT (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 161;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (RECONNECTING == 1) || (Functions.BoolToInt( Functions.Length( THEIPADDRESS ) < 4 ) == 1))) ) 
                { 
                __context__.SourceCodeLine = 162;
                return ; 
                } 
            
            __context__.SourceCodeLine = 163;
            // Clears any leftover license-poll flag so the poll started after this connection
            // comes up is not skipped.
            TESTINGLICENSE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 164;
            RECONNECTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 165;
            // Because && short-circuits, connect is not called once ENABLEMODULE is low. Example:
            // with the module enabled and the device offline, each pass fails, warns, waits 1000
            // hundredths (10 s) and logs, so three failed attempts hold this thread for about 30
            // s.
            while ( Functions.TestForTrue ( Functions.BoolToInt ( (ENABLEMODULE  .Value == 1) && (Functions.Not( libEvnenix . EvnenixInterface . connect( THEIPADDRESS .ToString() ,  (ushort) ( 10606 ) ,  (uint) ( 20480 ) ) ) == 1))) ) 
                { 
                __context__.SourceCodeLine = 167;
                WARN (  __context__ , "Could not connect to", THEIPADDRESS) ; 
                __context__.SourceCodeLine = 168;
                Functions.Delay (  (int) ( 1000 ) ) ; 
                __context__.SourceCodeLine = 169;
                LOG (  __context__ , "reconnect theIPAddress= ", THEIPADDRESS) ; 
                __context__.SourceCodeLine = 165;
                } 
            
            __context__.SourceCodeLine = 171;
            // Clearing the flag after the loop lets the next disconnect, IP change or enable
            // trigger a fresh retry.
            RECONNECTING = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Returns at once. The poll itself runs in the wait-label-0 callback about 0.5 s later (50
        /// hundredths).
        /// </summary>
        private void TESTLICENSECONTINUOULSY (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 175;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 50 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
            
            }
            
    /// <summary>
    /// Runs the license poll only if none is active. While LICENSEOK is 0, it calls
    /// checkUserLicense with the current THELICENSE every 6 s (600 hundredths). The loop ends only
    /// when NEWLICENSESTATE stores a nonzero state, after which the flag is cleared.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 177;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( TESTINGLICENSE == 0 ))) 
                { 
                __context__.SourceCodeLine = 179;
                TESTINGLICENSE = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 180;
                while ( Functions.TestForTrue ( Functions.Not( LICENSEOK ) ) ) 
                    { 
                    __context__.SourceCodeLine = 182;
                    // THELICENSE is read on every pass, so a new license from EXTERNLICENSE is
                    // used by a loop that is already running.
                    libEvnenix . EvnenixInterface . checkUserLicense ( THELICENSE .ToString()) ; 
                    __context__.SourceCodeLine = 183;
                    Functions.Delay (  (int) ( 600 ) ) ; 
                    __context__.SourceCodeLine = 180;
                    } 
                
                __context__.SourceCodeLine = 185;
                TESTINGLICENSE = (ushort) ( 0 ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
        /// <summary>
        /// Installed as the library's onReady callback. It shows a status line and, 0.2 s later (20
        /// hundredths), starts polling the device's ready property.
        /// </summary>
        public void REGISTRATIONDONE ( ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 192;
                PRINTMSG (  __context__ , "Registration done ... Refresh infos", "") ; 
                __context__.SourceCodeLine = 193;
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 20 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
    /// <summary>
    /// While the module is enabled and DEVICEREADY is low, it requests the ready property and waits
    /// 5 s (500 hundredths). The reply reaches EVNENIXREADYCALLBACK through the parser registered
    /// in FunctionMain, and that callback raising DEVICEREADY ends this loop. Example: if the first
    /// reply is true, one request and one 5 s delay are used.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 195;
            while ( Functions.TestForTrue ( Functions.BoolToInt ( (ENABLEMODULE  .Value == 1) && (Functions.Not( DEVICEREADY  .Value) == 1) ))) 
                { 
                __context__.SourceCodeLine = 197;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( "DeviceObject/system/@props/ready" )) ; 
                __context__.SourceCodeLine = 198;
                Functions.Delay (  (int) ( 500 ) ) ; 
                __context__.SourceCodeLine = 195;
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
        /// <summary>
        /// Installed as onNewState. It mirrors NEWSTATE onto CONNECTED and then branches on the
        /// output value.
        /// </summary>
        public void CONNECTIONSTATE ( ushort NEWSTATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 204;
                CONNECTED  .Value = (ushort) ( NEWSTATE ) ; 
                __context__.SourceCodeLine = 205;
                if ( Functions.TestForTrue ( CONNECTED  .Value)  ) 
                    { 
                    __context__.SourceCodeLine = 207;
                    PRINTMSG (  __context__ , "Connection state: ", "Connected") ; 
                    __context__.SourceCodeLine = 208;
                    // A new connection starts the license poll with the current THELICENSE.
                    TESTLICENSECONTINUOULSY (  __context__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 212;
                    PRINTMSG (  __context__ , "Connection state: ", "Disconnected") ; 
                    __context__.SourceCodeLine = 213;
                    // Clearing LICENSEOK forces the license to be checked again on the next
                    // connection.
                    LICENSEOK = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 214;
                    // After 1 s (100 hundredths) the wait-label-2 callback clears readiness and
                    // reconnects. An IP change made while disconnected cancels this wait and
                    // reconnects on its own.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_2__" , 100 , __SPLS_TMPVAR__WAITLABEL_2___Callback ) ;
                    } 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
    /// <summary>
    /// Lowers DEVICEREADY before reconnecting, so the ready poll started by the next
    /// REGISTRATIONDONE runs instead of ending at once.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_2___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 216;
            DEVICEREADY  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 217;
            RECONNECT (  __context__  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
        /// <summary>
        /// Installed as onInit. It copies the init flag and progress value unchanged to their
        /// feedback outputs.
        /// </summary>
        public void INITPROGRESS ( ushort INITIALIZING , ushort PROGRESS ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 223;
                INITIALIZING_FB  .Value = (ushort) ( INITIALIZING ) ; 
                __context__.SourceCodeLine = 224;
                INITPROGRESS_FB  .Value = (ushort) ( PROGRESS ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Starts the named timer that blanks MESSAGE after 9 s (900 hundredths). Callers cancel it
        /// first, so the 9 s always count from the newest message.
        /// </summary>
        private void CLEARMESSAGE (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 228;
            CreateWait ( "CLEAR_MSG_TIMER" , 900 , CLEAR_MSG_TIMER_Callback ) ;
            
            }
            
    /// <summary>
    /// Blanks MESSAGE when the clear timer expires.
    /// </summary>
    public void CLEAR_MSG_TIMER_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 230;
            MESSAGE  .UpdateValue ( ""  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
        /// <summary>
        /// Installed as errorFn. It shows "EVNENIX-ERROR. Msg:" followed by the second element of
        /// RESP.dataElts, so the response must carry at least two elements, and then restarts the 9
        /// s clear timer.
        /// </summary>
        public void ONERROR ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 235;
                // Cancelling first keeps an older timer from blanking this text early. Example: a
                // message at 0 s and an error at 5 s would leave the error visible for only 4 s.
                // With the cancel, it is blanked at 14 s.
                CancelWait ( "CLEAR_MSG_TIMER" ) ; 
                __context__.SourceCodeLine = 236;
                MESSAGE  .UpdateValue ( "EVNENIX-ERROR. Msg:" + RESP . dataElts [ 1 ]  ) ; 
                __context__.SourceCodeLine = 237;
                CLEARMESSAGE (  __context__  ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Installed as newMessageFn. A zero PERMANENT schedules the 9 s clear, and a nonzero one
        /// keeps the text until the next message. The earlier cancel means a permanent message is
        /// not blanked by a timer started for a previous one.
        /// </summary>
        public void ONNEWMSG ( SimplSharpString TODISPLAY , ushort PERMANENT ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 241;
                CancelWait ( "CLEAR_MSG_TIMER" ) ; 
                __context__.SourceCodeLine = 242;
                MESSAGE  .UpdateValue ( TODISPLAY .ToString()  ) ; 
                __context__.SourceCodeLine = 243;
                if ( Functions.TestForTrue ( Functions.Not( PERMANENT ) ) ) 
                    { 
                    __context__.SourceCodeLine = 244;
                    CLEARMESSAGE (  __context__  ) ; 
                    } 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Parser callback for the version-properties reply. A non-empty value is deserialized as
        /// JSON into InformationsValue, and its updater and webRcs fields go to the two version
        /// outputs. An empty value leaves both outputs as they were.
        /// </summary>
        public void INFOCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            libEvnenix.json.infos.InformationsValue r;
            r  = new libEvnenix.json.infos.InformationsValue();  
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 249;
                if ( Functions.TestForTrue ( Functions.Length( RESP . value )) ) 
                    { 
                    __context__.SourceCodeLine = 251;
                    r . deserialize( RESP . value .ToString()) ; 
                    __context__.SourceCodeLine = 253;
                    UPDATERVERSION  .UpdateValue ( r . value . updater  ) ; 
                    __context__.SourceCodeLine = 254;
                    WEBAPPVERSION  .UpdateValue ( r . value . webRcs  ) ; 
                    }
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Installed as onLicenseStatueFn. It stores the state, and a nonzero value ends the
        /// running license poll at its next check, up to 6 s later.
        /// </summary>
        public void NEWLICENSESTATE ( ushort LICENSESTATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 259;
                LICENSEOK = (ushort) ( LICENSESTATE ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Parser callback for the ready-property reply. Each reply first requests the version
        /// properties, whose answer goes to INFOCALLBACK, so every poll reply, ready or not, also
        /// triggers a version request. DEVICEREADY is then set from isValueTrue, and a true result
        /// schedules module initialization 10 ms later (1 hundredth).
        /// </summary>
        public void EVNENIXREADYCALLBACK ( libEvnenix.ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 263;
                SENDTODEVICE (  __context__ , libEvnenix . EvnenixInterface . buildGetFunction( "DeviceObject/system/version/@props" )) ; 
                __context__.SourceCodeLine = 264;
                DEVICEREADY  .Value = (ushort) ( libEvnenix . EvnenixInterface . isValueTrue( RESP . value .ToString()) ) ; 
                __context__.SourceCodeLine = 265;
                if ( Functions.TestForTrue ( DEVICEREADY  .Value)  ) 
                    { 
                    __context__.SourceCodeLine = 267;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_3__" , 1 , __SPLS_TMPVAR__WAITLABEL_3___Callback ) ;
                    }
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
    /// <summary>
    /// When FORCEWAKEONLANCONF is nonzero, it writes true to the device's wakeOnLan and xRequest
    /// shutdown options, each as a replace operation. It then calls initModules whether or not
    /// those writes were sent, and the writes always go out first.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_3___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 269;
            if ( Functions.TestForTrue ( FORCEWAKEONLANCONF  .Value)  ) 
                { 
                __context__.SourceCodeLine = 271;
                SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/option/cmd/@props/wakeOnLan\",\"value\":true}") ; 
                __context__.SourceCodeLine = 272;
                SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/option/cmd/@props/xRequest\",\"value\":true}") ; 
                } 
            
            __context__.SourceCodeLine = 274;
            libEvnenix . EvnenixInterface . initModules ( ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
        /// <summary>
        /// Installed as onDeviceDataFn. It copies the MAC and serial number reported by the device
        /// to their outputs.
        /// </summary>
        public void RETRIEVEDEVICEINTERNALDATACALLBACK ( SimplSharpString MAC , SimplSharpString SERIALNB ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 281;
                DEVICEMACADDRESS  .UpdateValue ( MAC .ToString()  ) ; 
                __context__.SourceCodeLine = 282;
                DEVICESERIALNB  .UpdateValue ( SERIALNB .ToString()  ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Rising edge of ENABLEMODULE. It runs RECONNECT on this event thread, so the handler does
        /// not return until a connect succeeds, the module is disabled, or RECONNECT returns early
        /// on a busy loop or a short IP.
        /// </summary>
        object ENABLEMODULE_OnPush_0 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 288;
                RECONNECT (  __context__  ) ; 
                
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Falling edge disconnects. A retry loop still running in RECONNECT sees ENABLEMODULE low at
    /// its next check and stops without calling connect again.
    /// </summary>
    object ENABLEMODULE_OnRelease_1 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                libEvnenix . EvnenixInterface . disconnect ( ) ; 
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Sends a replace operation with the value "SHUTDOWN" to the device's shutdown request path.
    /// It does not check CONNECTED first.
    /// </summary>
    object SHUTDOWN_OnPush_2 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 290;
                SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/cmd/@props/xRequest\",\"value\":\"SHUTDOWN\"}") ; 
                
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Same path as SHUTDOWN, with the value "REBOOT".
    /// </summary>
    object REBOOT_OnPush_3 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 291;
                SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/cmd/@props/xRequest\",\"value\":\"REBOOT\"}") ; 
                
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    object WAKEONLAN_OnPush_4 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                // The MAC is set on the library object before WakeUp is called, because WakeUp
                // takes no MAC argument. It uses whatever THEMACADDRESS holds at the moment of the
                // push.
                libEvnenix.Connection.WoL . macAddress = THEMACADDRESS  .ToString() ; 
                libEvnenix . Connection . WoL . WakeUp( "255.255.255.255" ,  (ushort) ( 9 ) ,  (int) ( 3 ) ) ; 
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Ignores values shorter than 4 characters: a 3-character string changes nothing, while a
    /// 7-character one is stored, passed to setIPAddress and logged. With the module enabled, a
    /// live connection is dropped, and the disconnect path in CONNECTIONSTATE reconnects to the new
    /// address 1 s later. Without a connection, it reconnects at once.
    /// </summary>
    object EXTERNIPADDRESS_OnChange_5 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 299;
                if ( Functions.TestForTrue ( Functions.BoolToInt( Functions.Length( EXTERNIPADDRESS ) < 4 )) ) 
                    { 
                    __context__.SourceCodeLine = 300;
                    return this;
                    }
                
                __context__.SourceCodeLine = 301;
                THEIPADDRESS  .UpdateValue ( EXTERNIPADDRESS  ) ; 
                __context__.SourceCodeLine = 302;
                libEvnenix . EvnenixInterface . setIPAddress ( THEIPADDRESS .ToString()) ; 
                __context__.SourceCodeLine = 303;
                LOG (  __context__ , "theIPAddress = ", THEIPADDRESS) ; 
                __context__.SourceCodeLine = 304;
                if ( Functions.TestForTrue ( ENABLEMODULE  .Value)  ) 
                    { 
                    __context__.SourceCodeLine = 305;
                    if ( Functions.TestForTrue ( CONNECTED  .Value)  ) libEvnenix . EvnenixInterface . disconnect ( ) ; 
                    else 
                        { 
                        // Cancels a delayed reconnect left by an earlier disconnect so it does not
                        // start another attempt. It also lowers readiness before connecting to the
                        // new address.
                        CancelWait ( "__SPLS_TMPVAR__WAITLABEL_2__" ) ; 
                        DEVICEREADY  .Value = (ushort) ( 0 ) ; 
                        RECONNECT (  __context__  ) ; 
                        }
                    }
                
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Ignores values shorter than 4 characters. The trace shows "***" instead of the license text.
    /// When connected, a poll is requested, but if one is already running, its callback sees
    /// TESTINGLICENSE set and returns, leaving the running loop to pick up the new value.
    /// </summary>
    object EXTERNLICENSE_OnChange_6 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 309;
                if ( Functions.TestForTrue ( Functions.BoolToInt( Functions.Length( EXTERNLICENSE ) < 4 )) ) 
                    { 
                    __context__.SourceCodeLine = 310;
                    return this;
                    }
                
                __context__.SourceCodeLine = 311;
                LOG (  __context__ , "theLicense = ", "***") ; 
                __context__.SourceCodeLine = 312;
                THELICENSE  .UpdateValue ( EXTERNLICENSE  ) ; 
                __context__.SourceCodeLine = 313;
                if ( Functions.TestForTrue ( CONNECTED  .Value)  ) 
                    { 
                    __context__.SourceCodeLine = 314;
                    TESTLICENSECONTINUOULSY (  __context__  ) ; 
                    }
                
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Accepts any non-empty value, with no minimum length unlike IP and license. It takes effect
    /// on the next WAKEONLAN push.
    /// </summary>
    object EXTERNMACADDRESS_OnChange_7 ( Object __EventInfo__ )
        {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 319;
                if ( Functions.TestForTrue ( Functions.Length( EXTERNMACADDRESS )) ) 
                    { 
                    __context__.SourceCodeLine = 320;
                    THEMACADDRESS  .UpdateValue ( EXTERNMACADDRESS  ) ; 
                    }
                
                
            }
            catch(Exception ex) { ObjectCatchHandler(ex); }
            finally { ObjectFinallyHandler(e); }
            return this;
            
        }
        
    /// <summary>
    /// Runs once after signal initialization completes. It seeds the working strings from the
    /// parameters, resets the license flags, and installs every library callback before registering
    /// the parser. It does not connect; that starts only when ENABLEMODULE is pushed.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        libEvnenix.parser.CallbackRegister cbInfo;
        cbInfo  = new libEvnenix.parser.CallbackRegister();  
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 329;
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 330;
            // "EvnenixMain" is the same prefix LOG, WARN and ERR put on trace lines.
            cbInfo . name = "EvnenixMain" .ToString() ; 
            __context__.SourceCodeLine = 331;
            THEMACADDRESS  .UpdateValue ( MACADDRESS  ) ; 
            __context__.SourceCodeLine = 332;
            THEIPADDRESS  .UpdateValue ( IPADDRESS  ) ; 
            __context__.SourceCodeLine = 333;
            THELICENSE  .UpdateValue ( LICENSE  ) ; 
            __context__.SourceCodeLine = 334;
            TESTINGLICENSE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 335;
            LICENSEOK = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 336;
            libEvnenix . EvnenixInterface . enableSimplSharpLog( (ushort) ( 1 ) ) ; 
            __context__.SourceCodeLine = 338;
            // Each assignment routes one library event to a method of this instance. Callbacks
            // arriving before this point would find no handler.
            libEvnenix . EvnenixInterface . onNewState = CONNECTIONSTATE; 
            __context__.SourceCodeLine = 339;
            libEvnenix . EvnenixInterface . errorFn = ONERROR; 
            __context__.SourceCodeLine = 340;
            libEvnenix . EvnenixInterface . newMessageFn = ONNEWMSG; 
            __context__.SourceCodeLine = 341;
            libEvnenix . EvnenixInterface . onReady = REGISTRATIONDONE; 
            __context__.SourceCodeLine = 342;
            libEvnenix . EvnenixInterface . onInit = INITPROGRESS; 
            __context__.SourceCodeLine = 343;
            libEvnenix . EvnenixInterface . onLicenseStatueFn = NEWLICENSESTATE; 
            __context__.SourceCodeLine = 344;
            libEvnenix . EvnenixInterface . onDeviceDataFn = RETRIEVEDEVICEINTERNALDATACALLBACK; 
            __context__.SourceCodeLine = 346;
            // Each template is the quoted path of a property requested elsewhere: the version path
            // from EVNENIXREADYCALLBACK and the ready path from the wait-label-1 poll.
            cbInfo . addParserTemplate( "\"DeviceObject/system/version/@props\"") ; 
            __context__.SourceCodeLine = 347;
            cbInfo . parserFn = INFOCALLBACK; 
            __context__.SourceCodeLine = 348;
            cbInfo . addParserTemplate( "\"DeviceObject/system/@props/ready\"") ; 
            __context__.SourceCodeLine = 349;
            cbInfo . parserFn = EVNENIXREADYCALLBACK; 
            __context__.SourceCodeLine = 352;
            // Registration is the last step, after both templates and parser functions have been
            // set on cbInfo.
            libEvnenix . EvnenixInterface . addFunctionRegister( cbInfo) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Allocates the three 32-character working strings and creates each signal under its index
    /// constant in the matching list. It binds the wait delegates and attaches the input handlers,
    /// and FunctionMain relies on all of these existing.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        THEIPADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        THELICENSE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        THEMACADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        ENABLEMODULE = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEMODULE__DigitalInput__, this );
        m_DigitalInputList.Add( ENABLEMODULE__DigitalInput__, ENABLEMODULE );
        
        SHUTDOWN = new Crestron.Logos.SplusObjects.DigitalInput( SHUTDOWN__DigitalInput__, this );
        m_DigitalInputList.Add( SHUTDOWN__DigitalInput__, SHUTDOWN );
        
        REBOOT = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOT__DigitalInput__, REBOOT );
        
        WAKEONLAN = new Crestron.Logos.SplusObjects.DigitalInput( WAKEONLAN__DigitalInput__, this );
        m_DigitalInputList.Add( WAKEONLAN__DigitalInput__, WAKEONLAN );
        
        CONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTED__DigitalOutput__, this );
        m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
        
        DEVICEREADY = new Crestron.Logos.SplusObjects.DigitalOutput( DEVICEREADY__DigitalOutput__, this );
        m_DigitalOutputList.Add( DEVICEREADY__DigitalOutput__, DEVICEREADY );
        
        INITIALIZING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( INITIALIZING_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( INITIALIZING_FB__DigitalOutput__, INITIALIZING_FB );
        
        INITPROGRESS_FB = new Crestron.Logos.SplusObjects.AnalogOutput( INITPROGRESS_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INITPROGRESS_FB__AnalogSerialOutput__, INITPROGRESS_FB );
        
        EXTERNIPADDRESS = new Crestron.Logos.SplusObjects.StringInput( EXTERNIPADDRESS__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( EXTERNIPADDRESS__AnalogSerialInput__, EXTERNIPADDRESS );
        
        EXTERNLICENSE = new Crestron.Logos.SplusObjects.StringInput( EXTERNLICENSE__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( EXTERNLICENSE__AnalogSerialInput__, EXTERNLICENSE );
        
        EXTERNMACADDRESS = new Crestron.Logos.SplusObjects.StringInput( EXTERNMACADDRESS__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( EXTERNMACADDRESS__AnalogSerialInput__, EXTERNMACADDRESS );
        
        BIOSVERSION = new Crestron.Logos.SplusObjects.StringOutput( BIOSVERSION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( BIOSVERSION__AnalogSerialOutput__, BIOSVERSION );
        
        UPDATERVERSION = new Crestron.Logos.SplusObjects.StringOutput( UPDATERVERSION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( UPDATERVERSION__AnalogSerialOutput__, UPDATERVERSION );
        
        WEBAPPVERSION = new Crestron.Logos.SplusObjects.StringOutput( WEBAPPVERSION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( WEBAPPVERSION__AnalogSerialOutput__, WEBAPPVERSION );
        
        DEVICEMACADDRESS = new Crestron.Logos.SplusObjects.StringOutput( DEVICEMACADDRESS__AnalogSerialOutput__, this );
        m_StringOutputList.Add( DEVICEMACADDRESS__AnalogSerialOutput__, DEVICEMACADDRESS );
        
        DEVICESERIALNB = new Crestron.Logos.SplusObjects.StringOutput( DEVICESERIALNB__AnalogSerialOutput__, this );
        m_StringOutputList.Add( DEVICESERIALNB__AnalogSerialOutput__, DEVICESERIALNB );
        
        MESSAGE = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( MESSAGE__AnalogSerialOutput__, MESSAGE );
        
        FORCEWAKEONLANCONF = new Crestron.Logos.SplusObjects.UShortParameter( FORCEWAKEONLANCONF__Parameter__, this );
        m_ParameterList.Add( FORCEWAKEONLANCONF__Parameter__, FORCEWAKEONLANCONF );
        
        LICENSE = new Crestron.Logos.SplusObjects.StringParameter( LICENSE__Parameter__, this );
        m_ParameterList.Add( LICENSE__Parameter__, LICENSE );
        
        IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
        m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
        
        MACADDRESS = new Crestron.Logos.SplusObjects.StringParameter( MACADDRESS__Parameter__, this );
        m_ParameterList.Add( MACADDRESS__Parameter__, MACADDRESS );
        
        
        __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_2___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_2___CallbackFn );
        CLEAR_MSG_TIMER_Callback = new WaitFunction( CLEAR_MSG_TIMER_CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_3___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_3___CallbackFn );
        
        // ENABLEMODULE gets both push and release handlers. SHUTDOWN, REBOOT and WAKEONLAN react
        // only to push, and the three serial inputs react on every change.
        ENABLEMODULE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEMODULE_OnPush_0, false ) );
        ENABLEMODULE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLEMODULE_OnRelease_1, false ) );
        SHUTDOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHUTDOWN_OnPush_2, false ) );
        REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_OnPush_3, false ) );
        WAKEONLAN.OnDigitalPush.Add( new InputChangeHandlerWrapper( WAKEONLAN_OnPush_4, false ) );
        EXTERNIPADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNIPADDRESS_OnChange_5, false ) );
        EXTERNLICENSE.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNLICENSE_OnChange_6, false ) );
        EXTERNMACADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNMACADDRESS_OnChange_7, false ) );
        // Registers the empty NVRAM struct and assigns it to the base NVRAM property.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// No SIMPL# setup is needed; everything happens in LogosSplusInitialize and FunctionMain.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding to SplusObject unchanged.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_MAIN_VC_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise. For example, THEIPADDRESS gives 0 once
    /// LogosSplusInitialize has run.
    /// </summary>
    public int IsNull(object obj)
    {
        return (obj == null) ? 1 : 0;
    }
    
    
}

}
