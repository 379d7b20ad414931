/*
 * Holds four application settings with defaults: COM port 1, event log file EventLog.txt, sounds
 * on, and not hidden when minimized; the properties store values without checks.
 */
namespace SASProducts
{
	/// <summary>
	/// Application options.
	/// </summary>
	public class Options
	{
		private int _ComNumber = 1;
		private string _EventLog = "EventLog.txt";
		private bool _PlaySounds = true;
		private bool _HideWhenMinimized = false;

		public Options()
		{
		}

		// Accessors
		public int ComNumber
		{
			get { return _ComNumber; }
			set { _ComNumber = value; }
		}

		public string EventLog
		{
			get { return _EventLog; }
			set { _EventLog = value; }
		}

		public bool PlaySounds
		{
			get { return _PlaySounds; }
			set { _PlaySounds = value; }
		}

		public bool HideWhenMinimized
		{
			get { return _HideWhenMinimized; }
			set { _HideWhenMinimized = value; }
		}
	}
}
