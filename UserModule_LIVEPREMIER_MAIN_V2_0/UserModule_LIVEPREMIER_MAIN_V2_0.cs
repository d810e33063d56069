/*
 * Connects the control system to a networked device through the libEvnenix library and mirrors the
 * device's connection, readiness, version and message state onto module outputs. FunctionMain
 * copies the IP and MAC parameters into working strings and registers callbacks with the library.
 * Raising ENABLEMODULE starts RECONNECT, which retries connecting until it succeeds or the input
 * drops. The library then reports state through CONNECTIONSTATE and REGISTRATIONDONE, which polls
 * the device's ready property until EVNENIXREADYCALLBACK sets DEVICEREADY and starts module
 * initialisation. RECONNECTING, THEIPADDRESS and THEMACADDRESS are shared by the input handlers,
 * the wait callbacks and the reconnect loop.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

using libEvnenix.json.infos;

/**
*	Formatted by Crestron Module Builder 3.5.2.1 on 10/10/2022 15:35:27 
*
*	 Device Module for Evnenix Live Premier devices
*
*	Name: LivePremier_Main
*
*	Description: 	
*		1.X Initial Release
*
*	 Workfile: LivePremier_Main_v2_0.usp
*
*
*/

namespace UserModule_LIVEPREMIER_MAIN_V2_0
{
    /// <summary>
    /// Module class whose public methods are handed to libEvnenix as delegates and whose private
    /// helpers format messages, send commands and run the reconnect loop.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_MAIN_V2_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Master gate: a push starts RECONNECT, a release disconnects, and both the reconnect loop
        /// and the ready poll stop once this input is low.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput ENABLEMODULE;
        Crestron.Logos.SplusObjects.DigitalInput SHUTDOWN;
        Crestron.Logos.SplusObjects.DigitalInput REBOOT;
        Crestron.Logos.SplusObjects.DigitalInput WAKEONLAN;
        /// <summary>
        /// Address override supplied at run time; values shorter than 4 characters are ignored and
        /// a valid one replaces THEIPADDRESS.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput EXTERNIPADDRESS;
        /// <summary>
        /// MAC override for wake-on-LAN; values shorter than 4 characters are ignored.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput EXTERNMACADDRESS;
        /// <summary>
        /// Follows the state the library passes to CONNECTIONSTATE, and decides whether an address
        /// change disconnects or starts a fresh reconnect.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput CONNECTED;
        /// <summary>
        /// High once the device answers its ready query with a true value; cleared before every
        /// reconnect so the ready poll runs again after the next registration.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput DEVICEREADY;
        Crestron.Logos.SplusObjects.DigitalOutput INITIALIZING_FB;
        Crestron.Logos.SplusObjects.AnalogOutput INITPROGRESS_FB;
        Crestron.Logos.SplusObjects.StringOutput BIOSVERSION;
        Crestron.Logos.SplusObjects.StringOutput UPDATERVERSION;
        Crestron.Logos.SplusObjects.StringOutput WEBAPPVERSION;
        Crestron.Logos.SplusObjects.StringOutput DEVICEMACADDRESS;
        Crestron.Logos.SplusObjects.StringOutput DEVICESERIALNB;
        /// <summary>
        /// Status text shown to the user; most writes are cleared again 9 seconds later by
        /// CLEAR_MSG_TIMER.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput MESSAGE;
        /// <summary>
        /// Address and MAC set at design time; FunctionMain copies them into THEIPADDRESS and
        /// THEMACADDRESS, which the serial inputs can later replace.
        /// </summary>
        Crestron.Logos.SplusObjects.StringParameter IPADDRESS;
        Crestron.Logos.SplusObjects.StringParameter MACADDRESS;

        //(Start of master code block)
        // Start of All Global Variables
        //
        UShortParameter  FORCEWAKEONLANCONF;

        /// <summary>
        /// Set to 1 while RECONNECT is looping, so a second caller, such as the disconnect wait or
        /// an address change, returns at once instead of starting a parallel connect loop.
        /// </summary>
        ushort RECONNECTING = 0;

        /// <summary>
        /// Working address used by every connect attempt, holding up to 32 ASCII characters.
        /// </summary>
        CrestronString THEIPADDRESS;

