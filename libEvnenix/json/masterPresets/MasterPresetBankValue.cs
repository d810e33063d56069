/*
 * Turns a JSON string into a MasterPresetBank stored in value; the result is 1 for a non-null
 * object and 0 when parsing gives null or throws.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.masterPresets
{
	public class MasterPresetBankValue
	{
		public MasterPresetBank value { get; set; }

		public UInt16 deserialize(string toParse) {
			try {
				value = JsonConvert.DeserializeObject<MasterPresetBank>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize MasterPresetBank. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}
	
			return 0;
		}
	}
}
