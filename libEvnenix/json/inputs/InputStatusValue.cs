/*
 * Deserializes a JSON string into an InputStatus held in value; 1 means a non-null object was
 * produced, and 0 means null or a logged exception.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.inputs
{
	public class InputStatusValue
	{
		public InputStatus value;

		public UInt16 deserialize(string toParse)
		{
			try {
				value = JsonConvert.DeserializeObject<InputStatus>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize InputStatus. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
