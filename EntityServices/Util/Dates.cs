using System;
using System.Globalization;
using EntityServices.Utilities;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Util
{
    /// <summary>
    /// Reads Api2Cart's dates.
    /// </summary>
    internal static class Dates
    {
        /// <summary>
        /// The local time of an Api2Cart date, or MinCompareDate when it is missing or unreadable.
        /// </summary>
        internal static DateTime ToDate(a2cDateTime date) =>
            DateTimeOffset.TryParse(date?.value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var value)
                ? value.LocalDateTime : DateUtility.MinCompareDate;
    }
}
