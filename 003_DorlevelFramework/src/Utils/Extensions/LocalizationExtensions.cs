/*
 * Reads localized day and month names from a culture's DateTimeFormat, using the current thread's
 * culture when none is given, and returns them as new lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;
using System.Globalization;

namespace Dorlevel.Framework.Utils.Extensions
{
    public static class LocalizationExtensions
    {
        public static string GetLocalizedDayOfWeek(DayOfWeek dow)
        {
            // DayNames starts at Sunday, as DayOfWeek does, so the enum value is used directly as
            // the index.
            return GetLocalizedDayOfWeeks()[(int)dow];
        }

        public static List<string> GetLocalizedDayOfWeeks()
        {
            return GetLocalizedDayOfWeeks(Thread.CurrentThread.CurrentCulture);
        }

        public static List<string> GetLocalizedDayOfWeeks(CultureInfo culture)
        {
            return culture.DateTimeFormat.DayNames.ToList();
        }

        public static string GetLocalizedMonthName(int monthIndex)
        {
            // monthIndex is zero-based: 0 gives January's name; MonthNames has 13 entries, so 12
            // gives the trailing entry and 13 throws.
            return GetLocalizedMonthNames()[monthIndex];
        }

        public static List<string> GetLocalizedMonthNames()
        {
            return GetLocalizedMonthNames(Thread.CurrentThread.CurrentCulture);
        }

        public static List<string> GetLocalizedMonthNames(CultureInfo culture)
        {
            return culture.DateTimeFormat.MonthNames.ToList();
        }
    }
}
