/*
 * Extension helpers for DateTime, in five groups: weekend and holiday checks feeding a
 * business-day stepper, tick-based Floor, Ceiling and Round to a TimeSpan grid, start and end
 * bounds of a day, month or year, and conversions to epoch seconds, yyMMddHHmm numbers and
 * six-byte arrays. The last group is a parser that reads strings by character position.
 * IsBusinessDay combines IsWeekend, IsPublicHoliday and a Hijri calendar check, and
 * GetFirstBusinessDayInFuture loops over it. ParseToDateTime tries each pattern of a list in turn
 * through InternalParseDateTime, which checks every result by formatting it back and comparing.
 * The static base times at the end are shared by the epoch conversions.
 */
using System.Globalization;

namespace ExtensionsLibrary;

public static class DateTimeExtensions
{
    /// <summary>
    ///     Returns true if given Date is Saturday or Sunday
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static bool IsWeekend(this DateTime date)
    {
        return date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday;
    }

    /// <summary>
    ///     Returns true if given Date is Public Holiday
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static bool IsPublicHoliday(this DateTime date)
    {
        // Only fixed Gregorian day/month pairs are checked and the year is ignored, so the same
        // dates match in every year.
        return date.Day == 1 && date.Month == 1 ||   // Yılbaşı
               date.Day == 23 && date.Month == 4 ||  // Ulusal Egemenlik ve Çocuk Bayramı
               date.Day == 1 && date.Month == 5 ||   // Emek ve Dayanışma Günü
               date.Day == 19 && date.Month == 5 ||  // Gençlik ve Spor Bayramı
               date.Day == 15 && date.Month == 7 ||  // Demokrasi ve Milli Birlik Günü
               date.Day == 30 && date.Month == 8 ||  // Zafer Bayramı
               date.Day == 29 && date.Month == 10;   // Cumhuriyet Bayramı
    }

    /// <summary>
    ///     Returns true if given Date is Business Day
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static bool IsBusinessDay(this DateTime date)
    {
        var weekend = date.IsWeekend();
        var publicHoliday = date.IsPublicHoliday();
        // A new HijriCalendar is built on each call, and the date is mapped to a Hijri month and
        // day; dates before the calendar's minimum supported date make GetMonth throw.
        var curDateHBCal = new HijriCalendar();
        var hbMonth = curDateHBCal.GetMonth(date);
        var hbDay = curDateHBCal.GetDayOfMonth(date);
        // The listed Hijri month/day pairs are treated as non-business days on top of the
        // Gregorian ones, so these days move against the Gregorian calendar from year to year.
        var ramadanBayrami = (hbMonth == 9 && hbDay == 30) ||
                             (hbMonth == 10 && hbDay == 01) ||
                             (hbMonth == 10 && hbDay == 02) ||
                             (hbMonth == 10 && hbDay == 03);
        var kurbanBayrami = (hbMonth == 12 && hbDay == 09) ||
                            (hbMonth == 12 && hbDay == 10) ||
                            (hbMonth == 12 && hbDay == 11) ||
                            (hbMonth == 12 && hbDay == 12) ||
                            (hbMonth == 12 && hbDay == 13);

        // A day is a business day only when none of the four checks matched.
        return !(weekend || publicHoliday || ramadanBayrami || kurbanBayrami);
    }

    /// <summary>
    /// Steps forward one day at a time and counts only business days, so the start date itself is
    /// never counted and the time of day is kept; a dayCount of zero or less returns the date
    /// unchanged, even if it is not a business day. Example: a Friday with dayCount 1 skips
    /// Saturday and Sunday and returns the following Monday, unless that Monday is a holiday.
    /// </summary>
    public static DateTime GetFirstBusinessDayInFuture(this DateTime date, int dayCount)
    {
        while (dayCount > 0)
        {
            date = date.AddDays(1);
            if (IsBusinessDay(date))
                dayCount--;
        }

        return date;
    }

    /// <summary>
    ///     gets the name of the month for the given culture
    /// </summary>
    /// <param name="date">date to take month from</param>
    /// <param name="CultureCode">specific culture code to get month name, default "tr"</param>
    public static string GetMonthName(this DateTime date, string CultureCode = "tr")
    {
        // CreateSpecificCulture turns "tr" into a full culture such as tr-TR, so March gives
        // "Mart"; an unknown code throws CultureNotFoundException.
        return date.ToString("MMMM", CultureInfo.CreateSpecificCulture(CultureCode));
    }

