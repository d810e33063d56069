/*
 * Parses a screen preset from JSON with Json.NET and keeps the result in value.
 */
using Newtonsoft.Json;
using libEvnenix;

namespace libEvnenix.json.presets
{
    /// <summary>
    /// Screen preset structure
    /// </summary>
	public class ScreenPresetValue
	{
        // Properties
        private ScreenPreset m_value;
        public ScreenPreset value
        {
            get { return m_value; }
            set { m_value = value; }
        }
        public ushort deserialize(string toParse)
        {
            try
            {
                // Returns 1 for a non-null object. The JSON text null or a caught exception gives
                // 0, and an exception leaves the previous value.
                value = JsonConvert.DeserializeObject<ScreenPreset>(toParse);
                if (value != null) return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenPreset. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
