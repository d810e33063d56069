/*
 * Parses JSON into a LayerSource exposed through the value property, returning 1 on a non-null
 * result and 0 on null or a logged exception.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.layers
{
	public class LayerSourceValue
	{
		public LayerSource value { get; set; }

		public UInt16 deserialize(string toParse)
		{
			try {
				value = JsonConvert.DeserializeObject<LayerSource>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize LayerSource. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