    /// <summary>
    /// gets first datetime in interval that results from adding interval to beginTime
    /// </summary>
    /// <param name="BeginTime"></param>
    /// <param name="Interval"></param>
    /// <returns></returns>
    public static DateTime NextTime(this DateTime BeginTime, TimeSpan Interval)
    {
        // Whole intervals elapsed since BeginTime are counted with integer division, and one is
        // added to reach the next grid point after now. Example: BeginTime 10:00, Interval 15 min,
        // now 10:37 gives 37/15 = 2, plus 1 = 3, so 10:45. The division truncates toward zero, so
        // a BeginTime in the future yields the point one interval after BeginTime until now is
        // more than an interval before it, and a zero Interval throws DivideByZeroException.
        return BeginTime.AddTicks((DateTime.Now.Subtract(BeginTime).Ticks / Interval.Ticks + 1) * Interval.Ticks);
    }

    /// <summary>
    /// Floors the DateTime to the given interval.
    /// </summary>
    /// <param name="dateTime">The date and time to floor.</param>
    /// <param name="interval">The TimeSpan resolution to floor to.</param>
    /// <returns>The floored date and time.</returns>
    public static DateTime Floor(this DateTime dateTime, TimeSpan interval)
    {
        // The zero check avoids a division by zero; Ceiling and Round have no such guard and throw
        // for a zero interval.
        if (interval.Ticks == 0L) return dateTime;
        // The remainder is taken from tick zero (midnight of 1 January, year 1), so intervals that
        // divide a day evenly land on clock boundaries: 10:37 floored to 15 min subtracts 7 min
        // and gives 10:30.
        return dateTime.AddTicks(-(dateTime.Ticks % interval.Ticks));
    }

    /// <summary>
    /// Ceilings the DateTime to the given interval.
    /// </summary>
    /// <param name="dateTime">The date and time to ceiling.</param>
    /// <param name="interval">The TimeSpan resolution to ceiling to.</param>
    /// <returns>The floored date and time, unless the original value was already at the ceiling</returns>
    public static DateTime Ceiling(this DateTime dateTime, TimeSpan interval)
    {
        var overflow = dateTime.Ticks % interval.Ticks;
        // A value already on the grid is returned unchanged; otherwise the missing ticks are
        // added, so 10:37 with 15 min gives 10:45.
        return overflow == 0 ? dateTime : dateTime.AddTicks(interval.Ticks - overflow);
    }

    /// <summary>
    /// Rounds the DateTime to the given interval.
    /// </summary>
    /// <param name="dateTime">The date and time to round.</param>
    /// <param name="interval">The TimeSpan resolution to round to.</param>
    /// <returns>The rounded date and time.</returns>
    public static DateTime Round(this DateTime dateTime, TimeSpan interval)
    {
        // Half the interval is rounded up for odd tick counts, and shifting by it turns the modulo
        // into a round-half-up.
        var halfIntervalTicks = (interval.Ticks + 1) >> 1;
        // Example with 15 min (half = 7.5 min): 10:37 gives (7 + 7.5) % 15 = 14.5, and adding 7.5
        // - 14.5 = -7 min yields 10:30; 10:38 gives 0.5 and adds 7 min, yielding 10:45; exactly
        // 10:37:30 gives 0 and rounds up to 10:45.
        return dateTime.AddTicks(halfIntervalTicks - ((dateTime.Ticks + halfIntervalTicks) % interval.Ticks));
    }

    /// <summary>
    /// gets (Absolute difference between dates) 
    /// </summary>
    /// <param name="StartTime"></param>
    /// <param name="FinishTime"></param>
    /// <returns></returns>
    public static long DifferenceBetween(this DateTime StartTime, DateTime FinishTime)
    {
        // The cast drops fractional milliseconds toward zero before Math.Abs, so argument order
        // never changes the result.
        return Math.Abs((long) (FinishTime - StartTime).TotalMilliseconds);
    }

    /// <summary>
    /// gets (Absolute difference between dates) 
    /// </summary>
    /// <param name="StartTime"></param>
    /// <param name="FinishTime"></param>
    /// <returns></returns>
    public static long DifferenceBetweenSeconds(this DateTime StartTime, DateTime FinishTime)
    {
        return Math.Abs((long) (FinishTime - StartTime).TotalSeconds);
    }

    /// <summary>
    ///     check whether time is InvalidTime
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static bool IsInvalidTime(this DateTime time)
    {
        // DateTime equality compares ticks only, so a sentinel value of any DateTimeKind matches.
        return time == InvalidTime();
    }

