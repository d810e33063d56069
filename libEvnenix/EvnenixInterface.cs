/*
 * Keeps the static state of one connection to an Evnenix unit. It sends JSON commands over TCP,
 * splits the incoming stream into JSON frames that end with character code 4, and routes each
 * frame to license handling, error reporting or the registered parsers. Modules call
 * addFunctionRegister first, and their parsers are merged by template into one shared list that
 * processData searches in order. checkUserLicense asks the unit for its MAC address and serial
 * number; once both replies have arrived, calculateAndCheckLicence validates the key and, on
 * success, registerEachParser sends one subscription request per register. Replies to those
 * requests are counted down until onReady fires, and unlicensed sends are dropped or filtered
 * depending on restrictedVersion.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Tcp = libEvnenix.Connection.Tcp;
using libEvnenix.json.errors;
using System.Text;
using Crestron.SimplSharp.Cryptography;
using libEvnenix.parser;

namespace libEvnenix
{

    /// <summary>
    /// Result handed to callbacks such as errorFn; for error frames processData puts the code in
    /// dataElts[0], the message in dataElts[1] and sets value to "ERROR".
    /// </summary>
    public struct ResponseStruct
    {
        public bool status;
        private string theVal;
        /// <summary>
        /// Never returns null: an unset value, as in a default-constructed struct, reads as the
        /// empty string.
        /// </summary>
        public string value { 
            get {
                if (theVal == null)
                {
                    return "";
                }
                else 
                {
                    return theVal;
                }
            }
            set
            {
                theVal = value;
            } 
        }
  
        public String[] dataElts;
        /// <summary>
        /// Zero when dataElts is null, so indexes can be checked against it before any array is
        /// assigned.
        /// </summary>
        public ushort count{
            get
            {
                if (this.dataElts != null)
                    return (ushort)this.dataElts.Length;
                else return 0;
            }
        }

        /// <summary>
        /// Bounds-checked read: an index at or past count logs the 1-based position and returns ""
        /// instead of throwing; with two elements, getElt(2) logs index 3 and returns "".
        /// </summary>
        public string getElt(ushort index)
        {
            if (index >= this.count)
            {
                TdLogger.err("Wrong dataElts index:" + (index+1));
                return "";
            }
            return this.dataElts[index];
        }
    
        public string frame;
    }

    /// <summary>
    /// All members are static, so the whole program shares one connection, one receive buffer and
    /// one set of callbacks.
    /// </summary>
    public class EvnenixInterface
    {

        //------------------------------------code----------------------------------------------------//
        //status callback
        public delegate void NewStatusFct(ushort val);

        public delegate void ErrorFct(ResponseStruct resp);

        /// <summary>
        /// permanent is 0 for messages from displayMessage and 1 for those from
        /// displayPermanentMessage.
        /// </summary>
        public delegate void StringFct(SimplSharpString msg, ushort permanent);

        public delegate void ReadyFct();
        /// <summary>
        /// initModules calls it with initializing 1 and a percentage while modules load, then with
        /// 0 and 0 when done.
        /// </summary>
        public delegate void InitProgressFct(ushort initializing, ushort progress);

        public delegate void DeviceDataFct(SimplSharpString mac, SimplSharpString serialNb);

        //------------------------------------properties-------------------------------------------//
        private static string internalBuffer = "";
        //status property
        public static NewStatusFct onNewState { get; set; }

        public static ErrorFct errorFn { get; set; }

        public static StringFct newMessageFn { get; set; }

        public static ReadyFct onReady { get; set; }

        public static InitProgressFct onInit { get; set; }

        /// <summary>
        /// Receives 1 when the license is accepted, and 0 while license data is missing or when the
        /// key is rejected.
        /// </summary>
        public static NewStatusFct onLicenseStatueFn { get; set; }

        public static DeviceDataFct onDeviceDataFn { get; set; }

        /// <summary>
        /// Holds one parser per distinct template across all registers; processData offers each
        /// frame to these in list order.
        /// </summary>
        private static List<Parser> parserList = new List<Parser>();
        //--------------------------------------fields---------------------------
        private static readonly string FRAME_DELIMITER = ((char)(4)).ToString();

        //Lock objets
        private static readonly object lockObj = new object();
        /// <summary>
        /// Guards registerList and parserList while addFunctionRegister merges a new register.
        /// </summary>
        private static readonly object lockRegister = new object();
        /// <summary>
        /// Serializes writes to the socket so that frames from two senders cannot interleave.
        /// </summary>
        private static readonly object lockSend = new object();
        /// <summary>
        /// Serializes calls to newMessageFn.
        /// </summary>
        private static readonly object lockMessage = new object();
        /// <summary>
        /// Set while processData drains the buffer; since lock is reentrant on the same thread, a
        /// nested processData call from inside a callback only appends its data and returns,
        /// leaving the running loop to consume it.
        /// </summary>
        private static bool processBusy = false;
        /// <summary>
        /// Set by registerEachParser to the number of subscription requests sent and decremented
        /// for each reply containing Subscriptions; onReady fires when it reaches zero.
        /// </summary>
        private static int nbSubscriptionToProcess = 0;
        /// <summary>
        /// Order of this list is the order used by initModules and registerEachParser;
        /// addFunctionRegister decides who goes first.
        /// </summary>
        private static List<CallbackRegister> registerList = new List<CallbackRegister>();
        /// <summary>
        /// Normalized by checkUserLicense to lowercase text without dashes.
        /// </summary>
        private static string userLicence = "";
        private static string serialNb = "";
        /// <summary>
        /// Nothing in this class sets it back to false, so once accepted, later sends are no longer
        /// filtered.
        /// </summary>
        private static bool licenseIsValid = false;
        private static string macAddress = "";
        /// <summary>
        /// Set by initializeRestrictions; when true, unlicensed operation continues but send and
        /// registerEachParser skip layer and widget paths.
        /// </summary>
        private static bool restrictedVersion = false;

        /// <summary>
        /// Sent by checkUserLicense; processData recognizes the replies by their path and passes
        /// them to extractMac and extractResponseValue.
        /// </summary>
        private const String MAC_CMD = "{\"op\":\"get\", \"path\":\"DeviceObject/system/network/adapter/@props/macAddress\"}";
        private const String SERIAL_NB_CMD = "{\"op\":\"get\", \"path\":\"DeviceObject/system/serial/@props/serialNumber\"}";

        //------------------------------------methods----------------------------------------------//
        public static ushort addFunctionRegister(CallbackRegister newRegister)
        {
            int i;
            bool found;
            int indexReg;
            int j;
            // A null register returns 0 before anything is added or merged.
            lock (lockRegister)
            {
                if (newRegister != null)
                {
                    // Registers whose names contain EvnenixInputs or EvnenixImages go to the
                    // front, so initModules and registerEachParser handle them before the others.
                    if (newRegister.name.Contains("EvnenixInputs") || newRegister.name.Contains("EvnenixImages"))
                        registerList.Insert(0, newRegister);
                    else
                        registerList.Add(newRegister);
                }
                else
                {
                    return 0;
                }
                // Merges by template: a parser whose template is already known hands its callbacks
                // to the existing parser and is not itself kept, so one frame reaches every module
                // listening on that path through a single parser.
                for (i = 0; i < newRegister.parserList.Count; i++)
                {
                    try
                    {
                        if (parserList.Count == 0)
                        {
                            parserList.Add(newRegister.parserList[i]);
                        }
                        else
                        {
                            found = false;
                            for (j = 0; j < parserList.Count; j++)
                            {
                                found = newRegister.parserList[i].template == parserList[j].template;
                                if (found)
                                {
                                    for (indexReg = 0; indexReg < newRegister.parserList[i].callbackListCount; indexReg++)
                                    {
                                        parserList[j].addNewCallback(newRegister.parserList[i].getCallback(indexReg));
                                    }
                                    break;
                                }
                            }
                            if (!found)
                                parserList.Add(newRegister.parserList[i]);
                        }
                    }
                    catch (Exception e)
                    {
                        CrestronConsole.PrintLine(e.Message);
                        // An exception stops the merge and returns 0; the register stays in
                        // registerList and parsers merged so far stay in the shared list.
                        return 0;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Cuts the first frame out of buffer and returns it without its delimiter, dropping any
        /// text before the first '{'. For "xx{a}" + delimiter + "{b", the prefix goes, the
        /// delimiter sits at index 3, the length becomes 4, "{a}" is returned and buffer keeps
        /// "{b".
        /// </summary>
        protected static string extractFrame(ref string buffer)
        {
            String strframe = "";
            int beginFrame;
            int endFrame;

            // processData, the caller, already holds lockObj; lock is reentrant, so taking it
            // again here does not block.
            lock (lockObj)
            {
                beginFrame = buffer.IndexOf('{');
                endFrame = buffer.IndexOf((char)(4));
                if (beginFrame > 0)
                {
                    buffer = buffer.Remove(0, beginFrame);
                    beginFrame = 0;
                    endFrame = buffer.IndexOf((char)(4));
                }
                // Turns the delimiter index into a length that includes the delimiter, so the
                // delimiter leaves buffer together with the frame.
                endFrame++;
                strframe = buffer.Substring(beginFrame, endFrame);
                buffer = buffer.Remove(0, endFrame);
            }

            strframe = strframe.Replace(FRAME_DELIMITER, "");
            return strframe;
        }
        

        /// <summary>
        /// Transient status text, forwarded with permanent set to 0; nothing happens when no
        /// handler is set.
        /// </summary>
        public static void displayMessage(string theMessage)
        {
            lock (lockMessage)
            {
                if (newMessageFn != null)
                    newMessageFn(new SimplSharpString(theMessage), 0);
            }
        }

        public static void displayPermanentMessage(string theMessage)
        {
            lock (lockMessage)
            {
                if (newMessageFn != null)
                    newMessageFn(new SimplSharpString(theMessage), 1);
            }
        }

        public static void initializeRestrictions() {
            restrictedVersion = true;
        }

        /// <summary>
        /// Blocks the calling thread for millisec milliseconds by waiting on an event that is never
        /// set.
        /// </summary>
        protected static void delay(int millisec)
        {
            CEvent ev = new CEvent();
            ev.Reset();
            ev.Wait(millisec);
            ev.Close();
        }
        /// <summary>
        /// Calls each register's retrieveInfoFn in list order, reporting progress as
        /// (j+1)*100/Count; with 4 registers that is 25, 50, 75 and 100. It then waits 2.5 seconds
        /// before reporting 0, 0.
        /// </summary>
        public static void initModules()
        {
            int nbRegisters = registerList.Count - 1;

            if (onInit != null) onInit(1, 0);
            int j;
            CallbackRegister reg;

            for (j = 0; j < registerList.Count; j++)
            {
                if (onInit != null) onInit(1, (ushort)(((j+1)*100)/registerList.Count));
                // A monitoring register that is not already last moves to the end. The next
                // register then shifts into index j and is handled now, while the moved one is
                // reached again at the last index, where j < nbRegisters is false so it is not
                // moved twice.
                if (registerList[j].name.Contains("EvnenixMonitoring") && j < nbRegisters)
                {
                    reg = registerList[j];
                    registerList.Remove(reg);
                    registerList.Add(reg);
                }
                displayMessage("Initializing " + registerList[j].name + " ... ");
                if (registerList[j].retrieveInfoFn != null)
                    registerList[j].retrieveInfoFn();
            }

            delay(2500);
            if (onInit != null) onInit(0, 0);
            
        }

        
        /// <summary>
        /// Try to see if user license is valid
        /// </summary>
        /// <param name="theLicence"></param>
        public static void checkUserLicense(string theLicence)
        {
            // Dashes and case are removed so the key can be compared with the lowercase hex
            // digest.
            userLicence = theLicence.Replace("-", "").ToLower();
   
            // Replies arrive asynchronously in processData, which runs the license check once both
            // the MAC address and the serial number are known.
            EvnenixInterface.sendWithoutLicense(MAC_CMD);
            EvnenixInterface.sendWithoutLicense(SERIAL_NB_CMD);
            
        }

        /// <summary>
        /// Returns everything after "value": up to, but not including, the last character, with @
        /// and $ removed. For {"path":"p","value":"AB"} that is "AB" still in quotes, which the
        /// serial-number caller strips. On an exception the error is logged and "" is returned.
        /// </summary>
        protected static string extractResponseValue(string response)
        {
            String retVal = "";
            try
            {
                int valueBegin = response.IndexOf("\"value\":") + "\"value\":".Length;
                if (valueBegin > -1)
                {
                    int valueEnd = response.Length - valueBegin - 1;
                    retVal = response.Substring(valueBegin, valueEnd).Replace("@", "").Replace("$", "");
                }
            }
            catch (Exception e)
            {
                TdLogger.err("Could not extract Value from response:" + response + "\n" + e.Message);
            }
            return retVal;
        }
    
        /// <summary>
        /// Two lowercase hex digits per byte, so {0x0A, 0xFF} gives "0aff" and a 20-byte SHA-1
        /// digest gives 40 characters.
        /// </summary>
        public static string byteArrayToHexString(byte[] theByteArray)
        {
            StringBuilder hex = new StringBuilder(theByteArray.Length * 2);
            foreach (byte b in theByteArray)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Function to calculate the license key value
        /// It also tries to compare the license key values to see if we can validate the module
        /// </summary>
        protected static void calculateAndCheckLicence()
        {
            string data;
            byte[] hash;
            string userHash;

            // Reached when the key or one of the device values is still empty, for instance after
            // a failed extraction; status 0 is reported and nothing is hashed.
            if (userLicence == ""
                || macAddress == ""
                || serialNb == "")
            {
                displayPermanentMessage("WAITING LICENSE INFORMATIONS ...");
                if (onLicenseStatueFn != null)
                    onLicenseStatueFn(0);
                return;
            }

            if (onDeviceDataFn != null)
                onDeviceDataFn(macAddress, serialNb);
         
            
            // The digest input is the formatted MAC address, then the serial number, then a fixed
            // string.
            data = macAddress + serialNb + "LICENSE_SALT_PLACEHOLDER";

            hash = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(data));
            
            //Hexa string to compare data

            userHash = byteArrayToHexString(hash);
            // The entered key is accepted when it occurs anywhere within the hex digest.
            if (userHash.ToLower().Contains(userLicence))
            {
                licenseIsValid = true;
                TdLogger.log("LICENCE IS VALID");
                displayMessage("VALID LICENSE FOUND");
                if (onLicenseStatueFn != null)
                    onLicenseStatueFn(1);
                // Acceptance immediately sends the subscription requests for every register.
                registerEachParser();
            }

            else
            {
                TdLogger.log("LICENCE IS NOT VALID");
                displayPermanentMessage("INVALID LICENSE");
                if (onLicenseStatueFn != null)
                    onLicenseStatueFn(0);
                return;
            }

        }

        /// <summary>
        /// Function called each time we receive data from Evnenix
        /// This function call other parsing functions to deserialize 
        /// the json response
        /// </summary>
        /// <param name="fromServer">The string received from the unit</param>
        protected static void processData(string fromServer)
        {
            string currentFrame = "";

            int beginObject;
            int endObject;
            // Everything below runs under lockObj, so data arriving on other threads waits until
            // the buffer has been drained.
            lock (EvnenixInterface.lockObj)
            {
                EvnenixInterface.internalBuffer += fromServer;
                if (processBusy)
                    return;

                processBusy = true;
                while (true)
                {
                    // A frame is extracted only when both a '{' and a delimiter are present;
                    // otherwise the loop ends and partial data stays buffered for the next call.
                    if ((beginObject = EvnenixInterface.internalBuffer.IndexOf('{')) >= 0
                        && ((endObject = EvnenixInterface.internalBuffer.IndexOf((char)(4))) >= 0)
                        )
                    {

                        // Get Frame and pop it from internal Buffer
                        try
                        {
                            currentFrame = EvnenixInterface.extractFrame(ref EvnenixInterface.internalBuffer);
                        }
                        catch (Exception e)
                        {
                            TdLogger.err("Exception: " + e.Message);
                            continue;
                        }
                        try
                        {
                            // Each subscription acknowledgement counts down
                            // nbSubscriptionToProcess, so with 3 registers onReady fires on the
                            // third; these frames never reach the parsers.
                            if (currentFrame.Contains("Subscriptions"))
                            {
                                nbSubscriptionToProcess--;
                                if (nbSubscriptionToProcess == 0 && onReady != null)
                                {
                                    onReady();
                                }
                                continue;
                            }
                            if (string.IsNullOrEmpty(currentFrame))
                            {
                                continue;
                            }

                            // Each license reply triggers the check only when the other value is
                            // already known, so the check runs once both have arrived, whatever
                            // their order.
                            if (currentFrame.Contains("DeviceObject/system/network/adapter/@props/mac"))
                            {
                                extractMac(currentFrame);
                                if (serialNb.Length > 0)
                                    calculateAndCheckLicence();
                            }
                            else if (currentFrame.Contains("DeviceObject/system/serial/@props/serialNum"))
                            {
                                serialNb = extractResponseValue(currentFrame).Replace("\"", "");
                                if (macAddress.Length > 0)
                                    calculateAndCheckLicence();
                            }
                            else if (currentFrame.Contains("{\"error\":{\"code\":"))
                            {
                                // Error frames go to errorFn as a ResponseStruct carrying code and
                                // message, or to the log when no handler is set.
                                if (errorFn != null)
                                {
                                    ErrorsHandler errorHandle = ErrorsHandler.deserialize(currentFrame);
                                    ResponseStruct toReturn = new ResponseStruct();
                                    toReturn.dataElts = new string[2];
                                    toReturn.dataElts[0] = errorHandle.error.code;
                                    toReturn.dataElts[1] = errorHandle.error.message;
                                    toReturn.value = "ERROR";
                                    errorFn(toReturn);
                                }
                                else TdLogger.err("Evnenix Error: " + currentFrame);
                                continue;
                            }

                            else
                            {
                                bool found = false;
                                // The first parser whose retrieveDataResp returns true consumes
                                // the frame and later parsers never see it, so parserList order
                                // decides which one handles overlapping templates.
                                for (int i = 0; (parserList != null && i < parserList.Count); i++)
                                {
                                    found |= EvnenixInterface.parserList[i].retrieveDataResp(currentFrame);
                                    if(found)
                                        break;
                                }

                                if (!found)
                                    CrestronConsole.PrintLine("Not handled:" + currentFrame);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure in one frame is logged and the loop moves on to the next
                            // frame.
                            TdLogger.err("Could not process frame: " + currentFrame + "\n" + e.Message);
                        }

                    }
                    else
                    {
                        break;
                    }
                }
                processBusy = false;
            }

        }
        /// <summary>
        /// Function to extract the MAC address from the unit
        /// JSON { "value":[142,122,1,1,72,89], "props":{"type":"ArrayInt"}}
        /// </summary>
        /// <param name="response"></param>
        private static void extractMac(string response)
        {

            // Takes the text between the first '[' and the first ']', splits it on commas and
            // writes each number as two uppercase hex digits joined by dashes; [142,122,1,1,72,89]
            // becomes 8E-7A-01-01-48-59.
            int indexMACStart = response.IndexOf('[') + 1;
            int indexMACEnd = response.IndexOf(']') - indexMACStart;

            try
            {
                // Cleared first, so after a parse error it holds only the parts converted before
                // the failure.
                macAddress = "";
                string hex = response.Substring(indexMACStart, indexMACEnd);
                string[] mac = hex.Split(',');
                for (int i = 0; i < mac.Length; i++)
                {
                    if (i != 0)
                    {
                        macAddress += "-";
                    }

                    macAddress += int.Parse(mac[i]).ToString("X2");
                }
                CrestronConsole.PrintLine("MAC ADDRESS = " + macAddress);
            }
            catch (Exception e)
            {
                TdLogger.err("Could not extract MAC address: " + e.Message);
            }
        }

        /// <summary>
        /// [UTILITY FUNCTION]
        /// Function building clean get Evnenix function
        /// </summary>
        /// <param name="path"> The path of the element to read </param>
        /// <returns> The json closed path to send to the Evnenix </returns>
        public static string buildGetFunction(string path)
        {
            // path is inserted as is, without JSON escaping; for a/b the result is
            // {"op":"get","path":"a/b"}.
            return "{\"op\":\"get\",\"path\":\"" + path + "\"}";
        }

        /// <summary>
        /// [UTILITY FUNCTION]
        /// Function trying to parse a string into a boolean
        /// </summary>
        /// <param name="toParse"> The string to parse </param>
        /// <returns> A unsigned short corresponding to a Boolean, true=1, false=0 </returns>
        public static ushort isValueTrue(string toParse)
        {
            // Substring test, so any text containing true, such as a whole JSON fragment, yields
            // 1.
            return (toParse.Contains("true")) ? (ushort)1 : (ushort)0;
        }

        /// <summary>
        /// [UTILITY FUNCTION]
        /// Function trying to parse a string into a boolean
        /// </summary>
        /// <param name="toParse">The string to parse</param>
        /// <returns>A unsigned short corresponding to a Boolean, true=1, false=0</returns>
        public static ushort isValueFalse(string toParse)
        {
            // Substring test, so any text containing false yields 1 and everything else 0.
            return (toParse.Contains("false")) ? (ushort)1 : (ushort)0;
        }

        /// <summary>
        /// [UTILITY FUNCTION]
        /// Function to cast a unsigned int into a signed int to support negative value
        /// </summary>
        /// <param name="val"> The value to convert </param>
        /// <returns> The signed value </returns>
        public static short getSignedValue(int val)
        {
            // Keeps the low 16 bits, so 65535 becomes -1 and 32768 becomes -32768.
            return (short)val;
        }

        public static short calculatePos(int val1, int val2)
        {
            // Integer division truncates: calculatePos(100, 51) is 100 - 25 = 75, and the result
            // is cut to 16 bits.
            return (short)(val1 - (val2 / 2));
        }

        /// <summary>
        /// [UTILITY FUNCTION]
        /// Function to cast a string into a signed int
        /// </summary>
        /// <param name="val"> The value to convert </param>
        /// <returns> The short value </returns>
        public static short getSignedValueFromString(string val)
        {
            short retVal = 0;
            try
            {
                // Text that is not a number or lies outside -32768..32767 throws, is logged and
                // gives 0.
                retVal = short.Parse(val);
            }
            catch (Exception e)
            {
                TdLogger.err("Could not convert value to short because of Exception: " + e.Message);
            }
            return retVal;
        }

        /// <summary>
        /// [UTILITY FUNCTION]
        /// Function extracting value from a JSON response 
        /// </summary>
        /// <param name="toParse"> The JSON string to parse</param>
        /// <returns> The extracted value</returns>
        public static string extractValueString(string toParse)
        {
            // Removes every "value": and every double quote, so "value":"abc" becomes abc.
            return toParse.Replace("\"value\":", "").Replace("\"", "");
        }



        //------------------------public function----------------------------------------//
        private static Tcp client;

        /// <summary>
        /// Connect to an Evnenix ip address
        /// </summary>
        /// <param name="ip"> the ip address to reach </param>
        /// <param name="port"> the port to communicate </param>
        /// <param name="bufferSize"> the internal buffer size </param>
        public static ushort connect(string ip, ushort port, uint bufferSize)
        {
            // The Tcp client is created on the first call only; later calls disconnect and
            // reconnect the existing one, so ip, port and bufferSize are then ignored and
            // setIPAddress is the way to change the address.
            if(client == null)
                client = new Tcp(ip, port, bufferSize, new Tcp.NewStatusFct(newConnectionState), new Tcp.NewDataFct(processData));
            else client.disconnect();
            // Clearing the buffer keeps a partial frame from the old connection from being joined
            // with data from the new one.
            lock (lockObj) internalBuffer = "";
            return client.connect();
        }

        /// <summary>
        ///  Set ip address manually this is very handy for dynamic s+ module
        ///  and you couldn't call a connect function from this lib
        /// </summary>
        /// <param name="ip"> the address to reach </param>
        public static void setIPAddress(string ip)
        {
            // Has no effect until connect has created the client.
            if (client != null)
                client.setIPAddress(ip);
        }


        public static void initializeParsers()
        {
            registerEachParser();
        }

        /// <summary>
        /// Function to register each callback function and subscribe to 
        /// event by Evnenix protocol
        /// </summary>
        protected static void registerEachParser()
        {
            // Builds one replace request on Subscriptions/add per register, separated by the frame
            // delimiter, and send adds the final one. With templates A and B in the first register
            // and C in the second, the text is {..."value":[A,B]} delimiter {..."value":[C]}.
            StringBuilder sendBuffer = new StringBuilder();

            // One reply per register is expected, including registers whose value array stays
            // empty.
            nbSubscriptionToProcess = registerList.Count;

            for (int i = 0; i < registerList.Count; i++)
            {
                sendBuffer.Append("{\"op\":\"replace\",\"path\":\"Subscriptions/add\",\"value\":[");
                for (int j = 0; j < registerList[i].parserList.Count; j++)
                {
                    // In the restricted version, layer templates are left out unless they mention
                    // source, a control label, a capability or status/@props/up. Any template with
                    // status/@props/down is left out, and so are widget templates without source
                    // and any @props/isEnabled template.
                    if (!registerList[i].parserList[j].registerForNotification) continue;
                    if (restrictedVersion) {
                        if (
                            ((registerList[i].parserList[j].template.Contains("$layer")) && (!registerList[i].parserList[j].template.Contains("source")) && (!registerList[i].parserList[j].template.Contains("control/@props/label")) && (!registerList[i].parserList[j].template.Contains("@props/capability")) && (!registerList[i].parserList[j].template.Contains("status/@props/up")))
                            || registerList[i].parserList[j].template.Contains("status/@props/down")) continue;


                        if ((registerList[i].parserList[j].template.Contains("$widget")) && !registerList[i].parserList[j].template.Contains("source")
                            || (registerList[i].parserList[j].template.Contains("@props/isEnabled")))
                            continue;
                    }
                    // A comma goes in only when something already follows the opening bracket.
                    if (sendBuffer[sendBuffer.Length - 1] != '[') sendBuffer.Append(",");
                    // The _?_VAL_!_ marker in a template becomes the * wildcard in the
                    // subscription path.
                    sendBuffer.Append(registerList[i].parserList[j].template.Replace("_?_VAL_!_", "*"));
                }
                sendBuffer.Append("]}");
                if (i < registerList.Count - 1)
                {
                    sendBuffer.Append(FRAME_DELIMITER);
                }
            }

            // The whole batch passes through send, so its license gate and restricted filter see
            // the concatenated text as one string.
            send(sendBuffer.ToString());
        }


        //------------------status function-----------
        /// <summary>
        /// Function to change the connection status
        /// This is called by the socket connection itself
        /// </summary>
        /// <param name="newState">The connected status 1= connected; 0= disconnected</param>
        public static void newConnectionState(ushort newState)
        {
            // The newState argument is ignored; the reported state is read from
            // client.isConnected.
            if (onNewState != null)
                onNewState((ushort)(client.isConnected ? 1 : 0));
        }

        /// <summary>
        /// Bypasses the license gate; used for the MAC and serial queries that the license check
        /// itself needs.
        /// </summary>
        protected static void sendWithoutLicense(string data)
        {
            lock (lockSend)
            {
                if (client == null)
                {
                    TdLogger.err(" Module is not initialized");
                    return;
                }

                client.sendData(data + FRAME_DELIMITER);
            }
        }

        /// <summary>
        /// Function to send a string to Evnenix unit
        /// </summary>
        /// <param name="data">The string to send</param>
        public static void send(string data)
        {

            // Without an accepted license, a non-restricted build drops every send and shows
            // INVALID LICENSE, while a restricted build drops only layer and widget paths and lets
            // the rest through.
            if (!licenseIsValid)
            {
                if (restrictedVersion)
                {
                    // These rules differ from registerEachParser's: control labels are not exempt,
                    // and @props/enable is blocked as well as @props/isEnabled.
                    if (((data.Contains("$layer")) && (!data.Contains("source")) && (!data.Contains("@props/capability")) && (!data.Contains("status/@props/up")))
                        || data.Contains("status/@props/down"))
                        return;

                    if ((data.Contains("$widget")) && !data.Contains("source")
                        || (data.Contains("@props/isEnabled") || data.Contains("@props/enable")))
                        return;
                }
                else
                {
                    displayMessage("INVALID LICENSE");
                    return;
                }
            }
            lock (lockSend)
            {
                if (client == null)
                {
                    TdLogger.err(" Module is not initialized");
                    return;
                }

                // Every outgoing frame ends with the delimiter, matching how incoming frames are
                // split.
                client.sendData(data + FRAME_DELIMITER);
            }
        }

        /// <summary>
        /// Disconnect from the remote unit
        /// </summary>
        public static void disconnect()
        {
            if (client != null)
                client.disconnect();     
        }

        /// <summary>
        /// Enable crestron log to see deserialize debug information
        /// 
        /// </summary>
        /// <param name="val">per default 0, if 1 = enable, if 0 = disable</param>
        public static void enableSimplSharpLog(ushort val)
        {
            // Any nonzero value enables logging.
            TdLogger.enabled = val != 0;
        }
    }
}
