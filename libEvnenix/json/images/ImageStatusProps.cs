/*
 * Holds the properties of an image status parsed from JSON, with each boolean flag paired with a
 * UInt16 copy. Every flag setter stores the bool and writes 1 or 0 into its matching u-field, so a
 * u-field only reflects values that passed through a setter, as Json.NET does for keys present in
 * the input. Keys absent from the JSON leave both the bool and its u-field at their defaults,
 * false and 0.
 */
using System;

namespace libEvnenix.json.images
{
	public class ImageStatusProps
	{
		public int aspectHeight { get; set; }
		public int aspectWidth { get; set; }
		public string backgroundOf { get; set; }
		public int formatHeight { get; set; }
		public int formatWidth { get; set; }
		public int imageHeight { get; set; }
		public int imageWidth { get; set; }

		/// <summary>
		/// Numeric copy of isAvailable: assigning isAvailable = true makes this 1, and false makes
		/// it 0.
		/// </summary>
		public UInt16 uIsAvailable;
		protected bool _isAvailable;
		public bool isAvailable {
			get {
				return _isAvailable;
			}
			set {
				_isAvailable = value;
				uIsAvailable = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uIsOnProgram;
		protected bool _isOnProgram;
		public bool isOnProgram {
			get {
				return _isOnProgram;
			}
			set {
				_isOnProgram = value;
				uIsOnProgram = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uIsOnPreview;
		protected bool _isOnPreview;
		public bool isOnPreview {
			get {
				return _isOnPreview;
			}
			set {
				_isOnPreview = value;
				uIsOnPreview = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uIsRescaled;
		protected bool _isRescaled;
		public bool isRescaled {
			get {
				return _isRescaled;
			}
			set {
				_isRescaled = value;
				uIsRescaled = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uIsSourceValid;
		protected bool _isSourceValid;
		public bool isSourceValid {
			get {
				return _isSourceValid;
			}
			set {
				_isSourceValid = value;
				uIsSourceValid = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uIsUsed;
		protected bool _isUsed;
		public bool isUsed {
			get {
				return _isUsed;
			}
			set {
				_isUsed = value;
				uIsUsed = (UInt16)(value ? 1 : 0);
			}
		}

		public UInt16 uIsValid;
		public bool _isValid;
		public bool isValid {
			get {
				return _isValid;
			}
			set {
				_isValid = value;
				uIsValid = (UInt16)(value ? 1 : 0);
			}
		}

		/// <summary>
		/// Plain integer with no numeric copy, unlike the flags around it.
		/// </summary>
		public int newSnaphot { get; set; }

		public UInt16 uOutOfCapability;
		protected bool _outOfCapability;
		public bool outOfCapability {
			get {
				return _outOfCapability;
			}
			set {
				_outOfCapability = value;
				uOutOfCapability = (UInt16)(value ? 1 : 0);
			}
		}
	}
}