    /// <summary>
    ///     valid invalid time
    /// </summary>
    /// <returns></returns>
    public static DateTime InvalidTime()
    {
        // A fixed sentinel of 1980-01-01 00:00 with unspecified kind, built fresh on each call.
        return new DateTime(1980, 1, 1);
    }

    /// <summary>
    ///     Converts DateTime string to DateTime old format (multi DateTeimformat) "yyyyMMdd;yyyy.MM.dd;yyyy-MM-dd;ddMMyyHHmmss;ddMMyy;yyMMdd;MMddyy;HHmmss"
    /// </summary>
    /// <param name="DateStr"></param>
    /// <param name="Format"></param>
    /// <returns></returns>
    public static DateTime ParseToDateTime(this string DateStr, string Format)
    {
        var ResultDate = DateTime.MinValue;
        try
        {
            // Patterns may be separated by ';' or '+', and empty pieces are dropped; with no
            // patterns at all, DateTime.MinValue is returned.
            var Formats = Format.Split(new[] {';', '+'}, StringSplitOptions.RemoveEmptyEntries);
            var Passed = false;
            Exception LastException = null;
            foreach (var s in Formats)
                try
                {
                    var S = s.Trim();
                    // For an odd-length compact input (no comma, space or dash), "0" is put in
                    // front of the pattern so that the input's first character lines up with a
                    // pattern position the parser does not read into any field, keeping the later
                    // fields aligned.
                    if ((DateStr.Length % 2 == 1) && !DateStr.Contains(',') && !DateStr.Contains(' ') && !DateStr.Contains('-'))
                        ResultDate = InternalParseDateTime(DateStr, "0" + S);
                    else
                        ResultDate = InternalParseDateTime(DateStr, S);
                    Passed = true;
                    // The first pattern that parses and passes the check wins; later patterns are
                    // not tried.
                    break;
                }

                catch (Exception exc)
                {
                    LastException = exc;
                }

            // Only the failure of the last pattern tried is rethrown, and the outer catch then
            // wraps it.
            if (!Passed && LastException != null) throw LastException;
        }

        catch (Exception exc)
        {
            // Every failure, including a null input or format, surfaces as a plain Exception whose
            // message carries the input, the pattern list and the inner message.
            throw new Exception(string.Format("DateTime format error DateTimeString='{0}', DateTimeFormat='{1}', Message detail : {2}", DateStr, Format, exc.Message));
        }

        return ResultDate;
    }

    /// <summary>
    ///     çok şıklı formatı (ör: "yyyyMMdd;yyyy.MM.dd;yyyy-MM-dd;ddMMyyHHmmss;ddMMyy;yyMMdd;MMddyy;HHmmss")
    ///     alarak en başta bulduğu formata çevirip string olarak verir.
    /// </summary>
    /// <param name="datetime"></param>
    /// <param name="Multiformat"></param>
    /// <returns></returns>
    public static string DateTimeToStr(this DateTime datetime, string Multiformat)
    {
        // Only the first ';'-separated pattern is used. y and d are forced to lower case and h to
        // upper case, while M and m keep their case because they mean month and minute, so
        // "YYYYMMDD" becomes "yyyyMMdd" and "hhmmss" becomes "HHmmss".
        var format = Multiformat.Split(';')[0].Trim();
        var result = "";
        for (var i = 0; i < format.Length; i++)
        {
            var formatCharacter = format[i].ToString();
            switch (formatCharacter.ToUpper(ReflectorExtensions.DefaultCodeCulture))
            {
                case "Y":
                case "D":
                    formatCharacter = formatCharacter.ToLower(ReflectorExtensions.DefaultCodeCulture);
                    break;
                case "H":
                    formatCharacter = formatCharacter.ToUpper(ReflectorExtensions.DefaultCodeCulture);
                    break;
            }

            result += formatCharacter;
        }

        // Formatting uses the current culture.
        return datetime.ToString(result);
    }

