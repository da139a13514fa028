/*
 * Gets a trusted wall-clock time by asking several public web servers for their HTTP Date header,
 * then holds plain record and info structs for game data. InitTime starts one coroutine per URL.
 * The first response that parses sets the base time, and a callback reports success once or
 * reports failure only after every request has failed. GetCurrentTime and GetDay then move that
 * base time forward by the real seconds passed since it was taken. RecordInfo also writes itself
 * to a one-element XML string and reads it back.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class NetWorkTime : MonoBehaviour
{
    /// <summary>
    /// Each of these servers is asked only for its response headers. The page body is never used,
    /// and the count of entries sets how many failures make up total failure.
    /// </summary>
    string[] timeUrls = new string[]{
        "https://www.baidu.com",
        "https://blog.csdn.net",
        "https://www.jianshu.com",
        "https://github.com",
        "https://www.sohu.com"
    };
    /// <summary>
    /// Stays DateTime.MinValue until the first good response. Before that, GetCurrentTime returns
    /// MinValue plus the seconds since startup.
    /// </summary>
    DateTime loginTime = DateTime.MinValue;
    /// <summary>
    /// Makes the first successful server win. Later responses still report success but don't move
    /// the base time.
    /// </summary>
    bool isGetTime = false;
    /// <summary>
    /// Realtime timestamp taken together with loginTime, so elapsed time can be added later without
    /// trusting the device clock.
    /// </summary>
    float gamebegintime;
    public NetWorkTimeDel onNetWorkTimeDelCallBack;

   public void Init()
    {
    }

    /// <summary>
    /// Counts only failed requests. Success never adds to it, so it reaches timeUrls.Length only
    /// when no server gave a usable date.
    /// </summary>
    int curReqCount = 0;

    //-----------------------------获取网络时间
    public void InitTime()
    {
        // Reset so a repeated InitTime counts failures from zero. The callback still has to be
        // assigned again, because a finished round sets it to null.
        curReqCount = 0;
        int urlCount = timeUrls.Length;

        for (int i = 0; i < urlCount; i++)
        {
            // All requests run at once. They finish in any order, and the first to parse is the
            // one that sets the time.
            StartCoroutine(GetNetworkTime(timeUrls[i]));
        }
    }

    IEnumerator GetNetworkTime(string url)
    {
        using UnityWebRequest req = new UnityWebRequest(url);
        // UnityWebRequest timeout is in seconds, so a slow server counts as a failure after 3
        // seconds.
        req.timeout = 3;

        yield return req.SendWebRequest();

        if (!req.isHttpError && !req.isNetworkError)
        {
            Dictionary<string, string> resHeaders = req.GetResponseHeaders();
            string key = "DATE";
            string val = null;
            // A response without this header, or with no headers at all, leaves val null and
            // counts as a failure below.
            if (resHeaders != null && resHeaders.ContainsKey(key))
            {
                resHeaders.TryGetValue(key, out val);
            }


            if (val == null)
            {
                Debug.Log("DATE is null");
                yield return null; OnNetWorkTimeDelEvent(-1);
                yield break;
            }
            // GMT2Local returns DateTime.MinValue when parsing fails, and that is checked below.
            DateTime dt = GMT2Local(val);
            string log = string.Format("url:{0} ; gmtdate:{1} ; beijin:{2}", url, val, GMT2Local(val));
            Debug.Log(log);
            yield return null;

            // MinValue stands for a header that could not be parsed, so it counts as a failure
            // just like a network error.
            if (DateTime.Compare(dt, DateTime.MinValue) == 0)
            {
                OnNetWorkTimeDelEvent(-1);
            }
            else
            {
                if (!isGetTime)
                {
                    isGetTime = true;
                    loginTime = dt;
                    gamebegintime = Time.realtimeSinceStartup;
                }
                OnNetWorkTimeDelEvent(0);
            }
        }
        else
        {
            Debug.Log("server time orror : " + req.error);
            yield return null; OnNetWorkTimeDelEvent(-1);
        }
    }

    /// <summary>
    /// GMT换算为北京时间
    /// </summary>
    public DateTime GMT2Local(string gmt)
    {
        DateTime dtResult = DateTime.MinValue;

        try
        {
            string pattern = String.Empty;
            // A numeric offset such as "+0000" means the zone is in the string. The "GMT" text is
            // dropped so the zzz pattern can parse the offset.
            if (gmt.IndexOf("+0") != -1)
            {
                gmt = gmt.Replace("GMT", String.Empty);
                pattern = "ddd, dd MMM yyyy HH':'mm':'ss zzz";
            }
            if (gmt.ToUpper().IndexOf("GMT") != -1)
            {
                pattern = "ddd, dd MMM yyyy HH':'mm':'ss 'GMT'";
            }
            if (pattern != String.Empty)
            {
                // AdjustToUniversal turns the parsed value into UTC, and 8 hours are then added.
                // For example, a header time of 10:15:00 GMT gives 18:15:00 on the same day, and
                // 17:00:00 GMT rolls over to 01:00:00 on the next day.
                dtResult = DateTime.ParseExact(gmt, pattern, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal).AddHours(8);
                Debug.Log("~~~~cur time  " + dtResult.ToString());
            }
            else
            {
                // Used when neither pattern matched. It parses with the current culture and can
                // throw, and the catch below then leaves MinValue.
                dtResult = Convert.ToDateTime(gmt);
                Debug.LogError("pattern == null!");
            }
        }
        catch
        {
            Debug.LogError("GMT2Local catch");
        }

        return dtResult;
    }

    /// <summary>
    /// 0 means success and any other code means failure. Success fires the callback and clears it,
    /// so only the first success is reported.
    /// </summary>
    void OnNetWorkTimeDelEvent(int nCode)
    {
        if (nCode == 0)
        {
            if (onNetWorkTimeDelCallBack != null)
            {
                Debug.Log("获取时间成功 ");
                onNetWorkTimeDelCallBack(TimeState.state_success);
            }
            onNetWorkTimeDelCallBack = null;
        }
        else
        {
            curReqCount++;
            int urlCount = timeUrls.Length;
            string str = string.Format("{0}/{1}", curReqCount, urlCount);

            // Only the final failure fires the fail callback. If any request has already
            // succeeded, the callback is already null and nothing more is reported.
            if (curReqCount == timeUrls.Length)
            {
                if (onNetWorkTimeDelCallBack != null)
                {
                    onNetWorkTimeDelCallBack(TimeState.state_fail);
                }
                onNetWorkTimeDelCallBack = null;
                Debug.Log("全部失败 : " + str);

            }
            else
            {
                Debug.Log("失败次数 : " + str);
            }
        }
    }

    /// <summary>
    /// day shifts from the current network time. For example, -1 gives midnight at the start of the
    /// previous day, and the default gives midnight today.
    /// </summary>
    public DateTime GetDay(int day = 0)
    {
        return GetCurrentTime().AddDays(day).Date;
    }

    public DateTime GetCurrentTime()
    {
        DateTime time = loginTime;
        // Elapsed real seconds since the base time was captured. This keeps the clock moving
        // without asking the servers again.
        time = time.AddSeconds(Time.realtimeSinceStartup - gamebegintime);
        return time;
    }

    public void CompareGameTime()
    {
        string savedDayTime = PlayerPrefs.GetString("SavedAfterDayTime", "11/30/2018 00:00:00 AM");
        // The stored string is parsed with the invariant culture, so it must be in month/day/year
        // form like the default value.
        DateTime lastTime = Convert.ToDateTime(savedDayTime, System.Globalization.CultureInfo.InvariantCulture);
        // Compares calendar days only. A negative result means the network day comes before the
        // stored day, and zero means they are the same day.
        int compareTime = DateTime.Compare(GetDay(), lastTime.Date);
        if (compareTime < 0)
        {

        }
        else if (compareTime == 0)
        {

        }

    }
}

/// <summary>
/// A saved life-history entry. Its meaning depends on recordtype, and the three ints are
/// general-purpose slots.
/// </summary>
public struct RecordInfo
{
    public RecordType recordtype;
    public int data_0;
    public int data_1;
    public int data_2;
    public string GetString()
    {
        if (recordtype == RecordType.RecordType_school)
        {
            int time0 = data_0;
            SchoolType _type = (SchoolType)data_1;
            // End time is the start plus 360 units per school year. For example, a 4-year school
            // starting at 100 ends at 100 + 4 × 360 = 1540.
            int time1 = data_0 + PeopleInfoEnum.GetSchoolYearNum(_type) * 360;
            int index = data_2;
            string str = string.Format( LgManager.GetLgById(264), LgManager.GetTimeInfo(time0), LgManager.GetTimeInfo(time1), PeopleInfoEnum.GetSchoolNameStr(_type, index));
            return str;
        }
        return string.Empty;
    }

    public string Save()
    {
        // Stores the enum as its int value, so Open can read it back with int.Parse.
        string str = string.Format("<record type=\"{0}\" d0=\"{1}\" d1=\"{2}\" d2=\"{3}\"></record>", (int)recordtype, data_0, data_1, data_2);
        return str;
    }
    public void Open(System.Xml.XmlElement elm)
    {
        // A missing attribute gives an empty string, so int.Parse throws. The element must have
        // been written by Save or have the same attributes.
        recordtype = (RecordType)int.Parse(elm.GetAttribute("type"));
        data_0 = int.Parse(elm.GetAttribute("d0"));
        data_1 = int.Parse(elm.GetAttribute("d1"));
        data_2 = int.Parse(elm.GetAttribute("d2"));
    }
}

public struct WorkTermInfo
{
    public WorkTermType worktermtype;
    public int num;
    public WorkTermInfo(WorkTermType type, int v)
    {
        worktermtype = type;
        num = v;
    }
}

public struct WorkActivityStruct
{
    public WorkActivityType type;
    public string name;
    public string des;
    public WorkActivityStruct(WorkActivityType _type, string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}

public struct PeoAttrInfo
{
    public PeoAttr peoAttr;
    public float num;
    public PeoAttrInfo(PeoAttr _attr, float _v)
    {
        peoAttr = _attr;
        num = _v;
    }
}

public struct SchoolActivityStruct
{
    public SchoolActivityType type;
    public string name;
    public string des;
    public SchoolActivityStruct(SchoolActivityType _type, string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}

public struct SHiYanStruct
{
    public ShiYanType type;
    public string name;
    public string des;
    public SHiYanStruct(ShiYanType _type, string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}

public struct FangChanInfoStruct
{
    public FangChanType type;
    public long price;
    public int tili;
    public string name;
    public string des;
    /// <summary>
    /// price is a long so it can hold large amounts, and tili is stored next to it as a plain int.
    /// </summary>
    public FangChanInfoStruct(FangChanType _type, long _price,int _tili,string _name, string _des)
    {
        type = _type;
        price = _price;
        name = _name;
        tili = _tili;
        des = _des;
    }
}

public struct TargetStruct
{
    public TargetType type;
    public string name;
    public string des;

    public TargetStruct(TargetType _type, string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }

}


public struct GanHuoInfoStruct
{
    public GanHuoType type;
    public string name;
    public string des;
    public GanHuoInfoStruct(GanHuoType _type, string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}

public struct GuPiaoInfoStruct
{
    public GuPiaoType type;
    public string name;
    public string des;
    public GuPiaoInfoStruct(GuPiaoType _type,string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}


public struct GeneInfoStruct
{
    public GeneType type;
    public string name;
    public string des;
    public GeneInfoStruct(GeneType _type, string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}


/// <summary>
/// A month/day span from (month0, day0) to (month1, day1), with no year attached.
/// </summary>
public struct XingZuoTime
{
    public int month0;
    public int day0;
    public int month1;
    public int day1;

    public XingZuoTime(int m0, int d0, int m1, int d1)
    {
        month0 = m0;
        day0 = d0;
        month1 = m1;
        day1 = d1;
    }
}

public struct ChengJiuInfoStruct
{
    public ChengJiuType type;
    public string name;
    public string des;
    public ChengJiuInfoStruct(ChengJiuType _type,  string _name, string _des)
    {
        type = _type;
        name = _name;
        des = _des;
    }
}
