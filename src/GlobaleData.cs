/*
 * Static helpers with no state of their own: a 360-day calendar, fixed age limits, interpolation
 * curves, and random helpers that draw from UnityEngine.Random and so follow whatever seed is set.
 * There is also thousands-grouping for money, fixed colours and strings, a save-file tail length,
 * and an activation-code check that rejects every code. ResetRandSeed reseeds Random from the
 * clock and tick count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/* 全局数据与工具：日历、年龄界限、数学与随机、金钱格式、颜色、存档校验、激活码 */
public static class GlobaleData
{
    public const long N10K = 10000;
    public const long N30K = 30000;
    public const long N60K = 60000;
    public const long N100K = 100000;
    public const long N200K = 200000;
    public const long N300K = 300000;
    public const long N400K = 400000;
    public const long N500K = 500000;
    public const long N600K = 600000;

    #region -- 时间 --

    /* 一年 360 天、每月 30 天，年月日都从 1 起 */
    public static TimeInfo GetTimeInfo(int day)
    {
        TimeInfo info = new TimeInfo();
        // Day 1 gives 1/1/1, day 45 gives month 2, day 15, and day 361 wraps to year 2, month 1,
        // day 1. Day 0 gives year 1, month 1, day 0, because C# remainders keep the sign.
        int d = (day - 1) % 360;
        info.year = (day - 1) / 360 + 1;
        info.month = d / 30 + 1;
        info.day = d % 30 + 1;
        info.totalDay = day;
        return info;
    }

    public static int GetDaysByOffset(int day, int offset)
    {
        return day + offset;
    }

    public static int GetBeginYear()
    {
        return 2000;
    }

    /* 现实中的某一天（月、日）换成一个数，用来判断是否换了一天 */
    public static int ConverTodayDate(int month, int day)
    {
        // For example, March 7 gives 307 and December 31 gives 1231; because the day stays below
        // 100, each month and day pair maps to a different number.
        return month * 100 + day;
    }

