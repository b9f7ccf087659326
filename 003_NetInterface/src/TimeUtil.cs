/*
 * Converts between integer Unix seconds and local DateTime values, and formats a count of seconds
 * as a duration string in two styles.
 */
using System;

public class TimeUtil
{
    public static DateTime FromUTC(int utc)
    {
        DateTime dt = DateTime.MinValue;
        // DateTime(1970,1,1) has Kind Unspecified, which ToLocalTime treats as UTC. The start is
        // therefore the Unix epoch in local time, and adding the seconds gives local time.
        dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(utc);
        return dt;
    }

    public static int ToUTC(DateTime time)
    {
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // This is the inverse of FromUTC. The cast truncates fractional seconds, and the int range
        // limits the dates it can represent.
        return (int)time.Subtract(dtStart).TotalSeconds;
    }

    /// <summary>
    /// 秒数转换为时间格式
    /// </summary>
    /// <param name="_secondsCount"></param>
    /// <returns></returns>
    public static string SecondsToTime_One(int _secondsCount, bool isShowFist = false)
    {
        // Exactly 0 returns "0". A negative count is clamped to 0, leaves every unit at 0 and
        // returns the empty string.
        int totalSeconds = _secondsCount;
        if (totalSeconds == 0)
        {
            return "0";
        }
        if (totalSeconds < 0)
        {
            totalSeconds = 0;
        }
        string result = string.Empty;
        string firstResult = string.Empty;
        int years = 0;
        int months = 0;
        int day = 0;
        int hours = 0;
        int minutes = 0;
        int seconds = 0;
        // Units cascade using 60 s, 60 min, 24 h, 30-day months and 12-month years, and zero units
        // are skipped. For 3725, seconds give "5S", 62 minutes split into 1 hour and 2 minutes,
        // and the result is "1H 2M 5S".
        seconds = totalSeconds % 60;
        if (seconds > 0)
        {
            result += seconds.ToString() + "S";
            firstResult += seconds.ToString() + "S";
        }

        minutes = totalSeconds / 60;
        hours = minutes / 60;
        minutes %= 60;
        if (minutes > 0)
        {
            result = minutes.ToString() + "M " + result;
            firstResult = minutes.ToString() + "M:" + firstResult;
        }
        day = hours / 24;
        hours %= 24;
        if (hours > 0)
        {
            // result never contains ';', so arry[0] is the whole string built so far.
            string[] arry = result.Split(';');
            result = hours.ToString() + "H " + arry[0];
            firstResult = hours.ToString() + "H:" + firstResult;
        }
        months = day / 30;
        day %= 30;
        if (day > 0)
        {
            string[] arry = result.Split(';');
            result = day.ToString() + "D " + arry[0];
            firstResult = day.ToString() + "D:" + firstResult;
        }
        years = months / 12;
        months %= 12;
        if (months > 0)
        {
            string[] arry = result.Split(';');
            // Months use "M" just like minutes, so the unit letter alone does not tell them apart.
            result = months.ToString() + "M " + arry[0];
            firstResult = months.ToString() + "M:" + firstResult;
        }
        if (years > 0)
        {
            string[] arry = result.Split(';');
            result = years.ToString() + "Y " + arry[0];
            firstResult = years.ToString() + "Y:" + firstResult;
        }

        // For 3725, firstResult "1H:2M:5S" splits into three parts and yields "1H2M". With two
        // parts or fewer, all parts are joined, so 65 gives "1M5S".
        if (isShowFist)
        {
            string[] arry = firstResult.Split(':');
            if (arry.Length > 2)
            {
                return arry[0] + arry[1];
            }
            else
            {
                string time = string.Empty;
                foreach (string item in arry)
                {
                    time += item;
                }
                return time;
            }
        }
        else
        {
            return result;
        }
    }

    /// <summary>
    /// 秒数转换为时间格式
    /// </summary>
    /// <param name="_secondsCount"></param>
    /// <returns></returns>
    public static string SecondsToTime_Twe(int _secondsCount)
    {
        // Minutes and seconds always appear, zero-padded, and the result ends with a space; a
        // negative count gives "00:00 ".
        int totalSeconds = _secondsCount;

        if (totalSeconds < 0)
        {
            totalSeconds = 0;
        }

        string result = string.Empty;
        int years = 0;
        int months = 0;
        int day = 0;
        int hours = 0;
        int minutes = 0;
        int seconds = 0;
        seconds = totalSeconds % 60;
        result += seconds.ToString().PadLeft(2, '0') + " ";

        minutes = totalSeconds / 60;
        hours = minutes / 60;
        minutes %= 60;
        result = minutes.ToString().PadLeft(2, '0') + ":" + result;
        // Larger units are added only while the next is nonzero, and days, months and years are
        // not padded. For 90061: "01 ", then "01:01 " (25 h, 1 min), then hours 1 gives "01:01:01
        // ", and 1 day gives "1:01:01:01 ".
        if (hours > 0)
        {
            day = hours / 24;
            hours %= 24;
            result = hours.ToString().PadLeft(2, '0') + ":" + result;
            if (day > 0)
            {
                months = day / 30;
                day %= 30;
                result = day.ToString() + ":" + result;
                if (months > 0)
                {
                    years = months / 12;
                    months %= 12;
                    result = months.ToString() + ":" + result;
                    if (years > 0)
                    {
                        result = years.ToString() + ":" + result;
                    }
                }
            }
        }

        return result;
    }
}
