using System;
using System.Text.RegularExpressions;

namespace DRAVOFEN.Utils
{
    public static class MIVOTOUtils
    {
        public static Guid TryParse(this string value, Guid defaultValue)
        {
            Guid result;
            return Guid.TryParse(value, out result) ? result : defaultValue;
        }

        public static int TryParse(this string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Cuts a longer text to length characters and marks the cut with "...".
        /// </summary>
        public static string getStringofGivenLength(this string value, int length)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= length)
                return value;
            return value.Substring(0, length) + "...";
        }

        /// <summary>
        /// A mainland mobile number: 11 digits starting with 1 and then 3-9.
        /// </summary>
        public static bool IsValidTel2(string tel)
        {
            return !string.IsNullOrEmpty(tel) && Regex.IsMatch(tel, @"^1[3-9]\d{9}$");
        }
    }
}
