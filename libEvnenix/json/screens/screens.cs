/*
 * Json.NET models for a screen's status and size, plus ScreenStatusValue, which parses a JSON
 * string and reports success as a ushort. As in the other models, setting isStacked writes a 1 or
 * 0 copy into uIsStacked.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Crestron.SimplSharp;



namespace libEvnenix.json.screens
{
    public class ScreenStatusProps
    {
        public int capabilities
        {
            get;
            set;
        }

        public List<string> hasOverlapWarning
        {
            get;
            set;
        }

        public ushort uIsStacked
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the backing members in the other models, this one is public, so setting it
        /// directly, including from a JSON key of that name, skips the uIsStacked update.
        /// </summary>
        public bool _isStacked
        {
            get;
            set;
        }

        public bool isStacked
        {
            get 
            {
                return _isStacked;
            }
            set
            {
                _isStacked = value;
                uIsStacked = (ushort)(_isStacked == true ? 1 : 0);
            }
        }

        public ushort layerCount
        {
            get;
            set;
        }

        public string mixingMode
        {
            get;
            set;
        }

        public string mode
        {
            get;
            set;
        }

        public ushort outputCount
        {
            get;
            set;
        }

        public string transitionGroup
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Matches the nested size.props object that holds sizeH and sizeV.
    /// </summary>
    public class Size
    {
        public ScreenStatusSizeProps props
        {
            get;
            set;
        }
    }

    public class ScreenStatusSizeProps
    {
        public int sizeH
        {
            get;
            set;
        }
        public int sizeV
        {
            get;
            set;
        }

    }

    public class ScreenStatus
    {
        public ScreenStatusProps props
        {
            get;
            set;
        }

        public Size size
        {
            get;
            set;
        }

    }

    public class ScreenStatusValue
    {
        private ScreenStatus _value;
        public ScreenStatus value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Returns 1 only when a non-null object comes back, and 0 after a throw or a null result
        /// such as the JSON literal null. A throw skips the assignment, so value keeps its previous
        /// contents, while a null result overwrites it with null.
        /// </summary>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<ScreenStatus>(toParse);
                if (value != null)
                    return 1;

            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }        
    }

}
