/*
 * Parses a JSON string into a MonitoringWidgetStatus in value and returns 1 for a non-null result,
 * otherwise 0; exceptions are logged with the raw input.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
	public class MonitoringWidgetStatusValue
	{
		public MonitoringWidgetStatus value;

		public UInt16 deserialize(string toParse)
		{
			try {
				value = JsonConvert.DeserializeObject<MonitoringWidgetStatus>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				TdLogger.err("Cannot deserialize MonitoringWidgetStatus. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
