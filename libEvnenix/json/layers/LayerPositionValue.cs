/*
 * Reads a layer position from JSON with Json.NET: anchor, horizontal, vertical and Z position,
 * rotation on three axes, and size. The fields are wrapped in a props object, and
 * LayerPositionValue keeps the result of the last successful parse.
 */
using Newtonsoft.Json;
using libEvnenix;

namespace libEvnenix.json.layers
{
    /// <summary>
    /// Layer Position structure
    /// </summary>
	public class LayerPositionProps
    {
		private string m_anchor;
		public string anchor
		{
			get { return this.m_anchor; }
			set { this.m_anchor = value; }
		}
		/// <summary>
		/// The positions and sizes are 16-bit signed. A JSON number outside -32768..32767 makes the
		/// parse throw, so deserialize returns 0.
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
		private short m_posZ;
		public short posZ
		{
			get { return this.m_posZ; }
			set { this.m_posZ = value; }
		}
		private int m_rotH;
		public int rotH
		{
			get { return this.m_rotH; }
			set { this.m_rotH = value; }
		}
		private int m_rotV;
		public int rotV
		{
			get { return this.m_rotV; }
			set { this.m_rotV = value; }
		}
		private int m_rotZ;
		public int rotZ
		{
			get { return this.m_rotZ; }
			set { this.m_rotZ = value; }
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
	}
	/// <summary>
	/// The incoming JSON must nest the position fields under a "props" key. Json.NET ignores
	/// top-level fields that match no property, so props would stay null.
	/// </summary>
	public class LayerPosition
    {
		private LayerPositionProps m_props;
		public LayerPositionProps props
		{
			get { return this.m_props; }
			set { this.m_props = value; }
		}
	}
	public class LayerPositionValue
	{
        // Properties
        private LayerPosition m_value;
        public LayerPosition value
        {
            get { return m_value; }
            set { m_value = value; }
        }
        /// <summary>
        /// Returns 1 for a non-null object. It returns 0 for the JSON text null, which also sets
        /// value to null, or for a caught parse exception, which keeps the previous value.
        /// </summary>
        public ushort deserialize(string toParse)
		{
			try
			{
				value = JsonConvert.DeserializeObject<LayerPosition>(toParse);
				if (value != null) return 1;
			}
			catch (System.Exception e)
			{
				TdLogger.err("Cannot deserialize LayerPosition. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + e.Message);
			}
			return 0;
		}
	}
}
