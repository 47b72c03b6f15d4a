using System.Globalization;
using System.Text.RegularExpressions;

namespace TFCommonLibrary.Validators
{
    /// <summary>
    /// Checks on the text typed into the client's input boxes. Each returns false for null.
    /// </summary>
    public static class InputValidator
    {
        /// <summary>
        /// Digits with an optional leading +, spaces, dashes and brackets, e.g. "+92 (21) 3456-7890".
        /// </summary>
        public static bool IsValidPhone(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^\+?[0-9][0-9 \-()]{5,19}$");
        }

        public static bool IsValidEmail(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// An unsigned number with an optional fraction, e.g. "12" or "24.8607".
        /// </summary>
        public static bool IsValidDecimalNumber(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^\d+(\.\d+)?$");
        }

        /// <summary>
        /// A SIM (cell) number in international form: an optional + and 7 to 15 digits.
        /// </summary>
        public static bool IsValidIntSimNo(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^\+?\d{7,15}$");
        }

        /// <summary>
        /// A signed decimal degree value between -180 and 180, e.g. "-73.985".
        /// </summary>
        public static bool IsValidCoordinate(string text)
        {
            double value;
            return text != null && Regex.IsMatch(text.Trim(), @"^[-+]?\d{1,3}(\.\d+)?$")
                && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && value >= -180 && value <= 180;
        }
    }
}
