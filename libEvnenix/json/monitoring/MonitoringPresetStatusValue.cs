/*
 * Parses the status of a monitoring preset from JSON with Json.NET, which fills the public
 * properties by name. Each boolean validity flag also gets a ushort 1/0 copy, and
 * MonitoringPresetStatusValue keeps the parsed object.
 */
using Newtonsoft.Json;
using libEvnenix;
using System.Collections.Generic;

namespace libEvnenix.json.monitoring
{
    /// <summary>
    /// Monitoring preset structure
    /// </summary>
	public class MonitoringPresetStatus
	{
		/// <summary>
		/// The element types are chosen by Json.NET at parse time, because the list is declared
		/// with object elements.
		/// </summary>
		private List<object> m_categoryFilter;
		public List<object> categoryFilter
		{
			get { return this.m_categoryFilter; }
			set { this.m_categoryFilter = value; }
		}
		/// <summary>
		/// The ushort copy of isValid is set to 1 or 0 only through the isValid setter. Assigning
		/// _isValid directly, or a JSON "_isValid" key, leaves it unchanged.
		/// </summary>
		private ushort m_uIsValid;
		public ushort uIsValid
		{
			get { return this.m_uIsValid; }
			set { this.m_uIsValid = value; }
		}
		private bool m_isValid;
		public bool _isValid
		{
			get { return this.m_isValid; }
			set { this.m_isValid = value; }
		}
		public bool isValid
		{
			get { return this._isValid; }
			// Example: JSON "isValid": true stores true and sets uIsValid to 1. A later "uIsValid"
			// key in the same JSON can overwrite it.
			set { this._isValid = value; uIsValid = (ushort)(this._isValid? 1:0); }
		}
		private string m_label;
		public string label
		{
			get { return this.m_label; }
			set { this.m_label = value; }
		}
		private int m_outputHeight;
		public int outputHeight
		{
			get { return this.m_outputHeight; }
			set { this.m_outputHeight = value; }
		}
		private int m_outputWidth;
		public int outputWidth
		{
			get { return this.m_outputWidth; }
			set { this.m_outputWidth = value; }
		}
		private bool m_xErase;
		public bool xErase
		{
			get { return this.m_xErase; }
			set { this.m_xErase = value; }
		}
	}
	public class MonitoringPresetStatusValue
	{
		// Properties
		public MonitoringPresetStatus value;

		/// <summary>
		/// Deserialize the given string into its MonitoringPreset C# object
		/// </summary>
		/// <param name="toParse"></param>
		/// <returns>0 if error else 1</returns>
		public ushort deserialize(string toParse)
		{
			try
			{
				// Returns 1 for a non-null object. The JSON text null stores null, and a caught
				// exception keeps the old value; both return 0.
				this.value = JsonConvert.DeserializeObject<MonitoringPresetStatus>(toParse);
				if (value != null) return 1;
			}
			catch (System.Exception e)
			{
				TdLogger.err("Cannot deserialize MonitoringPresetStatus. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + e.Message);
			}
			return 0;
		}
	}
}
