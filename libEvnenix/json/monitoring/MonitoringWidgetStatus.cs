/*
 * Monitoring widget state parsed from JSON: each of the three boolean flags writes 1 or 0 into a
 * UInt16 companion when set, while posH, posV, sizeH and sizeV are plain short integers.
 */
using System;

namespace libEvnenix.json.monitoring
{
	public class MonitoringWidgetStatus
	{
		public UInt16 uIsDuplicated { get; set; }
		public bool _isDuplicated { get; set; }
		public bool isDuplicated {
			get {
				return this._isDuplicated;
			}
			set {
				this._isDuplicated = value;
				uIsDuplicated = (UInt16)(_isDuplicated ? 1 : 0);
			}
		}

		public UInt16 uIsEnabled { get; set; }
		protected bool _isEnabled { get; set; }
		public bool isEnabled {
			get {
				return this._isEnabled;
			}
			set {
				this._isEnabled = value;
				uIsEnabled = (UInt16)(_isEnabled ? 1 : 0);
			}
		}

		public UInt16 uIsOverlapped { get; set; }
		protected bool _isOverlapped { get; set; }
		public bool isOverlapped {
			get {
				return this._isOverlapped;
			}
			set {
				this._isOverlapped = value;
				uIsOverlapped = (UInt16)(_isOverlapped ? 1 : 0);
			}
		}

		/// <summary>
		/// Each of these four is a signed 16-bit value, so only -32768 to 32767 can be held.
		/// </summary>
		public short posH { get; set; }
		public short posV { get; set; }
		public short sizeH { get; set; }
		public short sizeV { get; set; }
	}
}
