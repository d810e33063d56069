/*
 * Describes how a screen control's JSON maps onto objects: a ScreenControl holds general props, a
 * fader, a preview and a size block, each wrapping its own props class. ScreenControlValue turns
 * JSON text into that tree with Newtonsoft.Json and reports success as 1 or 0.
 */
using System;

namespace libEvnenix.json.screens
{

    public class ScreenControlProps
    {
        String _group;

        public string group
        {
            get { return _group; }
            set { _group = value; }
        }
        String _label;

        public string label
        {
            get { return _label; }
            set { _label = value; }
        }
    }

    public class ScreenControlFaderProps
    {
        bool _xFadeIn;

        public bool xFadeIn
        {
            get { return _xFadeIn; }
            set { _xFadeIn = value; }
        }
        bool _xFadeOut;

        public bool xFadeOut
        {
            get { return _xFadeOut; }
            set { _xFadeOut = value; }
        }
    }


    public class ScreenControlFader
    {
        private ScreenControlFaderProps _props;

        public ScreenControlFaderProps props
        {
            get { return _props; }
            set { _props = value; }
        }

    }

    public class ScreenControlPreviewProps
    {
        String _mode;

        public string mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        String _wireFrame;

        public string wireFrame
        {
            get { return _wireFrame; }
            set { _wireFrame = value; }
        }
    }
    public class ScreenControlPreview
    {
        private ScreenControlPreviewProps _props;

        public ScreenControlPreviewProps props
        {
            get { return _props; }
            set { _props = value; }
        }
    }

    /// <summary>
    /// sizeH and sizeV are 16-bit, so JSON numbers outside -32768..32767 make deserialization fail.
    /// </summary>
    public class ScreenControlSizeProps
    {
        string _mode;

        public string mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        short _sizeH;

        public short sizeH
        {
            get { return _sizeH; }
            set { _sizeH = value; }
        }
        short _sizeV;

        public short sizeV
        {
            get { return _sizeV; }
            set { _sizeV = value; }
        }
    }

    public class ScreenControlStatusSize
    {
        private ScreenControlSizeProps _props;

        public ScreenControlSizeProps props
        {
            get { return _props; }
            set { _props = value; }
        }
    }

    /// <summary>
    /// Sub-objects stay null when the JSON has no matching key, so props, fader, preview and size
    /// each need a null check before use.
    /// </summary>
    public class ScreenControl
    {
        private ScreenControlProps _props;

        public ScreenControlProps props
        {
            get { return _props; }
            set { _props = value; }
        }
        
        private ScreenControlFader _fader;

        public ScreenControlFader fader
        {
            get { return _fader; }
            set { _fader = value; }
        }
        
        private ScreenControlPreview _preview;

        public ScreenControlPreview preview
        {
            get { return _preview; }
            set { _preview = value; }
        }
        
        private ScreenControlStatusSize _size;

        public ScreenControlStatusSize size
        {
            get { return _size; }
            set { _size = value; }
        }
        
    }


    public class ScreenControlValue
    {
        ScreenControl _value;

        public ScreenControl value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Returns 1 only when the JSON produced an object; a parse error is logged and gives 0,
        /// and the literal null also gives 0 after setting value to null. On an exception value
        /// keeps its earlier content, since the assignment never runs.
        /// </summary>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = Newtonsoft.Json.JsonConvert.DeserializeObject<ScreenControl>(toParse);

                if (value != null)
                    return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
