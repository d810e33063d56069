/*
 * Parses JSON into an Informations object stored in value, returning 1 on a non-null result and 0
 * otherwise.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.infos
{
	public class InformationsValue
	{
		public Informations value;

		public InformationsValue()
		{

		}

		public UInt16 deserialize(string toParse)
		{
			try {
				value = JsonConvert.DeserializeObject<Informations>(toParse);

				if (value != null) {
					return 1;
				}
			} catch (System.Exception ex) {
				// If parsing throws, value keeps its previous object, and the raw input and
				// message are logged.
				TdLogger.err("Cannot deserialize Informations. toParse= " + toParse);
				TdLogger.err("Deserialize Exception is: " + ex.Message);
			}

			return 0;
		}
	}
}
