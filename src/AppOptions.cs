using System;

namespace WindowsApplication1
{
    /// <summary>
    /// Device language codes of the comboBox2 items, in item order.
    /// </summary>
    public class AppOptions
    {
        // Polski, English, Deutsch
        public int[] languageMappingArray = { 0, 1, 2 };

        /// <summary>
        /// The comboBox2 index of a device language code, -1 when the code is unknown.
        /// </summary>
        public int reverseLanguageMapping(int code)
        {
            return Array.IndexOf(languageMappingArray, code);
        }
    }
}
