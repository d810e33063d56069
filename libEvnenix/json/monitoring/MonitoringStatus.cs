/*
 * Holds monitoring status for a signal format and for a physical plug as read from JSON.
 * MonitoringStatus and MonitoringPlugStatus each have a Value wrapper that parses a string, stores
 * the result in its value field and returns ushort 1 on success or 0 on failure. Each boolean flag
 * is backed by a protected field and paired with a ushort copy that the boolean setter refreshes
 * to 1 or 0. Properties missing from the JSON keep their defaults: null for strings and lists, 0
 * for numbers, and false and 0 for flags.
 */
using System.Collections.Generic;

namespace libEvnenix.json.monitoring
{
    /// <summary>
    /// Format-level status. Each property maps to the JSON key of the same name, and Newtonsoft
    /// fills it through the public setters, so the boolean setters run during parsing and update
    /// their ushort copies.
    /// </summary>
    public class MonitoringStatus
    {
        private string _format;
        public string format
        {
            get { return _format; }
            set { _format = value; }
        }

        private ushort _uFormatIsInterlaced;
        public ushort uFormatIsInterlaced
        {
            get { return _uFormatIsInterlaced; }
            set { _uFormatIsInterlaced = value; }
        }

        /// <summary>
        /// Example: JSON with "formatIsInterlaced": true runs this setter, leaving
        /// formatIsInterlaced true and uFormatIsInterlaced 1. JSON that carries only
        /// "uFormatIsInterlaced": 1 sets the number but leaves the flag false, because the ushort
        /// setter does not write back.
        /// </summary>
        protected bool _formatIsInterlaced;
        public bool formatIsInterlaced
        {
            get { return _formatIsInterlaced; }
            set
            {
                _formatIsInterlaced = value;
                uFormatIsInterlaced = (ushort) (_formatIsInterlaced ? 1 : 0);
            }
        }

        private string _formatKind;
        public string formatKind
        {
            get { return _formatKind; }
            set { _formatKind = value; }
        }

        private List<string> _internalFormatValidity;
        public List<string> internalFormatValidity
        {
            get { return _internalFormatValidity; }
            set { _internalFormatValidity = value; }
        }

        private ushort _uIsAvailable;
        public ushort uIsAvailable
        {
            get { return _uIsAvailable; }
            set { _uIsAvailable = value; }
        }

        protected bool _isAvailable;
        public bool isAvailable
        {
            get { return _isAvailable; }
            set
            {
                _isAvailable = value;
                uIsAvailable = (ushort) (_isAvailable ? 1 : 0);
            }
        }

        private ushort _uIsBusy;
        public ushort uIsBusy
        {
            get { return _uIsBusy; }
            set { _uIsBusy = value; }
        }

