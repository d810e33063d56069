/*
 * Holds the inputNum value of a layer source, kept as a string rather than a number.
 */
namespace libEvnenix.json.layers
{
	public class LayerSourceProps
	{
		public string inputNum { get; set; }
	}
}
