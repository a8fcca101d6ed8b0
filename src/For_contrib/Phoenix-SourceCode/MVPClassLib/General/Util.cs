/*
 * Converts text to numbers and booleans without throwing. Input that doesn't parse, including
 * null, yields 0 or false.
 */
using System;

namespace MVPClassLib.General
{
    public class Util
    {
        #region Conversions
        public static int String2Int(string value)
        {
            int result = 0;
            int.TryParse(value, out result);
            return result;
        }

        public static bool String2Bool(string value)
        {
            bool result = false;
            bool.TryParse(value, out result);
            return result;
        }
        #endregion
    }
}
