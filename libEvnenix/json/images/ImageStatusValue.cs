/*
 * Parses a JSON string into value as an ImageStatus, returning 1 for a non-null result and 0 when
 * parsing yields null or throws, which is logged.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.images
{
	public class ImageStatusValue
	{
		public ImageStatus value;

		public UInt16 deserialize(string toParse)
		{
			try {
				value = JsonConvert.DeserializeObject<ImageStatus>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize ImageStatus. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
