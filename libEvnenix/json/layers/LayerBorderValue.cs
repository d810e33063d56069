/*
 * Turns a JSON object into a border description (opacity, radius, horizontal and vertical size,
 * list of style strings) using Json.NET, which fills the public properties by matching names.
 * LayerBorderValue keeps the parsed object, and hasStyle reads it after deserialize has succeeded.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using libEvnenix;

namespace libEvnenix.json.layers
{
	public class LayerBorder
	{
		private ushort m_opacity;
		public ushort opacity
		{
			get { return this.m_opacity; }
			set { this.m_opacity = value; }
		}
		private ushort m_radius;
		public ushort radius
		{
			get { return this.m_radius; }
			set { this.m_radius = value; }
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
		private List<string> m_style;
		public List<string> style
		{
			get { return this.m_style; }
			set { this.m_style = value; }
		}
	}
	public class LayerBorderValue
	{
        // Properties
        private LayerBorder m_value;
        public LayerBorder value
        {
            get { return m_value; }
            set { m_value = value; }
        }
        /// <summary>
        /// Returns 1 as soon as any style entry contains theStyle as a substring, else 0. For
        /// example, the styles ["dashed-red"] with theStyle "dashed" give 1. A null value, a null
        /// list or an empty list gives 0.
        /// </summary>
        public ushort hasStyle(string theStyle)
        {
            bool hasStyle = value != null && value.style != null && value.style.Count > 0;
            if (!hasStyle) return 0;

            for (int i = 0; i < value.style.Count ; ++i) {
                hasStyle = value.style[i].Contains(theStyle);
                if (hasStyle) return 1;
            }
            return 0;
        }
        /// <summary>
        /// Returns 1 only for a non-null result. The JSON text null stores null and returns 0,
        /// while a parse exception returns 0 and leaves the earlier value in place.
        /// </summary>
        public ushort deserialize(string toParse)
		{
			try
			{
				value = JsonConvert.DeserializeObject<LayerBorder>(toParse);
				if (value != null) return 1;
			}
			catch (System.Exception e)
			{
				TdLogger.err("Cannot deserialize LayerBorder. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + e.Message);
			}
			return 0;
		}
	}
}
