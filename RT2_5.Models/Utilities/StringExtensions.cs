using System;

namespace RT2_5.Models.Utilities
{
    /// <summary>String helpers.</summary>
    public static class StringExtensions
    {
        /// <summary>True when both are null, or equal ignoring case and surrounding white space.</summary>
        public static bool IsEqual(this string value, string other)
        {
            return string.Equals(value?.Trim(), other?.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
