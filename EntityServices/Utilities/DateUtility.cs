using System;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Date helpers.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>
        /// The earliest date stored or compared: a date at or below it counts as never set.
        /// </summary>
        public static DateTime MinCompareDate { get; } = new DateTime(1900, 1, 1);
    }
}