        /// <summary>
        /// Working MAC address read only by the wake-on-LAN handler.
        /// </summary>
        CrestronString THEMACADDRESS;

        /// <summary>
        /// Called by the library through onReady; announces the registration and schedules the
        /// ready poll 0.2 seconds later, since wait times here are in hundredths of a second.
        /// </summary>
        public void REGISTRATIONDONE ( )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 162;
                PRINTMSG (  __context__ , "Registration done ... Refresh infos"  ,  "" ) ; 
                __context__.SourceCodeLine = 163;
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 20 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
            }
            finally { ObjectFinallyHandler(); }
            } 

        public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo)
        {
            
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                
                __context__.SourceCodeLine = 165;
                // Polls while the module is enabled and the device is not ready.
                // EVNENIXREADYCALLBACK sets DEVICEREADY from the reply, so the loop ends at its
                // next check after a true answer, or as soon as ENABLEMODULE drops.
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ENABLEMODULE  .Value == 1 && DEVICEREADY  .Value == 0 ) ))  ) 
                    { 
                    __context__.SourceCodeLine = 167;
                    // Asks the device for its ready property; the reply reaches
                    // EVNENIXREADYCALLBACK through the parser template registered in FunctionMain.
                    SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( "DeviceObject/system/@props/ready" ) ) ; 
                    __context__.SourceCodeLine = 168;
                    // 500 hundredths gives one query every 5 seconds, plus the short delay inside
                    // SENDTODEVICE.
                    Functions.Delay (  (int) ( 500 ) ) ; 
                    __context__.SourceCodeLine = 165;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    
    /// <summary>
    /// Receives connection-state changes from the library through onNewState and copies the new
    /// state to CONNECTED before acting on it.
    /// </summary>
    public void CONNECTIONSTATE ( ushort NEWSTATE )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 174;
            CONNECTED  .Value = (ushort) ( NEWSTATE ) ; 
            __context__.SourceCodeLine = 175;
            if ( Functions.TestForTrue  ( ( CONNECTED  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 177;
                PRINTMSG (  __context__ , "Connection state: " ,  "Connected" ) ; 
                __context__.SourceCodeLine = 179;
                // Parsers are initialised again on each new connection, before any responses from
                // that session are handled.
                libEvnenix.EvnenixInterface.initializeParsers( ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 183;
                PRINTMSG (  __context__ , "Connection state: " ,  "Disconnected" ) ; 
                __context__.SourceCodeLine = 184;
                // After a disconnect, waits 1 second and then reconnects. The EXTERNIPADDRESS
                // handler cancels this wait by name when it starts a reconnect of its own.
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 100 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
                } 
        }
        finally { ObjectFinallyHandler(); }
        
        } 
        
    public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo)
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 186;
            // Readiness is cleared first so that, after the next registration, the ready poll loop
            // sees DEVICEREADY as 0 and runs again.
            DEVICEREADY  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 187;
            // Returns at once if a reconnect loop is already running or the address is too short.
            RECONNECT (  __context__  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Progress callback from the library: the initialising flag and progress value go straight to the
/// feedback outputs without scaling.
/// </summary>
public void INITPROGRESS ( ushort INITIALIZING , ushort PROGRESS )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 193;
        INITIALIZING_FB  .Value = (ushort) ( INITIALIZING ) ; 
        __context__.SourceCodeLine = 194;
        INITPROGRESS_FB  .Value = (ushort) ( PROGRESS ) ; 
    }
    finally { ObjectFinallyHandler(); }
    } 
    
/// <summary>
/// Arms the named clear timer for 900 hundredths, which is 9 seconds. Callers cancel any pending
/// timer first, so the newest message gets the full delay.
/// </summary>
private void CLEARMESSAGE (  SplusExecutionContext __context__ )
    { 
    __context__.SourceCodeLine = 198;
    CreateWait ( "CLEAR_MSG_TIMER" , 900 , CLEAR_MSG_TIMER_Callback ) ;
    } 
    
