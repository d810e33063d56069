/*
 * Integer red, green and blue components of a layer source color, read from JSON.
 */
namespace libEvnenix.json.layers
{
	public class LayerSourceColorProps
	{
		public int blue { get; set; }
		public int green { get; set; }
		public int red { get; set; }
	}
}