        protected bool _isBusy;
        public bool isBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                uIsBusy = (ushort) (_isBusy ? 1 : 0);
            }
        }

        private ushort _uIsEnabled;
        public ushort uIsEnabled
        {
            get { return _uIsEnabled; }
            set { _uIsEnabled = value; }
        }

        protected bool _isEnabled;
        public bool isEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                uIsEnabled = (ushort) (_isEnabled ? 1 : 0);
            }
        }

        /// <summary>
        /// Unlike the flags above and unlike ImageLibraryStatus.isValid, which is a bool, this
        /// value is kept as the raw string and has no ushort copy.
        /// </summary>
        private string _isValid;
        public string isValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        private string _lock;
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the property name, so the property binds to
        /// the JSON key "lock".
        /// </summary>
        public string @lock
        {
            get { return _lock; }
            set { _lock = value; }
        }

        private List<string> _masterFormatValidity;
        public List<string> masterFormatValidity
        {
            get { return _masterFormatValidity; }
            set { _masterFormatValidity = value; }
        }

        private List<string> _masterRateValidity;
        public List<string> masterRateValidity
        {
            get { return _masterRateValidity; }
            set { _masterRateValidity = value; }
        }

        private string _mode;
        public string mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        private int _rate;
        public int rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        private string _ref;
        public string @ref
        {
            get { return _ref; }
            set { _ref = value; }
        }

        /// <summary>
        /// This is held as a short, so a JSON number outside -32768 to 32767 makes Newtonsoft
        /// throw; deserialize catches that and returns 0.
        /// </summary>
        private short _sizeH;
        public short sizeH
        {
            get { return _sizeH; }
            set { _sizeH = value; }
        }

        /// <summary>
        /// The same short range limit as sizeH applies here.
        /// </summary>
        private short _sizeV;
        public short sizeV
        {
            get { return _sizeV; }
            set { _sizeV = value; }
        }

        private int _totalH;
        public int totalH
        {
            get { return _totalH; }
            set { _totalH = value; }
        }

        private int _totalV;
        public int totalV
        {
            get { return _totalV; }
            set { _totalV = value; }
        }

        /// <summary>
        /// This is a plain int with no ushort copy; when the key is absent from the JSON it stays
        /// 0.
        /// </summary>
        private int _widgetUsed;
        public int widgetUsed
        {
            get { return _widgetUsed; }
            set { _widgetUsed = value; }
        }
    }

    public class MonitoringStatusValue
    {
        /// <summary>
        /// Replaced on every parse that returns normally, including one that yields null; left as
        /// before when parsing throws.
        /// </summary>
        public MonitoringStatus value;

        /// <summary>
        /// Deserialize Json string into MonitoringStatus object
        /// </summary>
        /// <param name="toParse">String containing  Json that define MonitoringStatus object</param>
        /// <returns>1 on success, 0 otherwise</returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // A malformed string, or a value that cannot convert to a property's type, throws
                // here and is handled by the catch below.
                value = Newtonsoft.Json.JsonConvert.DeserializeObject<MonitoringStatus>(toParse);

                // A JSON null literal gives null without an exception, so the method returns 0 and
                // logs nothing.
                if (value != null)
                    return 1;
            }
            catch (System.Exception e)
            {
                // The whole input is written to the log, so a large payload produces a long log
                // line.
                TdLogger.err("Cannot deserialize MonitoringStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }

            return 0;
        }
    }

    /// <summary>
    /// Per-plug status. Its flags follow the same pattern as MonitoringStatus, with setters keeping
    /// uHcdpWarning, uIsAvailable, uIsHdmiMode and uIsMonitorDetected at 1 or 0.
    /// </summary>
    public class MonitoringPlugStatus
    {
        private string _colorDepth;
        public string colorDepth
        {
            get { return _colorDepth; }
            set { _colorDepth = value; }
        }

        private string _colorSpace;
        public string colorSpace
        {
            get { return _colorSpace; }
            set { _colorSpace = value; }
        }

        /// <summary>
        /// Typed as List&lt;object&gt;, so each entry holds whatever Newtonsoft builds for an
        /// untyped value, such as a string or a JSON token object, and callers must cast or inspect
        /// it.
        /// </summary>
        private List<object> _colorSpaceValidity;
        public List<object> colorSpaceValidity
        {
            get { return _colorSpaceValidity; }
            set { _colorSpaceValidity = value; }
        }

        /// <summary>
        /// Link count and rate stay strings, so numeric values in the JSON are stored as their
        /// text.
        /// </summary>
        private string _dpLinkCount;
        public string dpLinkCount
        {
            get { return _dpLinkCount; }
            set { _dpLinkCount = value; }
        }

        private string _dpLinkRate;
        public string dpLinkRate
        {
            get { return _dpLinkRate; }
            set { _dpLinkRate = value; }
        }

        private ushort _uHcdpWarning;
        public ushort uHcdpWarning
        {
            get { return _uHcdpWarning; }
            set { _uHcdpWarning = value; }
        }

        protected bool _hcdpWarning;
        public bool hcdpWarning
        {
            get { return _hcdpWarning; }
            set
            {
                _hcdpWarning = value;
                uHcdpWarning = (ushort) (_hcdpWarning ? 1 : 0);
            }
        }

        /// <summary>
        /// Untyped in the same way as colorSpaceValidity.
        /// </summary>
        private List<object> _hdcpValidity;
        public List<object> hdcpValidity
        {
            get { return _hdcpValidity; }
            set { _hdcpValidity = value; }
        }

        private ushort _uIsAvailable;
        public ushort uIsAvailable
        {
            get { return _uIsAvailable; }
            set { _uIsAvailable = value; }
        }

        protected bool _isAvailable;
        public bool isAvailable
        {
            get { return _isAvailable; }
            set
            {
                _isAvailable = value;
                uIsAvailable = (ushort) (_isAvailable ? 1 : 0);
            }
        }

        /// <summary>
        /// This is a string, not a flag, so it has no ushort copy.
        /// </summary>
        private string _isHdcp;
        public string isHdcp
        {
            get { return _isHdcp; }
            set { _isHdcp = value; }
        }

        private ushort _uIsHdmiMode;
        public ushort uIsHdmiMode
        {
            get { return _uIsHdmiMode; }
            set { _uIsHdmiMode = value; }
        }

        protected bool _isHdmiMode;
        public bool isHdmiMode
        {
            get { return _isHdmiMode; }
            set
            {
                _isHdmiMode = value;
                uIsHdmiMode = (ushort) (_isHdmiMode ? 1 : 0);
            }
        }

        private ushort _uIsMonitorDetected;
        public ushort uIsMonitorDetected
        {
            get { return _uIsMonitorDetected; }
            set { _uIsMonitorDetected = value; }
        }

        protected bool _isMonitorDetected;
        public bool isMonitorDetected
        {
            get { return _isMonitorDetected; }
            set
            {
                _isMonitorDetected = value;
                uIsMonitorDetected = (ushort) (_isMonitorDetected ? 1 : 0);
            }
        }

        private string _monitorName;
        public string monitorName
        {
            get { return _monitorName; }
            set { _monitorName = value; }
        }

        private string _sdiStandard;
        public string sdiStandard
        {
            get { return _sdiStandard; }
            set { _sdiStandard = value; }
        }

        private string _type;
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    public class MonitoringPlugStatusValue
    {
        /// <summary>
        /// Holds the latest parse result for the plug status and follows the same replacement rules
        /// as MonitoringStatusValue.value.
        /// </summary>
        public MonitoringPlugStatus value;

        /// <summary>
        /// Deserialize Json string into MonitoringPlugStatus object
        /// </summary>
        /// <param name="toParse">String containing  Json that define MonitoringPlugStatus object</param>
        /// <returns>1 on success, 0 otherwise</returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // Exceptions from bad JSON or unconvertible values go to the catch, which logs the
                // input and the message.
                value = Newtonsoft.Json.JsonConvert.DeserializeObject<MonitoringPlugStatus>(toParse);

                if (value != null)
                    return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringPlugStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            // Reached both after an exception and when the parse yields null.
            return 0;
        }
    }
}