public void CLEAR_MSG_TIMER_CallbackFn( object stateInfo)
{
    
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        __context__.SourceCodeLine = 200;
        // Empties the status text once the timer expires, unless a later message cancelled the
        // timer first.
        MESSAGE  .UpdateValue ( ""  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Library error callback; the message text is taken from the second entry of the response's data
/// elements.
/// </summary>
public void ONERROR ( libEvnenix.ResponseStruct  RESP )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 205;
        // Cancelling first keeps an older timer from blanking this error before its own 9 seconds
        // are up.
        CancelWait ( "CLEAR_MSG_TIMER" ) ; 
        __context__.SourceCodeLine = 206;
        MESSAGE  .UpdateValue ( "EVNENIX-ERROR. Msg:" + RESP . dataElts [ 1 ]  ) ; 
        __context__.SourceCodeLine = 207;
        CLEARMESSAGE (  __context__  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    } 
    
/// <summary>
/// Library message callback; a permanent message stays on MESSAGE until another message or PRINTMSG
/// overwrites it.
/// </summary>
public void ONNEWMSG ( SimplSharpString TODISPLAY , ushort PERMANENT )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 211;
        CancelWait ( "CLEAR_MSG_TIMER" ) ; 
        __context__.SourceCodeLine = 212;
        MESSAGE  .UpdateValue ( TODISPLAY .ToString()  ) ; 
        __context__.SourceCodeLine = 213;
        // For example, PERMANENT = 0 shows the text and clears it after 9 seconds, while PERMANENT
        // = 1 arms no timer.
        if ( Functions.TestForTrue  ( ( Functions.Not( PERMANENT ))  ) ) 
            {
            __context__.SourceCodeLine = 214;
            CLEARMESSAGE (  __context__  ) ; 
            }
    }
    finally { ObjectFinallyHandler(); }
    
    } 
    
/// <summary>
/// Handles the reply to the version request: it deserialises the JSON value and publishes the
/// updater and web application versions.
/// </summary>
public void INFOCALLBACK ( libEvnenix.ResponseStruct  RESP )
    {
    InformationsValue  IV = new InformationsValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 219;
        // An empty value skips deserialising, so the version outputs keep their previous text.
        if ( Functions.TestForTrue  ( ( Functions.Length( RESP . value ))  ) ) 
            {
            __context__.SourceCodeLine = 221;
            IV . deserialize ( RESP . value .ToString() ) ; 
            __context__.SourceCodeLine = 223;
            UPDATERVERSION  .UpdateValue ( IV . value . updater  ) ; 
            __context__.SourceCodeLine = 224;
            WEBAPPVERSION  .UpdateValue ( IV . value . webRcs  ) ; 
            } 
    }
    finally { ObjectFinallyHandler(); }
    } 
    
