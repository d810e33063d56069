/*
 * Wrapper matching a JSON object whose props key holds input status properties.
 */
namespace libEvnenix.json.inputs
{
	public class InputStatus
	{
		public InputProps props { get; set; }
	}
}
