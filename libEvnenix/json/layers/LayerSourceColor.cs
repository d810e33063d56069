/*
 * Wrapper whose props key carries the red, green and blue components.
 */
namespace libEvnenix.json.layers
{
	public class LayerSourceColor
	{
		public LayerSourceColorProps props { get; set; }
	}
}
