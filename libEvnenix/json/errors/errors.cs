/*
 * Json.NET model for an error reply shaped like {"error":{"code":...,"message":...}}; deserialize
 * returns the filled handler, or null after logging when parsing throws.
 */
using System;
using Newtonsoft.Json;
using Crestron.SimplSharp;



namespace libEvnenix.json.errors
{
    public class Error
    {
        public string code
        {
            get;
            set;
        }

        public string message
        {
            get;
            set;
        }

    }

    public class ErrorsHandler
    {
        public Error error
        {
            get;
            set;
        }

        /// <summary>
        /// Callers must check for null, and a missing error key leaves error null inside a non-null
        /// handler.
        /// </summary>
        public static ErrorsHandler deserialize(string toParse)
        {
            ErrorsHandler newObj = null;
            try
            {
                newObj = JsonConvert.DeserializeObject<ErrorsHandler>(toParse);
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ErrorsHandler. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);

            }
            return newObj;
        }        
    }

}
