/*
 * Holds one image library status as read from JSON; deserialize turns a JSON string into an
 * ImageLibraryStatus and reports success as a ushort 1 or 0. Each boolean flag has a ushort copy
 * that its setter refreshes to 1 or 0, so once parsing has run the setter, callers can read the
 * flag in either form.
 */
namespace libEvnenix.json.images
{
    public class ImageLibraryStatus
    {
        private string _capability;
        public string capability
        {
            get { return _capability; }
            set { _capability = value; }
        }

        private string _fileName;
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private int _fileSize;
        public int fileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }

        private string _hashName;
        public string hashName
        {
            get { return _hashName; }
            set { _hashName = value; }
        }

        private int _height;
        public int height
        {
            get { return _height; }
            set { _height = value; }
        }

        private ushort _uIsUsed;
        public ushort uIsUsed
        {
            get { return _uIsUsed; }
            set
            {
                _uIsUsed = value;
            }
        }

        /// <summary>
        /// The copy runs one way only. Setting isUsed to true also sets uIsUsed to 1, but assigning
        /// uIsUsed or this public field directly leaves the other form unchanged.
        /// </summary>
        public bool _isUsed;
        public bool isUsed
        {
            get { return _isUsed; }
            set
            {
                _isUsed = value;
                uIsUsed = (ushort)(_isUsed?1:0);
            }
        }

        private ushort _uIsValid;
        public ushort uIsValid
        {
            get { return _uIsValid; }
            set { _uIsValid = value; }
        }

        /// <summary>
        /// This works the same way as isUsed: this public field skips the setter, so writing it
        /// directly does not refresh uIsValid.
        /// </summary>
        public bool _isValid;
        public bool isValid
        {
            get { return _isValid; }
            set
            {
                _isValid = value;
                uIsValid = (ushort)(_isValid ? 1 : 0);
            }
        }
       

        private int _newSnaphot;
        public int newSnaphot
        {
            get { return _newSnaphot; }
            set { _newSnaphot = value; }
        }

        private int _width;
        public int width
        {
            get { return _width; }
            set { _width = value; }
        }
    }

    public class ImageLibraryStatusValue
    {
        public ImageLibraryStatus value;

        /// <summary>
        /// Deserialize Json string into ImageLibraryStatus object
        /// </summary>
        /// <param name="toParse">String containing  Json that define ImageLibraryStatus object</param>
        /// <returns>1 on success, 0 otherwise</returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // When parsing throws, this assignment never happens, so value keeps the object
                // from an earlier call.
                value = Newtonsoft.Json.JsonConvert.DeserializeObject<ImageLibraryStatus>(toParse);

                // A JSON null literal deserializes to null without throwing; that case returns 0,
                // logs nothing and leaves value null.
                if (value != null)
                    return 1;
            }
            catch (System.Exception e)
            {
                TdLogger.err("Cannot deserialize ImageLibraryStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }

            return 0;
        }
    }
}
