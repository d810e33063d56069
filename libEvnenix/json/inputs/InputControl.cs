/*
 * Wrapper matching a JSON object whose props key holds input control settings.
 */
namespace libEvnenix.json.inputs
{
	public class InputControl
	{
		public InputControlProps props { get; set; }
	}
}
