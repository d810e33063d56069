/*
 * Parsed master preset bank: the isValid setter copies the flag into uIsValid as 1 or 0, and the
 * count helper reports the length of screenFilter.
 */
using System;

namespace libEvnenix.json.masterPresets
{
	public class MasterPresetBank {

		public string[] screenFilter { get; set; }

		public UInt16 uIsValid { get; set; }
		private bool _isValid { get; set; }
		public bool isValid {
			get {
				return this._isValid;
			}
			set {
				this._isValid = value;
				this.uIsValid = (UInt16)(this._isValid ? 1 : 0);
			}
		}

		/// <summary>
		/// Return this.screenFilter arraySize
		/// </summary>
		/// <returns></returns>
		public UInt16 getScreenFilterCount() {
			// A bank whose JSON lacked screenFilter reports 0, while one with three entries
			// reports 3.
			if (this.screenFilter == null) {
				return 0;
			}

			return (UInt16)this.screenFilter.Length;
		}
	}

}
