/*
 * Wrapper matching a JSON object whose props key holds the image flags.
 */
namespace libEvnenix.json.images
{
	public class ImageStatus
	{
		public ImageStatusProps props { get; set; }
	}
}
