/*
 * Json.NET models for an input plug's status. InputPlugStatus pairs the plug's own properties with
 * its signal, whose details sit one level down under signal.props. Each bool flag has a ushort
 * twin that its setter writes as 1 or 0, so deserializing the bool also fills a numeric copy for
 * code that reads integers. A flag missing from the JSON leaves both members at their defaults,
 * false and 0, which agree.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Crestron.SimplSharp;



namespace libEvnenix.json.inputs
{
    public class InputPlugProps
    {
        /// <summary>
        /// Null when the JSON omits the array.
        /// </summary>
        public List<string> hdcpValidity
        {
            get;
            set;
        }

        /// <summary>
        /// Kept in step only through the isAvailable setter; assigning this field directly leaves
        /// isAvailable unchanged.
        /// </summary>
        public ushort uIsAvailable;

        /// <summary>
        /// Protected, so Json.NET does not bind it by default; the JSON value reaches it through
        /// the public isAvailable property.
        /// </summary>
        protected bool _isAvailable;
        public bool isAvailable
        {
            get
            {
                return _isAvailable;
            }
            set
            {
                _isAvailable = value;
                // True maps to 1 and false to 0, so this path never stores any other value in the
                // ushort.
                uIsAvailable = (ushort) (value == true ? 1 : 0);
            }
        }

        public string ledColor
        {
            get;
            set;
        }

        public string plug
        {
            get;
            set;
        }

        public string type
        {
            get;
            set;
        }

        public List<string> typeValidity
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Video signal details; integer members stay 0 when their key is absent from the JSON.
    /// </summary>
    public class InputPlugSignalProps
    {
        public int aspectHeight
        {
            get;
            set;
        }

        public int aspectWidth
        {
            get;
            set;
        }

        public string colorDepth
        {
            get;
            set;
        }

        public string colorSpace
        {
            get;
            set;
        }

        public string currentFormat
        {
            get;
            set;
        }

        public int fieldFrequency
        {
            get;
            set;
        }

        public int formatHeight
        {
            get;
            set;
        }

        public string formatKind
        {
            get;
            set;
        }

        public string formatName
        {
            get;
            set;
        }

        public int formatWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Written by the hasAvi setter and mirrors that bool, like the other u-prefixed members in
        /// this class.
        /// </summary>
        public ushort uHasAvi
        {
            get;
            set;
        }

        protected bool _hasAvi;
        public bool hasAvi
        {
            get
            {
                return _hasAvi;
            }
            set
            {
                _hasAvi = value;
                uHasAvi = (ushort)(value == true ? 1 : 0);
            }
        }

        public int imageHeight
        {
            get;
            set;
        }

        public int imageWidth
        {
            get;
            set;
        }

        public string isHdcp
        {
            get;
            set;
        }

        /// <summary>
        /// The same 1/0 mirror for isValid; setting it directly does not change isValid.
        /// </summary>
        public ushort uIsValid
        {
            get;
            set;
        }

        protected bool _isValid;
        public bool isValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
                uIsValid = (ushort)(value == true ? 1 : 0);
            }
        }

        public int lineFrequency
        {
            get;
            set;
        }

        public ushort uOutOfCapability
        {
            get;
            set;
        }

        protected bool _outOfCapability;
        public bool outOfCapability
        {
            get
            {
                return _outOfCapability;
            }
            set
            {
                _outOfCapability = value;
                uOutOfCapability = (ushort)(value == true ? 1 : 0);
            }
        }

        public string scanType
        {
            get;
            set;
        }

        public int signalHeight
        {
            get;
            set;
        }

        public int signalWidth
        {
            get;
            set;
        }

        public int slot
        {
            get;
            set;
        }

        /// <summary>
        /// syncPolH and syncPolV follow the same bool-plus-ushort pattern; uSyncPolV is a public
        /// field rather than a property but is written the same way.
        /// </summary>
        public ushort uSyncPolH
        {
            get;
            set;
        }

        protected bool _syncPolH;
        public bool syncPolH
        {
            get
            {
                return _syncPolH;
            }
            set
            {
                _syncPolH = value;
                uSyncPolH = (ushort)(value == true ? 1 : 0);
            }
        }

        public ushort uSyncPolV;

        protected bool _syncPolV;
        public bool syncPolV
        {
            get
            {
                return _syncPolV;
            }
            set
            {
                _syncPolV = value;
                uSyncPolV = (ushort)(value == true ? 1 : 0);
            }
        }

        public int syncSizeH
        {
            get;
            set;
        }

        public int syncSizeV
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Wrapper matching the nested signal.props shape of the JSON.
    /// </summary>
    public class Signal
    {
        public InputPlugSignalProps props
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Top-level model; props or signal is null when its key is missing, so check them before
    /// reaching nested members.
    /// </summary>
    public class InputPlugStatus
    {
        public InputPlugProps props
        {
            get;
            set;
        }

        public Signal signal
        {
            get;
            set;
        }
    }


}
