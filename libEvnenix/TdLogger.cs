/*
 * Prints console lines at three severity levels, all prefixed with NAME and skipped while the
 * shared static enabled flag is false.
 */
using Crestron.SimplSharp;

namespace libEvnenix
{
	public class TdLogger
	{
		public static string NAME = "Evnenix#";

		public static bool enabled = true;


		public static void err(string msg)
		{
			if (enabled) {
				// For a msg of "x" this prints "[Evnenix#-ERR]: x".
				CrestronConsole.PrintLine("[{0}-ERR]: {1}", NAME, msg);
			}
		}

		public static void warn(string msg)
		{
			if (enabled) {
				CrestronConsole.PrintLine("[{0}-WARN]: {1}", NAME, msg);
			}
		}

		public static void log(string msg)
		{
			if (enabled) {
				CrestronConsole.PrintLine("[{0}-LOG]: {1}", NAME, msg);
			}
		}
	}
}
