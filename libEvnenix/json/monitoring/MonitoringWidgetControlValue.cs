/*
 * Maps a monitoring widget's JSON to an object with Json.NET: enable and on-screen-display flags,
 * horizontal and vertical position and size, and a source string. Each flag gets a ushort 1/0
 * copy. MonitoringWidgetControlValue keeps the parsed result.
 */
using Newtonsoft.Json;
using libEvnenix;

namespace libEvnenix.json.monitoring
{
    /// <summary>
    /// Monitoring widget structure
    /// </summary>
	public class MonitoringWidgetControl
	{
		/// <summary>
		/// Set to 1 or 0 by the enable setter. A public "uEnable" key in the JSON can also set it
		/// directly, to any ushort.
		/// </summary>
		private ushort m_uEnable;
		public ushort uEnable
		{
			get { return this.m_uEnable; }
			set { this.m_uEnable = value; }
		}
		private bool m_enable;
		/// <summary>
		/// Protected, so Json.NET does not map it by default. JSON reaches this flag only through
		/// the public enable property, which keeps uEnable in step.
		/// </summary>
		protected bool _enable
		{
			get { return this.m_enable; }
			set { this.m_enable = value; }
		}
		public bool enable
		{
			get { return this._enable; }
			set { this._enable = value; this.uEnable = (ushort)(this._enable ? 1 : 0); }
		}

		private ushort m_uOsd;
		public ushort uOsd
		{
			get { return this.m_uOsd; }
			set { this.m_uOsd = value; }
		}
		private bool m_osd;
		protected bool _osd
		{
			get { return this.m_osd; }
			set { this.m_osd = value; }
		}
		/// <summary>
		/// Same pairing as enable: "osd": false stores false and sets uOsd to 0.
		/// </summary>
		public bool osd
		{
			get { return this._osd; }
			set { this._osd = value; this.uOsd = (ushort)(this._osd ? 1 : 0); }
		}
		/// <summary>
		/// 16-bit signed values. A JSON number outside their range makes deserialize catch the
		/// error and return 0.
		/// </summary>
		private short m_posH;
		public short posH
		{
			get { return this.m_posH; }
			set { this.m_posH = value; }
		}
		private short m_posV;
		public short posV
		{
			get { return this.m_posV; }
			set { this.m_posV = value; }
		}
		private short m_sizeH;
		public short sizeH
		{
			get { return this.m_sizeH; }
			set { this.m_sizeH = value; }
		}
		private short m_sizeV;
		public short sizeV
		{
			get { return this.m_sizeV; }
			set { this.m_sizeV = value; }
		}
		private string m_source;
		public string source
		{
			get { return this.m_source; }
			set { this.m_source = value; }
		}
	}
    public class MonitoringWidgetControlValue
    {
        // Properties
        public MonitoringWidgetControl value;

        /// <summary>
        /// Deserialize the given string into its MonitoringWidget C# object
        /// </summary>
        /// <param name="toParse"></param>
        /// <returns>0 if error else 1</returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // Returns 1 for a non-null object. The JSON text null stores null and returns 0.
                // After a caught exception, value keeps its earlier object.
                value = JsonConvert.DeserializeObject<MonitoringWidgetControl>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize MonitoringWidgetControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
