/*
 * Matches '/'-separated response frames against a template and hands the extracted fields to
 * registered callbacks. The constructor splits the template into literal fragments (templateElts)
 * and the positions of placeholder segments (indexArray), and neither changes afterwards.
 * retrieveDataResp first checks that every fragment appears in the input. It then copies the input
 * segments found at the placeholder positions, takes the text after the "value": tag, and invokes
 * each callback in the order it was added. A callback is only notified of frames that arrive after
 * it has been added with addNewCallback.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronLogger;
using System.Linq;
using System.Text;



namespace libEvnenix
{
    public class Parser
    {
        /// <summary>
        /// A template segment is a placeholder only when it both starts with BEGIN and ends with
        /// END; any other segment is literal text.
        /// </summary>
        public const string BEGIN = "_?_";
        public const string END = "_!_";
        public const string VALUE_TAG = "\"value\":";
        /// <summary>
        /// Zero-based positions of each placeholder segment in the '/'-split template; the same
        /// positions are read from the '/'-split input.
        /// </summary>
        int[] indexArray;
        /// <summary>
        /// Literal runs between placeholders, rebuilt with '/' separators; they are matched only by
        /// substring search, never by position.
        /// </summary>
        string[] templateElts;
        int templateEltCount;
        List<libEvnenix.parser.CallbackRegister.CallbackFunction> callbackLists;
        public string template{
            get;
            protected set;
        }

        public bool registerForNotification
        {
            get;
            protected set;
        }

        public int callbackListCount
        {
            get
            {
                return callbackLists.Count;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when index is outside 0 to callbackListCount - 1.
        /// </summary>
        public libEvnenix.parser.CallbackRegister.CallbackFunction getCallback(int index)
        {
            libEvnenix.parser.CallbackRegister.CallbackFunction cBack = null;
            if (index >= 0 && index < callbackLists.Count)
                cBack = callbackLists[index];

            return cBack;
        }

        public Parser(string theTemplate)
        {
            registerForNotification = true;
            template = theTemplate;
            parseTemplate( template.Split('/').ToList<string>()  );
            callbackLists = new List<libEvnenix.parser.CallbackRegister.CallbackFunction>();


        }


        public Parser(string theTemplate,bool registerFlag) : this(theTemplate)
        {
          // Runs after the chained constructor, so it overrides the true value set there.
          registerForNotification = registerFlag;
        }


        public void addNewCallback(libEvnenix.parser.CallbackRegister.CallbackFunction fn)
        {
            // Adding the same delegate a second time is ignored, so one callback fires at most
            // once per frame.
            if (callbackLists.Contains(fn) == false)
               callbackLists.Add(fn);
        }

        // parse the template. Determine the indices of the data to store in the dataElts
        private void parseTemplate(List<string> elts)
        {
            List<int> idxs = new List<int>();
            List<string> eltArray = new List<string>();
            templateEltCount = elts.Count;
            StringBuilder sb = new StringBuilder();

            for (int idx = 0; idx < elts.Count; idx++)
            {
                // Example: "a/b/_?_x_!_/c/d" splits into five segments; "a/b/" is flushed when
                // index 2 is reached, 2 is recorded, and "c/d/" is left for the final step.
                if (elts[idx].StartsWith(BEGIN) && elts[idx].EndsWith(END))
                {

                    // Flushing only a non-empty builder means adjacent placeholders produce no
                    // empty fragment between them.
                    if (sb.Length > 0)
                    {
                        eltArray.Add(sb.ToString());
                        sb = new StringBuilder();
                    }

                    idxs.Add(idx);
                }
                else
                {
                    sb.Append(elts[idx]);
                    sb.Append("/");
                }

            }

            if (sb.Length > 0)
            {
                // In the example, "c/d/" becomes "c/"; fragments flushed earlier keep their
                // trailing slash.
                eltArray.Add(sb.ToString().Substring(0, sb.Length - 2 )); // drop the trailing slash and the character before it
            }

            templateElts = eltArray.ToArray();
            indexArray = idxs.ToArray();                       
        }

        // parse the response from server
        // after successful parse, trigger our callback with the ResponseStruct parameter
        public bool retrieveDataResp( string input )
        {
            bool result = true;
            // Stops at the first missing fragment; with no literal fragments, result stays true
            // and every input is accepted.
            for (int i = 0; i < templateElts.Length && result;i++)
            {
                result = input.Contains(templateElts[i]);
                
            }


            if (result )
            {
                try
                {

                    string[] data = input.Split('/');
                    ResponseStruct resp = default(ResponseStruct);

                    resp.status = true;
                    resp.dataElts = new string[indexArray.Length];


                    for (int j = 0; j < indexArray.Length; j++)
                    {
                        try 
                        {  
                            // If the input has fewer segments than a placeholder index, the
                            // exception marks status false, and every dataElts entry from that one
                            // on stays null.
                            resp.dataElts[j] = data[indexArray[j]];                           
                        }
                        catch (Exception e) 
                        {
                            TdLogger.err("Exception :" + e.Message);
                            resp.status = false;
                            break;
                        }
                    }

                    // When the tag is absent, IndexOf gives -1, so startValueIdx is
                    // VALUE_TAG.Length - 1 and the check below fails; value and frame then stay
                    // unset.
                    int startValueIdx = input.IndexOf(VALUE_TAG) + VALUE_TAG.Length;
                    if (startValueIdx >= VALUE_TAG.Length)
                    {
                        // The minus one drops the input's last character; for example, an input
                        // ending in "value":42} yields "42".
                        int valueLength = input.Length - startValueIdx - 1;
                        resp.value = input.Substring(startValueIdx, valueLength).Replace("@", "").Replace("$", "");
                        resp.frame = input;
                    }

                    // Every callback receives resp; one that throws is logged, and the rest still
                    // run.
                    for (int i = 0; i < callbackLists.Count; i++)
                    {
                        try
                        {
                            callbackLists[i].Invoke(resp);
                        }

                        catch (Exception e)
                        {
                            CrestronLogger.WriteToLog("Evnenix-ERR: Could not process following msg in Simpl+ because of exception. Msg:" + resp.frame, 0x1);
                            CrestronLogger.WriteToLog("Evnenix-ERR: Msg:" + e.Message, 0x1);

                        }
                      
                    }
                }catch (Exception e)
                {
                    TdLogger.err("Could not parse incoming data: "+ e.Message);
                    
                }
            }
            // Reflects only the fragment match, not resp.status or a parse failure caught above.
            return result;

        }
        
    }



        
}