    /// <summary>
    /// Reads fields by position: each character of Format decides which field gets the character at
    /// the same index of DateStr, and characters other than y, M, d, H/h, m and s are skipped.
    /// Example: "2024-03-15" with "yyyy-MM-dd" gives yyyy "2024", MM "03" and dd "15". Reading
    /// stops when DateStr runs out, so a shorter input leaves trailing fields empty.
    /// </summary>
    private static DateTime InternalParseDateTime(string DateStr, string Format)
    {
        var ResultDate = DateTime.MinValue;
        var dd = "";
        var MM = "";
        var yyyy = "";
        var HH = "";
        var mm = "";
        var ss = "";
        var seperator = "";

        // When both the pattern and the input start with '0' or '1', the input's leading character
        // is kept so it can be put back into the pattern for the check below.
        if ("01".Contains(Format.Substring(0, 1)) && "01".Contains(DateStr.Substring(0, 1)))
            seperator = DateStr.Substring(0, 1);

        for (var i = 0; i < Format.Length; i++)
        {
            if (i >= DateStr.Length) break;
            var f = Format[i];
            var d = DateStr[i];
            switch (f)
            {
                case 'y':
                    yyyy += d.ToString();
                    break;
                case 'M':
                    MM += d.ToString();
                    break;
                case 'd':
                    dd += d.ToString();
                    break;
                case 'H':
                case 'h':
                    HH += d.ToString();
                    break;
                case 'm':
                    mm += d.ToString();
                    break;
                case 's':
                    ss += d.ToString();
                    break;
            }
        }

        // A day of "00" gives DateTime.MinValue without building a date.
        if (dd != "00")
        {
            // Two-digit years are always placed in the 2000s.
            if (yyyy.Length == 2) yyyy = "20" + yyyy;
            // Empty fields default to the parts of DateTime.MinValue (day 1, month 1, year 1, time
            // 00:00:00); non-numeric or out-of-range fields make int.Parse or the constructor
            // throw.
            if (dd == "") dd = DateTime.MinValue.Day.ToString();
            if (MM == "") MM = DateTime.MinValue.Month.ToString();
            if (yyyy == "") yyyy = DateTime.MinValue.Year.ToString();
            if (HH == "") HH = DateTime.MinValue.Hour.ToString();
            if (mm == "") mm = DateTime.MinValue.Minute.ToString();
            if (ss == "") ss = DateTime.MinValue.Second.ToString();
            ResultDate = new DateTime(int.Parse(yyyy), int.Parse(MM), int.Parse(dd), int.Parse(HH), int.Parse(mm), int.Parse(ss));
        }
        else
        {
            ResultDate = DateTime.MinValue;
        }

        if (seperator != "")
            Format = seperator + Format.Substring(1);

        // Checks the parse by formatting the result with the same pattern and comparing it with
        // the input, both stripped of '-', '.', '/' and ':', over the shorter length. Example:
        // pattern "hh" with input "15" reads hour 15 but formats back as "03", so it is rejected.
        var checkStr1 = DateStr.ClearFormattedDateTime();
        var checkStr2 = ResultDate.ToString(Format.ClearFormattedDateTime());
        var cnt = checkStr2.Length;
        if (checkStr1.Length < cnt) cnt = checkStr1.Length;
        if (checkStr1.Left(cnt) != checkStr2.Left(cnt)) throw new Exception("DateTime parsing error!!");
        return ResultDate;
    }

    private static string ClearFormattedDateTime(this string format)
    {
        return format.Replace("-", "").Replace(".", "").Replace("/", "").Replace(":", "");
    }


    public static DateTime StartOfDay(this DateTime dateTime)
    {
        // Keeps the Kind of the input and drops the time.
        return dateTime.Date;
    }

    public static DateTime EndOfDay(this DateTime dateTime)
    {
        var date = StartOfDay(dateTime);
        date = date.AddDays(1);
        // The next midnight minus one second gives 23:59:59, so sub-second times after that fall
        // outside the range; EndOfMonth and EndOfYear end the same way.
        return date.AddSeconds(-1.0);
    }

    public static DateTime StartOfMonth(this DateTime dateTime)
    {
        // Constructing a new DateTime drops the input's Kind to Unspecified, as in StartOfYear.
        return new DateTime(dateTime.Year, dateTime.Month, 1);
    }

    public static DateTime EndOfMonth(this DateTime dateTime)
    {
        var date = StartOfMonth(dateTime);
        date = date.AddMonths(1);
        return date.AddSeconds(-1.0);
    }

    public static DateTime StartOfYear(this DateTime dateTime)
    {
        return new DateTime(dateTime.Year, 1, 1);
    }

    public static DateTime EndOfYear(this DateTime dateTime)
    {
        var date = StartOfYear(dateTime);
        date = date.AddYears(1);
        return date.AddSeconds(-1.0);
    }

    public static long ConvertToReadableIntDate(this DateTime dt)
    {
        long result = 0;
        try
        {
            // Builds yyMMddHHmm as a number, so 2024-03-15 09:05 gives 2403150905;
            // DateTime.MinValue and any conversion failure give 0. ToLongDate below builds the
            // same value.
            if (dt != DateTime.MinValue)
                result = Convert.ToInt64((dt.Year - 2000).ToString().PadLeft(2, '0') +
                                         dt.Month.ToString().PadLeft(2, '0') +
                                         dt.Day.ToString().PadLeft(2, '0') +
                                         dt.Hour.ToString().PadLeft(2, '0') +
                                         dt.Minute.ToString().PadLeft(2, '0'));
        }

        catch
        {
        }

        return result;
    }

