/*
 * Parsed information record whose isOutdated setter also writes 1 or 0 into uIsOutdated; the
 * remaining properties are plain JSON values.
 */
using System;

namespace libEvnenix.json.infos
{
	public class Informations
	{
		public UInt16 uIsOutdated { get; set; }
		protected bool _isOutdated { get; set; }
		public bool isOutdated {
			get {
				return this._isOutdated;
			}
			set {
				this._isOutdated = value;
				this.uIsOutdated = (UInt16)(this._isOutdated ? 1 : 0);
			}
		}
		public string updater { get; set; }
		public int variable { get; set; }
		public string webRcs { get; set; }
	}
}
