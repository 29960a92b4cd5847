using System;

namespace SE.BELNOLIO.ScannerLib
{
    public static class StringHelper
    {
        /// <summary>
        /// Takes the left part of a string, truncates the string if it's to long.
        /// </summary>        
        public static string Truncate(this string val, int maxLength)
        {
            // Null yields an empty string, never null.
            if (val == null)
            {
                return string.Empty;
            }
            else if (maxLength < 0 || val.Length < maxLength)
            {
                return val;	// Length or Boundary out of Range returns the Original String
            }
            else
            {
                // For example, "ABCDEF" with 3 gives "ABC". A length equal to maxLength also lands
                // here and returns the whole string.
                return val.Substring(0, maxLength);
            }
        }
    }
}