/// <summary>
/// Handles each reply to the ready query, which can arrive every 5 seconds while the poll loop
/// runs.
/// </summary>
public void EVNENIXREADYCALLBACK ( libEvnenix.ResponseStruct  RESP )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 229;
        // The version request goes out on every ready reply, whether or not the device reports
        // ready, so INFOCALLBACK refreshes the versions each time.
        SENDTODEVICE (  __context__ , libEvnenix.EvnenixInterface.buildGetFunction( "DeviceObject/system/version/@props" ) ) ; 
        __context__.SourceCodeLine = 230;
        // isValueTrue turns the reply text into 0 or 1; a 1 here is what ends the poll loop in the
        // first wait callback.
        DEVICEREADY  .Value = (ushort) ( libEvnenix.EvnenixInterface.isValueTrue( RESP . value .ToString() ) ) ; 
        __context__.SourceCodeLine = 231;
        if ( Functions.TestForTrue  ( ( DEVICEREADY  .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 233;
            // A wait of 1 hundredth of a second moves the configuration and initModules steps off
            // this callback's thread.
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_2__" , 1 , __SPLS_TMPVAR__WAITLABEL_2___Callback ) ;
            } 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
public void __SPLS_TMPVAR__WAITLABEL_2___CallbackFn( object stateInfo)
{
    
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
            __context__.SourceCodeLine = 235;
            // With the FORCEWAKEONLANCONF parameter nonzero, the two replace commands set the
            // device's wake-on-LAN option and then request it to be applied, before module
            // initialisation starts.
            if ( Functions.TestForTrue  ( ( FORCEWAKEONLANCONF  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 237;
                SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/option/cmd/@props/wakeOnLan\",\"value\":true}" ) ; 
                __context__.SourceCodeLine = 238;
                SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/option/cmd/@props/xRequest\",\"value\":true}" ) ; 
                }
            
            __context__.SourceCodeLine = 240;
            // Module initialisation runs only after the device has reported ready and any forced
            // configuration has been sent.
            libEvnenix.EvnenixInterface.initModules( ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Library callback that publishes the MAC and serial number read from the device. These are output
/// only and do not change THEMACADDRESS.
/// </summary>
public void RETRIEVEDEVICEINTERNALDATACALLBACK ( SimplSharpString MAC , SimplSharpString SERIALNB )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 247;
        DEVICEMACADDRESS  .UpdateValue ( MAC .ToString()  ) ; 
        __context__.SourceCodeLine = 248;
        DEVICESERIALNB  .UpdateValue ( SERIALNB .ToString()  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    } 
    
/// <summary>
/// Push handler: starts the connect loop, which does nothing without an address of at least 4
/// characters or while a loop is already running.
/// </summary>
object ENABLEMODULE_OnPush_0 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 254;
        RECONNECT (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
/// <summary>
/// Release handler: disconnects. The reconnect loop and the ready poll also test ENABLEMODULE, so
/// they stop on their next pass.
/// </summary>
object ENABLEMODULE_OnRelease_1 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        libEvnenix.EvnenixInterface.disconnect( ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
/// <summary>
/// Sends a shutdown request as a JSON replace command to the device's shutdown command property.
/// </summary>
object SHUTDOWN_OnPush_2 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 256;
        SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/cmd/@props/xRequest\",\"value\":\"SHUTDOWN\"}" ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
/// <summary>
/// Same command path as shutdown, with REBOOT as the value.
/// </summary>
object REBOOT_OnPush_3 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 257;
        SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/cmd/@props/xRequest\",\"value\":\"REBOOT\"}" ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
/// <summary>
/// Wakes the device using the configured or overridden MAC in THEMACADDRESS, not the MAC the device
/// itself reported.
/// </summary>
object WAKEONLAN_OnPush_4 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        libEvnenix.Connection.WoL. macAddress = THEMACADDRESS.ToString() ; 
        // The target is the limited broadcast address, so the packet does not depend on
        // THEIPADDRESS.
        libEvnenix.Connection.WoL. WakeUp ( "255.255.255.255"  , 9 ,  3 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
/// <summary>
/// Replaces the working address and restarts the connection with it while the module is enabled.
/// </summary>
object EXTERNIPADDRESS_OnChange_5 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 265;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( EXTERNIPADDRESS ) < 4 ))  ) ) 
            {
            __context__.SourceCodeLine = 266;
            return this;
            }
        
        __context__.SourceCodeLine = 267;
        THEIPADDRESS  .UpdateValue ( EXTERNIPADDRESS  ) ; 
        __context__.SourceCodeLine = 268;
        // The library receives the new address as well as the module's own copy.
        libEvnenix.EvnenixInterface.setIPAddress( THEIPADDRESS.ToString() ) ; 
        __context__.SourceCodeLine = 269;
        LOG (  __context__ , "theIPAddress = " , THEIPADDRESS ) ; 
        __context__.SourceCodeLine = 270;
        if ( Functions.TestForTrue  ( ( ENABLEMODULE  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 271;
            // When connected, only a disconnect is issued. If the library reports it through
            // onNewState, CONNECTIONSTATE's 1-second wait then reconnects to the new address.
            if ( Functions.TestForTrue  ( ( CONNECTED  .Value)  ) ) libEvnenix.EvnenixInterface.disconnect( ) ; 
            else 
                {
                // When not connected, the pending disconnect wait is cancelled and RECONNECT is
                // called directly, so a second reconnect is not queued 1 second later.
                CancelWait ( "__SPLS_TMPVAR__WAITLABEL_1__" ) ; 
                DEVICEREADY  .Value = (ushort) ( 0 ) ; 
                RECONNECT (  __context__  ) ; 
                }
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
object EXTERNMACADDRESS_OnChange_6 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 275;
        // Only values of at least 4 characters replace THEMACADDRESS; shorter ones leave the
        // previous MAC in place.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( EXTERNMACADDRESS ) >= 4 ))  ) ) 
            {
            __context__.SourceCodeLine = 276;
            THEMACADDRESS  .UpdateValue ( EXTERNMACADDRESS  ) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
/// <summary>
/// Startup entry point: it waits for signal initialisation, seeds the working addresses, then hands
/// every callback to the library before registering the parser.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    {
        libEvnenix.parser.CallbackRegister  reg = new libEvnenix.parser.CallbackRegister();
        
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 285;
            // Parameters and inputs are read only after this returns, so the copies below see
            // their configured values.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 286;
            reg . name = "EvnenixMain" ; 
            __context__.SourceCodeLine = 287;
            // These seed the working strings; later serial input changes of 4 characters or more
            // replace them.
            THEMACADDRESS  .UpdateValue ( MACADDRESS  ) ; 
            __context__.SourceCodeLine = 288;
            THEIPADDRESS  .UpdateValue ( IPADDRESS  ) ; 
            __context__.SourceCodeLine = 289;
            libEvnenix.EvnenixInterface.enableSimplSharpLog( (ushort) ( 1 ) ) ; 
            __context__.SourceCodeLine = 290;
            // The library setup calls run before the callbacks are assigned, so the delegates are
            // in place before any connect attempt, which only starts from an ENABLEMODULE push.
            libEvnenix.EvnenixInterface.initializeRestrictions( ) ; 
            
            __context__.SourceCodeLine = 292;
            // Each library event is routed to a method of this class; the casts bind the instance
            // methods to the library's delegate types.
            libEvnenix.EvnenixInterface.onNewState = (libEvnenix.EvnenixInterface.NewStatusFct) CONNECTIONSTATE; 
            __context__.SourceCodeLine = 293;
            libEvnenix.EvnenixInterface.errorFn = (libEvnenix.EvnenixInterface.ErrorFct) ONERROR; 
            __context__.SourceCodeLine = 294;
            libEvnenix.EvnenixInterface.newMessageFn = (libEvnenix.EvnenixInterface.StringFct) ONNEWMSG; 
            __context__.SourceCodeLine = 295;
            libEvnenix.EvnenixInterface.onReady = (libEvnenix.EvnenixInterface.ReadyFct) REGISTRATIONDONE; 
            __context__.SourceCodeLine = 296;
            libEvnenix.EvnenixInterface.onInit = (libEvnenix.EvnenixInterface.InitProgressFct) INITPROGRESS; 
            __context__.SourceCodeLine = 297;
            libEvnenix.EvnenixInterface.onDeviceDataFn = (libEvnenix.EvnenixInterface.DeviceDataFct) RETRIEVEDEVICEINTERNALDATACALLBACK; 
            
            __context__.SourceCodeLine = 299;
            // Each template is followed by the handler assignment that serves it: the version path
            // goes to INFOCALLBACK and the ready path to EVNENIXREADYCALLBACK.
            reg . addParserTemplate ( "\"DeviceObject/system/version/@props\"" ) ; 
            __context__.SourceCodeLine = 300;
            reg . parserFn = (libEvnenix.parser.CallbackRegister.CallbackFunction) INFOCALLBACK; 
            __context__.SourceCodeLine = 301;
            reg . addParserTemplate ( "\"DeviceObject/system/@props/ready\"" ) ; 
            __context__.SourceCodeLine = 302;
            reg . parserFn = (libEvnenix.parser.CallbackRegister.CallbackFunction) EVNENIXREADYCALLBACK; 
            
            __context__.SourceCodeLine = 305;
            // The register object, named EvnenixMain, is handed to the library once, after both
            // templates and handlers are set.
            libEvnenix.EvnenixInterface.addFunctionRegister( reg ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }
    
/// <summary>
/// Builds every signal, parameter and wait delegate, then attaches the input handlers. It runs
/// before FunctionMain, which reads these objects.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Both working strings hold up to 32 ASCII characters, matching the capacity of the serial
    // inputs that feed them.
    THEIPADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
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
    
    FORCEWAKEONLANCONF = new UShortParameter( FORCEWAKEONLANCONF__Parameter__, this );
    m_ParameterList.Add( FORCEWAKEONLANCONF__Parameter__, FORCEWAKEONLANCONF );
    
    IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
    m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
    
    MACADDRESS = new Crestron.Logos.SplusObjects.StringParameter( MACADDRESS__Parameter__, this );
    m_ParameterList.Add( MACADDRESS__Parameter__, MACADDRESS );
    
    
    // The wait callbacks are bound here, so CreateWait calls made later in this class refer to
    // delegates that already exist.
    __SPLS_TMPVAR__WAITLABEL_0___Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
    __SPLS_TMPVAR__WAITLABEL_1___Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
    CLEAR_MSG_TIMER_Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( CLEAR_MSG_TIMER_CallbackFn );
    __SPLS_TMPVAR__WAITLABEL_2___Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( __SPLS_TMPVAR__WAITLABEL_2___CallbackFn );
    
    // ENABLEMODULE is the only input with both push and release handlers. Both serial inputs react
    // to every change, and the three command inputs act only on push.
    ENABLEMODULE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEMODULE_OnPush_0, false ) );
    ENABLEMODULE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLEMODULE_OnRelease_1, false ) );
    SHUTDOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHUTDOWN_OnPush_2, false ) );
    REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_OnPush_3, false ) );
    WAKEONLAN.OnDigitalPush.Add( new InputChangeHandlerWrapper( WAKEONLAN_OnPush_4, false ) );
    EXTERNIPADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNIPADDRESS_OnChange_5, false ) );
    EXTERNMACADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNMACADDRESS_OnChange_6, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    NVRAM = _SplusNVRAM;
    
    
}

