using libEvnenix;

namespace libEvnenix
{
    public class StringHelper
    {
        /// <summary>
		/// Extends the SIMPL+ replace() function to make it works with overlapping ToReplace/Replacement characters
		/// </summary>
		/// <param name="source">Original String</param>
		/// <param name="toReplace">ToReplace</param>
		/// <param name="replacement">Replacement</param>
		public static string replace(string source, string toReplace, string replacement)
        {
            // Null or empty source or toReplace, or a null replacement, is logged and source comes
            // back unchanged, so null stays null. An empty replacement is accepted and deletes
            // every match.
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(toReplace) || replacement == null)
            {
                TdLogger.err("StringHelper.replace() => Wrong parameter");
                return source;
            }
            return source.Replace(toReplace, replacement);
        }

        /// <summary>
        /// Split the given toSplit, with the given splitCharArray and return the result inside the given st.dataElts string array
        /// </summary>
        /// <param name="toSplit"></param>
        /// <param name="splitCharArray"></param>
        /// <param name="st"></param>
        public static void splitData(string toSplit, string splitCharArray, ref ResponseStruct st)
        {
            if (string.IsNullOrEmpty(toSplit) || string.IsNullOrEmpty(splitCharArray)) return;

            // Every character of splitCharArray is its own delimiter, not the whole string.
            // Adjacent delimiters give empty elements, e.g. "a,,b" with "," gives "a", "", "b".
            st.dataElts = toSplit.Split(splitCharArray.ToCharArray());
        }

        /// <summary>
        /// Extract the content within the value parameter from the given source 
        /// </summary>
        /// <param name="source">Source string</param>
        /// <param name="st">Receiver struct (should be the RESPONSE one) to return the string array</param>
        /// <example>
        /// Input source: 
        ///   "value":[228,229,232]
        /// Output into st.dataElts = ["228","229","232"];
        /// </example>
        public static void extractStringArrayFromValue(string source, ref ResponseStruct st)
        {
            // On empty input st.dataElts keeps whatever it held before.
            if (string.IsNullOrEmpty(source)) return;

            // Quotes and brackets are stripped anywhere in the string, so commas inside quoted
            // items still split them.
            string cleanedValue = source.Replace("\"value\":", "").Replace("\"", "").Replace("[", "").Replace("]", "");
            st.dataElts = cleanedValue.Split(',');
        }
    }
}
