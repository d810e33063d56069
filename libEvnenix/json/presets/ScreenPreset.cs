/*
 * Holds the fields of one screen preset, with plain get/set properties for filters, duration,
 * label and screen size. The two flags isValid and xErase each keep a bool together with a ushort
 * copy, 1 for true and 0 for false, so the value can also be read as a number.
 */
using System;
using System.Collections.Generic;


namespace libEvnenix.json.presets
{
    public class ScreenPreset
    {
        List<string> _categoryFilter;
        int _duration;
        ushort _uIsValid;
        bool _isValidField;
        String _label;
        List<string> _layerFilter;
        int _screenHeight;
        int _screenWidth;
        ushort _uxErase;
        bool _xEraseField;

        public List<string> categoryFilter
        {
            get { return _categoryFilter; }
            set { _categoryFilter = value; }
        }
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        public ushort uIsValid {
            get { return _uIsValid; }
            set { _uIsValid = value; }
        }
        /// <summary>
        /// Writing this property directly leaves uIsValid unchanged; only the isValid setter keeps
        /// both in step.
        /// </summary>
        public bool _isValid
        {
            get { return _isValidField; }
            set { _isValidField = value; }
        }

        public bool isValid
        {
            set { _isValid = value; uIsValid = (ushort) (_isValid? 1:0);  }
            get { return (_isValid); }
        }

        public string label
        {
            get { return _label; }
            set { _label = value; }
        }
        public List<string> layerFilter
        {
            get { return _layerFilter; }
            set { _layerFilter = value; }
        }
        public int screenHeight
        {
            get { return _screenHeight; }
            set { _screenHeight = value; }
        }
        public int screenWidth
        {
            get { return _screenWidth; }
            set { _screenWidth = value; }
        }
        public ushort uxErase {
            get { return _uxErase; }
            set { _uxErase = value; }
        }
        /// <summary>
        /// Like _isValid, setting this alone leaves uxErase unchanged; use xErase to update both.
        /// </summary>
        public bool _xErase
        {
            get { return _xEraseField; }
            set { _xEraseField = value; }
        }

        public bool xErase
        {
            set { _xErase = value; uxErase = (ushort)(_xErase ? 1 : 0); }
            get { return (_xErase); }
        }
    }
}