    /// <summary>
    ///     Verilen Unix zaman damgasını d/a/y H:m formatında döndürür. (dotnet base date: 01/01/1970)
    /// </summary>
    /// <param name="unixTimeStamp"></param>
    /// <returns></returns>
    public static DateTime UnixTimeToDateTime(int unixTimeStamp)
    {
        // Seconds are added to the UTC epoch, and the result is converted to the machine's local
        // time.
        return UnixBaseUtcTime.AddSeconds(unixTimeStamp).ToLocalTime();
    }

    /// <summary>
    ///     Tarih ve saati Unix zaman damgasına çevirir. (dotnet base date: 01/01/1970)
    /// </summary>
    /// <param name="dateTime">Tarih nesnesi. ör. new DateTime(2018,10,12,13,55,14)</param>
    /// <returns>Unix time değeri. 1539342914</returns>
    public static int DateTimeToUnixTime(this DateTime dateTime)
    {
        // ToUniversalTime treats an unspecified Kind as local time, and the seconds are rounded to
        // the nearest whole second before conversion to int.
        return Math.Round(dateTime.ToUniversalTime().Subtract(UnixBaseUtcTime).TotalSeconds, 0).ToInt32();
    }

    /// <summary>
    ///     Verilen Edmi zaman damgasını d/a/y H:m formatında döndürür. (edmi base date: 01/01/1996)
    /// </summary>
    /// <param name="edmiTimeStamp"></param>
    /// <returns></returns>
    public static DateTime EdmiTimeStampToDateTime(int edmiTimeStamp)
    {
        return EdmiBaseTime.AddSeconds(edmiTimeStamp).ToLocalTime();
    }

    /// <summary>
    ///     Tarih ve saati Edmi zaman damgasına çevirir. (edmi base date: 01/01/1996)
    /// </summary>
    /// <param name="dateTime">Tarih nesnesi. ör. new DateTime(2018,10,12,13,55,14)</param>
    /// <returns>Edmi time değeri. 1507816514</returns>
    public static int DateTimeToEdmiTime(this DateTime dateTime)
    {
        return Math.Round(dateTime.ToUniversalTime().Subtract(EdmiBaseTime).TotalSeconds, 0).ToInt32();
    }

    public static long ToLongDate(this DateTime dateTime)
    {
        try
        {
            if (dateTime != DateTime.MinValue)
                return ((dateTime.Year - 2000).ToString().PadLeft(2, '0') +
                        dateTime.Month.ToString().PadLeft(2, '0') +
                        dateTime.Day.ToString().PadLeft(2, '0') +
                        dateTime.Hour.ToString().PadLeft(2, '0') +
                        dateTime.Minute.ToString().PadLeft(2, '0')).ToLong();
        }
        catch
        {
            // ignored
        }

        return 0;
    }

    /// <summary>
    /// Layout is second, minute, hour, day, month, then year minus 2000 (2024 is stored as 24);
    /// ToDateTime reads the same order back, and needs at least six bytes with valid values.
    /// </summary>
    public static byte[] ToArray(this DateTime dateTime)
    {
        return new[]
        {
            (byte) dateTime.Second,
            (byte) dateTime.Minute,
            (byte) dateTime.Hour,
            (byte) dateTime.Day,
            (byte) dateTime.Month,
            (byte) (dateTime.Year - 2000)
        };
    }

    public static DateTime ToDateTime(this byte[] bytes)
    {
        return new DateTime(bytes[5] + 2000, bytes[4], bytes[3], bytes[2], bytes[1], bytes[0]);
    }

    /// <summary>
    /// These public static fields are not readonly, so any caller can reassign them for the whole
    /// process.
    /// </summary>
    public static TimeSpan DaySpan = new TimeSpan(1, 0, 0, 0);
    public static TimeSpan HourSpan = new TimeSpan(1, 0, 0);
    public static TimeSpan QuarterSpan = new TimeSpan(0, 15, 0);
    private static readonly DateTime UnixBaseUtcTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private static DateTime EdmiBaseTime = new DateTime(1996, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Static fields are initialised in textual order, so UnixBaseUtcTime is already set here; the
    /// local offset is that of the machine's zone when the type is initialised.
    /// </summary>
    public static DateTime UnixBaseLocalTime = UnixBaseUtcTime.ToLocalTime();
}
