/*
 * Parses a JSON string into an InputControl kept in value; returns 1 if the result is non-null,
 * else 0, logging any exception with its input.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.inputs
{
	public class InputControlValue
	{
		public InputControl value;

		public UInt16 deserialize(string toParse)
		{
			try {
                value = JsonConvert.DeserializeObject<InputControl>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize InputControl. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