/// <summary>
/// Nothing is set up here; all setup happens in LogosSplusInitialize and FunctionMain.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_LIVEPREMIER_MAIN_V2_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


/// <summary>
/// Delegates for the four named waits, assigned in LogosSplusInitialize.
/// </summary>
private Crestron.Logos.SplusObjects.SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
private Crestron.Logos.SplusObjects.SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
private Crestron.Logos.SplusObjects.SplusObject.WaitFunction CLEAR_MSG_TIMER_Callback;
private Crestron.Logos.SplusObjects.SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_2___Callback;


/// <summary>
/// Signal indexes are numbered separately for each kind of signal, so digital inputs, serial
/// inputs, outputs and parameters may reuse the same small numbers, while parameters start at 10.
/// </summary>
const uint ENABLEMODULE__DigitalInput__ = 0;
const uint SHUTDOWN__DigitalInput__ = 1;
const uint REBOOT__DigitalInput__ = 2;
const uint WAKEONLAN__DigitalInput__ = 3;
const uint EXTERNIPADDRESS__AnalogSerialInput__ = 0;
const uint EXTERNMACADDRESS__AnalogSerialInput__ = 1;
const uint CONNECTED__DigitalOutput__ = 0;
const uint DEVICEREADY__DigitalOutput__ = 1;
const uint INITIALIZING_FB__DigitalOutput__ = 2;
const uint INITPROGRESS_FB__AnalogSerialOutput__ = 0;
const uint BIOSVERSION__AnalogSerialOutput__ = 1;
const uint UPDATERVERSION__AnalogSerialOutput__ = 2;
const uint WEBAPPVERSION__AnalogSerialOutput__ = 3;
const uint DEVICEMACADDRESS__AnalogSerialOutput__ = 4;
const uint DEVICESERIALNB__AnalogSerialOutput__ = 5;
const uint MESSAGE__AnalogSerialOutput__ = 6;
const uint IPADDRESS__Parameter__ = 10;
const uint MACADDRESS__Parameter__ = 11;
const uint FORCEWAKEONLANCONF__Parameter__ = 12;

