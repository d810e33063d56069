/*
 * Input control settings from JSON; setting black or freeze also writes 1 or 0 into uBlack or
 * uFreeze, so freeze = true yields uFreeze = 1.
 */
using System;

namespace libEvnenix.json.inputs
{
	public class InputControlProps
	{
		public UInt16 uBlack { get; set; }
		public bool _black;
		public bool black {
			get {
				return this._black;
			}
			set {
				this._black = value;
				this.uBlack = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uFreeze;
		public bool _freeze;
		public bool freeze {
			set {
				this._freeze = value;
				this.uFreeze = (UInt16)(value ? 1 : 0);
			}
			get {
				return this._freeze;
			}
		}

		public string label { get; set; }
		public string plug { get; set; }
	}
}
