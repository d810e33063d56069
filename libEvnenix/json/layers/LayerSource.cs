/*
 * Layer source from JSON: props holds inputNum, and color holds the red, green and blue values.
 */
namespace libEvnenix.json.layers
{
	public class LayerSource { 
		public LayerSourceProps props { get; set; }
		public LayerSourceColor color { get; set; }
	}
}