/// <summary>
/// Returns 1 for a null reference and 0 otherwise, as an integer flag rather than a bool.
/// </summary>
public int IsNull(object obj)
    {
    return (obj == null) ? 1 : 0;
    }


//private:
    private  void PRINTMSG (  SplusExecutionContext __context__, CrestronString TODISPLAY , CrestronString COMP )
        { 
        // Writes the two parts to MESSAGE joined by a space. No clear timer is armed, and any
        // timer already pending from an earlier message is left to fire.
        __context__.SourceCodeLine = 117;
        MESSAGE  .UpdateValue ( TODISPLAY + " " + COMP  ) ; 
        } 
        
    /// <summary>
    /// Writes "EvnenixMain: first second" to the console trace only, formatted into a 256-character
    /// ASCII buffer.
    /// </summary>
    private  void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        { 
        CrestronString MSG;
        MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 122;
        MakeString ( MSG , "{0}: {1} {2}", "EvnenixMain" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 123;
        Trace( "{0}\r\n", MSG) ; 
        }
        
    /// <summary>
    /// Same format with a -WARN tag, passed to the library's displayMessage as well as the trace.
    /// </summary>
    private  void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        { 
        CrestronString MSG;
        MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 128;
        MakeString ( MSG , "{0}-WARN: {1} {2}", "EvnenixMain" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 129;
        libEvnenix.EvnenixInterface.displayMessage( MSG.ToString() ) ; 
        __context__.SourceCodeLine = 130;
        Trace( "{0}\r\n", MSG) ; 
        }
        
    /// <summary>
    /// Same as WARN, but tagged -ERROR.
    /// </summary>
    private  void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        { 
        CrestronString MSG;
        MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 135;
        MakeString ( MSG , "{0}-ERROR: {1} {2}", "EvnenixMain" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 136;
        libEvnenix.EvnenixInterface.displayMessage( MSG.ToString() ) ; 
        __context__.SourceCodeLine = 137;
        Trace( "{0}\r\n", MSG) ; 
        }
        
    /// <summary>
    /// Sends raw text to the device through the library. The callers pass either library-built get
    /// requests or literal JSON replace commands.
    /// </summary>
    private  void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND )
        {
        
        libEvnenix.EvnenixInterface.send( TOSEND.ToString() ) ; 
        __context__.SourceCodeLine = 144;
        // Pauses 1 hundredth of a second after each send, so back-to-back sends such as the two
        // wake-on-LAN settings are spaced apart.
        Functions.Delay (  (int) ( 1 ) ) ; 
        
        
        }
        
    /// <summary>
    /// Connect loop shared by the enable push, the disconnect wait and address changes, guarded by
    /// the RECONNECTING flag.
    /// </summary>
    private  void RECONNECT (  SplusExecutionContext __context__ )
        {
        
        __context__.SourceCodeLine = 148;
        // For example, a second caller during a running loop, or an address of length 3, returns
        // without trying to connect.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( ( RECONNECTING) ) || Functions.TestForTrue( ( Functions.BoolToInt( Functions.Length( THEIPADDRESS ) < 4 )) )) ))  ) 
            { 
            __context__.SourceCodeLine = 149;
            return ; 
            }
        
        __context__.SourceCodeLine = 150;
        RECONNECTING = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 151;
        // Keeps trying while the module is enabled and connect reports failure. Each failure logs
        // a warning, waits 10 seconds and retries; the loop ends on the first success or when
        // ENABLEMODULE drops.
        while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( ( ENABLEMODULE  .Value) ) && Functions.TestForTrue( ( Functions.Not( libEvnenix.EvnenixInterface.connect( THEIPADDRESS.ToString() ,  (ushort) ( 10606) ,  (uint) ( 20480) ) )) )) ))  ) 
            { 
            __context__.SourceCodeLine = 153;
            WARN (  __context__ , "Could not connect to", THEIPADDRESS ) ; 
            __context__.SourceCodeLine = 154;
            Functions.Delay (  (int) ( 1000 ) ) ; 
            __context__.SourceCodeLine = 155;
            LOG (  __context__ , "reconnect theIPAddress= ", THEIPADDRESS ) ; 
            __context__.SourceCodeLine = 151;
            } 
        
        __context__.SourceCodeLine = 157;
        // The flag is cleared whether the loop ended by connecting or by being disabled, so the
        // next caller can start a new loop.
        RECONNECTING = (ushort) ( 0 ) ; 
        
        
        }
        

/// <summary>
/// Holds the module's non-volatile storage structure, created and populated in
/// LogosSplusInitialize.
/// </summary>
SplusNVRAM _SplusNVRAM = null;

/// <summary>
/// Event wrapper whose methods turn the base class's bool results into 1 or 0 integers.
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
/// Mutex wrapper that likewise reports the wait result as 1 or 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}

/// <summary>
/// Empty non-volatile storage structure; nothing is stored in it beyond the base class.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{
    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
}
}

}