    public static string TimeToStr(int seconds)
    {
        // For example, 3725 seconds gives 01:02:05; hours are not wrapped at 24.
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    #endregion

    #region -- 年龄与上限 --

    public static int GetAdultAge()
    {
        return 18;
    }

    public static int GotoSchoolAgeLimit()
    {
        return 5;
    }

    public static int GetWorkAge()
    {
        return 18;
    }

    public static int GetTuiXiuAge()
    {
        return 60;
    }

    public static int PeoAttrMax()
    {
        return 255;
    }

    #endregion

    #region -- 数学与随机 --

    /* 过 (x0,y0)、(x1,y1) 的直线在 x 处的值，不截断 */
    public static float LinearFunc(float x0, float x1, float y0, float y1, float x)
    {
        // For example, the line through (0, 0) and (10, 100) gives 50 at x = 5. Values outside
        // x0..x1 are extrapolated, and equal x0 and x1 give an infinite or NaN float result.
        return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
    }

    /* 两端为 yEnd、正中为 yPeak 的抛物线在 x 处的值 */
    public static float ParabolaFunc(int x0, int x1, float yEnd, float yPeak, int x)
    {
        // t runs from -1 at x0 to 1 at x1 and is 0 at the midpoint; with 0..10, yEnd 0 and yPeak
        // 100, x = 5 gives 100 and x = 0 gives 0.
        float t = (2f * x - x0 - x1) / (x1 - x0);
        return yPeak - (yPeak - yEnd) * t * t;
    }

    /* 正态分布（均值 mean，标准差 sigma），用 UnityEngine.Random，跟随已设的种子 */
    public static float NormalRand(float mean, float sigma)
    {
        // Box-Muller transform; the lower bound of 0.0001 keeps Log away from zero, so z stays
        // within about ±4.29.
        float u1 = UnityEngine.Random.Range(0.0001f, 1f);
        float u2 = UnityEngine.Random.Range(0f, 1f);
        float z = Mathf.Sqrt(-2f * (float)Math.Log(u1)) * Mathf.Cos(2f * Mathf.PI * u2);
        return mean + sigma * z;
    }

    /* 把 total 随机分成 n 份，依次加到 list 末尾 */
    public static void FenValue(ref List<int> list, int total, int n)
    {
        List<int> cuts = new List<int>();
        for (int i = 0; i < n - 1; i++)
        {
            // Integer Range excludes its max, so total + 1 lets a cut land on total. Repeated cuts
            // give zero-size parts. For example, total 10 with n 3 and cuts sorted to 2 and 7
            // appends 2, 5 and 3. An n of 1 or less appends total as a single part.
            cuts.Add(UnityEngine.Random.Range(0, total + 1));
        }
        cuts.Sort();
        int last = 0;
        for (int i = 0; i < cuts.Count; i++)
        {
            list.Add(cuts[i] - last);
            last = cuts[i];
        }
        list.Add(total - last);
    }

    /* 固定种子用完之后，换回不可预测的种子 */
    public static void ResetRandSeed()
    {
        UnityEngine.Random.InitState((int)(DateTime.Now.Ticks ^ Environment.TickCount));
    }

    #endregion

    #region -- 金钱 --

    /* 千分位：1234567 -> 1,234,567 */
    public static string MoneySplit(long money)
    {
        return MoneySplit(money.ToString());
    }

    public static string MoneySplit(string money)
    {
        // Only a leading minus is set aside. Commas go where the count of remaining digits is a
        // multiple of 3; for example, 1234567 gets them before indexes 1 and 4, and -1234 becomes
        // -1,234.
        string sign = money.StartsWith("-") ? "-" : string.Empty;
        string digits = money.Substring(sign.Length);
        string res = string.Empty;
        for (int i = 0; i < digits.Length; i++)
        {
            if (0 < i && (digits.Length - i) % 3 == 0)
            {
                res += ",";
            }
            res += digits[i];
        }
        return sign + res;
    }

    #endregion

    #region -- 颜色与文字 --

    public static Color GetNormalColor()
    {
        // Components are divided by 255 to land in 0..1, matching the hex strings below: 44 is 2C,
        // while 230 and 50 are E6 and 32.
        return new Color(44, 44, 44, 255) / 255f;
    }

    public static Color GetRedColor()
    {
        return new Color(230, 50, 50, 255) / 255f;
    }

    public static string GetNormalColorHex()
    {
        return "#2C2C2C";
    }

    public static string GetRedColorHex()
    {
        return "#E63232";
    }

    /* 白天为白色，护眼模式为豆沙绿 */
    public static Color GetBgColor(bool isNight)
    {
        return isNight ? new Color(199, 237, 204, 255) / 255f : Color.white;
    }

    public static string GetQQString()
    {
        return "000000000";
    }

    public static string GetGameVersion()
    {
        return "1.0.0";
    }

    public static void QuitGame()
    {
        Application.Quit();
    }

    #endregion

    #region -- 存档 --

    /* 存档末尾 "\n<tail  time=\"(32 位 md5)\"/>\n</kakaku>" 的长度 */
    public static int GetFileOffset()
    {
        return 59;
    }

    public static string GetFileKey()
    {
        return string.Empty;
    }

    #endregion

    #region -- 激活码 --

    /* 激活码的算法不在这份代码里：不认任何激活码 */
    public static int CDKLength()
    {
        return 8;
    }

    public static string GetKeyString(int keyIndex)
    {
        // For example, keyIndex 42 gives 00000042; longer values are not cut.
        return keyIndex.ToString().PadLeft(CDKLength(), '0');
    }

    public static string GetServerStr(string key)
    {
        return key;
    }

    public static bool IsVaildCDK(int keyIndex, string code)
    {
        return false;
    }

    #endregion
}
