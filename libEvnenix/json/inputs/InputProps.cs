/*
 * Input status properties parsed from JSON, where each of the four boolean flags has a setter that
 * also stores 1 or 0 in its u-prefixed UInt16 field. For example, JSON with isOnPreview true sets
 * _isOnPreview to true and uIsOnPreview to 1; flags missing from the JSON stay false with a 0
 * copy.
 */
using System;

namespace libEvnenix.json.inputs
{
	public class InputProps
	{
		public string backgroundOf { get; set; }


		public UInt16 uIsAvailable;
		public bool _isAvailable;
		public bool isAvailable {
			set {
				this._isAvailable = value;
				this.uIsAvailable = (UInt16)(value ? 1 : 0);
			}
			get {
				return this._isAvailable;
			}

		}



		public UInt16 uIsEnabled;
		public bool _isEnabled;
		public bool isEnabled {
			set {
				this._isEnabled = value;
				this.uIsEnabled = (UInt16)(value ? 1 : 0);
			}
			get {
				return this._isEnabled;
			}
		}


		public UInt16 uIsOnProgram;
		public bool _isOnProgram;

		public bool isOnProgram {
			set {
				this._isOnProgram = value;
				this.uIsOnProgram = (UInt16)(value ? 1 : 0);
			}
			get {
				return this._isOnProgram;
			}
		}




		public UInt16 uIsOnPreview;
		public bool _isOnPreview;
		public bool isOnPreview {
			set {
				this._isOnPreview = value;
				this.uIsOnPreview = (UInt16)(value ? 1 : 0);
			}
			get {
				return this._isOnPreview;
			}
		}

		public string plug { get; set; }
	}
}
