/*
 * Parses a JSON string into an InputPlugStatus stored in value, returning 1 on success and 0
 * otherwise.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.inputs
{
	public class InputPlugStatusValue
	{
		public InputPlugStatus value = null;
		public UInt16 deserialize(string toParse)
		{
			try {
				value = JsonConvert.DeserializeObject<InputPlugStatus>(toParse);

				// Input of the JSON literal null assigns null to value and falls through to return
				// 0.
				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize InputPlugStatus. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
