/*
 * Keeps the one list of pending events, fills it at the start of each year, and runs it one pop-up
 * at a time. On each call, UpdateEvent removes finished events, sorts the rest and steps them in
 * order until one returns true. Only stock events are saved and restored. The stock region holds
 * two fixed configs of "year,text id,percent" entries, which GetGuPiaoConfig looks up by year.
 * Both GuPiaoEvent and HandleGuPiaoPrice use that lookup.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class GameEventManager :IGameManager
{
    List<GameEvent> gameEventList = new List<GameEvent>();
    public GameEventManager()
    {

    }

    public void InitInfo()
    {

    }

    public void AddGameEvent(GameEvent gameevent)
    {
        gameEventList.Add(gameevent);
    }

    /// <summary>
    /// Both stock events use the parameterless constructor, so BeginYear is 0 and they can step in
    /// any year.
    /// </summary>
    public void AddInitEvent()
    {
        GuPiaoEvent gupiaofashi = new GuPiaoEvent();
        gupiaofashi.configid = 0;
        gameEventList.Add(gupiaofashi);

        GuPiaoEvent juyuancaofang = new GuPiaoEvent();
        juyuancaofang.configid = 1;
        gameEventList.Add(juyuancaofang);
    }

    public void RemoveGameEvent(GameEvent gameevent)
    {
        gameEventList.Remove(gameevent);
    }

    /// <summary>
    /// Returns the first list entry, which matches run order only after SortEvent has sorted the
    /// list; returns null when the list is empty.
    /// </summary>
    public GameEvent TopGameEvent()
    {
        int count = gameEventList.Count;
        if (0 < count)
        {
            return gameEventList[0];
        }
        return null;
    }

    public void RemoveAllEvent()
    {
        gameEventList.Clear();
    }

    /// <summary>
    /// 年初结算
    /// </summary>
    public void YearBeginSettlementt()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        TimeInfo date = Game.GameDataManager.GetTimeInfo();
        int curyear = date.year;
        int haveplayyear = Game.GameDataManager.GetHavePlayYears();
        UnityEngine.Debug.Log("年初：添加要加入的事件" + LgManager.GetTimeInfo(curyear));

        int adultage = GlobaleData.GetAdultAge();
        // Adds nothing unless it is day 1, although the log line above is written either way.
        if (date.day !=1)
        {
            return;
        }

        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        TimeInfo birthyear = player.GetBirthInfo();
        //播放广告
        if (UnityEngine.Random.Range(0, 100) < 5 && 3 < haveplayyear)
        {
            PlayAdsEvent adsevent = new PlayAdsEvent(curyear);

            this.AddGameEvent(adsevent);
        }

        //开始赚钱
        if (haveplayyear ==2 || 5<haveplayyear && haveplayyear % 20 == 0)
        {
            BeginAddMoneyEvent addmoeny = new BeginAddMoneyEvent();
            this.AddGameEvent(addmoeny);
        }
       

        PeoPleManager peoManaqer = Game.GameDataManager.PeopleM;
        List<PeopleInfo> chilollist = new List<PeopleInfo>();

        // Each pregnancy returned gets a birth event whose BeginYear is the year of its
        // HuaiYunTime, so the event waits until that year.
        int needcount = peoManaqer.CheckPlayerBirthChildList(ref chilollist, curyear);
        for (int i = 0; i < chilollist.Count; i++)
        {
            PeopleInfo haveduyun = chilollist[i];
            int yearmonth = GlobaleData.GetTimeInfo(haveduyun.HuaiYunTime).year;
            BitrhChildEvent bitevent = new BitrhChildEvent(yearmonth);
            bitevent.targetId = haveduyun.PeoPleID;
            this.AddGameEvent(bitevent);
        }
        if (0 < needcount)
        {
            UnityEngine.Debug.Log("have huai yun event:" + needcount);
        }
        int playerage = player.Age();
        // These two events are only candidates: each rolls its own chance inside Update and ends
        // itself if it does not fire.
        if (adultage < playerage)
        {
            //发生地下情 
            FaXianDiXiaQingEvent dixiaqingevent = new FaXianDiXiaQingEvent(curyear);
            this.AddGameEvent(dixiaqingevent);
        }
        PeopleInfo spouce = player.Spouse();
        if (PeopleInfo.IsCanUse(spouce))
        {
            //发生外遇事件
            WaiYuEvent waiyueevent = new WaiYuEvent(curyear);
            this.AddGameEvent(waiyueevent);
        }

        //年终结算
        YearSettlement settle = new YearSettlement(curyear);
        this.AddGameEvent(settle);

        this.AddNextYearEvent();
    }
    //跳转
    public void AddNextYearEvent()
    {
        TimeInfo date = Game.GameDataManager.GetTimeInfo();
        NextYearEvent event1 =new NextYearEvent(date.year);
        this.AddGameEvent(event1);
    }

    private void SortEvent()
    {
        List<GameEvent> glist = this.gameEventList;
        // Sorts by earlier BeginYear first, then higher Priority (y compared with x), then lower
        // EventType value. List.Sort is not stable, so same-type events with equal year and
        // priority may swap places.
        glist.Sort((x, y) =>
        {
            if (x.BeginYear != y.BeginYear)
            {
                return x.BeginYear.CompareTo(y.BeginYear);
            }
            if (x.Priority != y.Priority)
            {
                return y.Priority.CompareTo(x.Priority);
            }
            return x.EventType.CompareTo(y.EventType);

        });
    }

    public bool UpdateEvent(int year)
    {
        RmoveDoneEvent();
        SortEvent();
        // Steps the events in sorted order and stops at the first Step that returns true, so at
        // most one event reports true per call. Events returning false, because they have not
        // begun or failed their checks, let the loop go on.
        for (int i = 0; i < gameEventList.Count; i++)
        {
            GameEvent eventitem = gameEventList[i];
            if (!eventitem.IsDone)
            {
                bool step = eventitem.Step(year);
                if (step)
                {
                    string str = string.Format("更新事件：<{0}年>  -eventtype:{1}", eventitem.BeginYear, eventitem.EventType);
                    UnityEngine.Debug.Log(str);
                    RmoveDoneEvent();
                    return step;
                }
            }
        }
        RmoveDoneEvent();
        return false;
    }

    void RmoveDoneEvent()
    {
        // Walks backward so that RemoveAt does not shift indexes that are still to be checked.
        for (int i = gameEventList.Count - 1; 0 <= i; i--)
        {
            if (gameEventList[i].IsDone)
            {
                gameEventList.RemoveAt(i);
            }
        }
    }

    public GameEvent CreateEvent(GameEventType eventType)
    {
        GameEvent gameevent = null;

        return gameevent;
    }

    public string Save()
    {
        string str = string.Empty;
        foreach (GameEvent elm in this.gameEventList)
        {
            // Only stock events are written; every other pending event is absent after a save and
            // load.
            if (elm.EventType == GameEventType.event_gupiaoevent)
            {
                string elmstr = elm.Save();
                str = string.Format("{0}\n{1}", str, elmstr);
                UnityEngine.Debug.Log("保存事件：" + elm.EventType);
            }
        }
        string gameeStr = string.Format("<gameeventlist> \n{0}\n</gameeventlist>",str);

        return gameeStr;
    }

    public void Open(XmlElement gameeventListElm)
    {
        this.gameEventList.Clear();

        XmlNodeList evenlist = gameeventListElm.ChildNodes;
        foreach (XmlElement eventCfgElm in evenlist)
        {
            GameEventType eventType = (GameEventType)int.Parse(eventCfgElm.GetAttribute("type"));
            // CreatGameEventByType builds only the stock type, so any other type is logged and
            // skipped.
            GameEvent everneitem = CreatGameEventByType(eventType);
            if (everneitem!=null)
            {
                everneitem.Open(eventCfgElm);
                gameEventList.Add(everneitem);
            }
            else
            {
                UnityEngine.Debug.LogError("空事件");
            }

        }
        UnityEngine.Debug.Log("读取存档事件 size = "+ gameEventList.Count);
    }


    public GameEvent CreatGameEventByType(GameEventType type)
    {
        GameEvent gameevent = null;
        if (type == GameEventType.event_gupiaoevent)
        {
            gameevent = new GuPiaoEvent();
        }

        return gameevent;
    }

    #region 股票：

    GuPiaoConfigBase GetConfigBaseById(int configId)
    {
        GuPiaoConfigBase[] configarr = new GuPiaoConfigBase[]
        {
            new GuPiaoConfigBase(GuPiaoType.GuPiao_001,"2025,1,50#2027,2,61#2028,3,80#2030,4,55#2032,5,-20#2033,6,-40#2035,7,-50#2040,0,-20"),
            new GuPiaoConfigBase(GuPiaoType.GuPiao_009,"2030,8,50#2033,9,41#2039,10,62#2044,11,-30#2048,0,-40"),
        };
        if (0 <= configId && configId < configarr.Length)
        {
            return configarr[configId];
        }
        return new GuPiaoConfigBase(GuPiaoType.GuPiao_error, string.Empty);
    }

    /// <summary>
    /// Starts from defaults: the error stock id, year 0 and isHaveNext true. An unknown configId
    /// returns at once with isHaveNext false.
    /// </summary>
    public GuPiaoConfig GetGuPiaoConfig(int configId,int curyear)
    {
        GuPiaoConfig guiPiaoConfig ;
        guiPiaoConfig = new GuPiaoConfig();
        guiPiaoConfig.gupiaoid = GuPiaoType.GuPiao_error;
        guiPiaoConfig.year = 0;
        guiPiaoConfig.priceRate = 0;
        guiPiaoConfig.isHaveNext = true;

        GuPiaoConfigBase configbase = this.GetConfigBaseById(configId);
        if (configbase.gupiaoid==GuPiaoType.GuPiao_error)
        {
            guiPiaoConfig.isHaveNext =false;
            UnityEngine.Debug.Log("error configid:"+configId);
            return guiPiaoConfig;
        }

        string eventstr = configbase.configstr;

        string[] stres = eventstr.Split('#');
        int lastturnyeay = -2;
        // Scans the entries from last to first and takes the latest one whose year is at or before
        // curyear. Example with config 0 and curyear 2029: entries 2040 down to 2030 are skipped
        // and 2028 matches at index 2, giving text id 3 and rate 80. Index 2 is not the last index
        // (7), so isHaveNext stays true. From 2040 on, index 7 matches and isHaveNext becomes
        // false. Before 2025 nothing matches and the defaults are returned.
        for (int i = (stres.Length - 1); 0 <= i; i--)
        {
            string[] stre = stres[i].Split(',');
            if (stre.Length!=3)
            {
                UnityEngine.Debug.LogError("eventstr.Length != 3 : " + stres[i]);
            }
            int itemyear = int.Parse(stre[0]);
            if (itemyear <= curyear)
            {
                lastturnyeay = i;

                int lgid = int.Parse(stre[1]);
                int raterate = int.Parse(stre[2]);
                guiPiaoConfig.gupiaoid = configbase.gupiaoid;
                guiPiaoConfig.year = itemyear;
                guiPiaoConfig.lgId = lgid;
                guiPiaoConfig.priceRate = raterate;


                UnityEngine.Debug.Log(string.Format("event:{0}年发生:股票{1};价格波动:{2}%",itemyear,configbase.gupiaoid,raterate));
                break;
            }

        }
        if (stres.Length - 1 == lastturnyeay)
        {
            guiPiaoConfig.isHaveNext = false;
        }
        else
        {
            guiPiaoConfig.isHaveNext = true;
        }

        return guiPiaoConfig;

    }

    /// <summary>
    /// Debug helper: for each of six starting prices it adds 100 draws of 0.02 plus NormalRand(0,
    /// 0.1), then logs each price times (1 + sum).
    /// </summary>
    static public void TestData()
    {
        float[] arr = { 100, 200, 300, 400,2000,4000};
        float[] lastgetnum = new float[6];
        float basenum = 0.02f;

        int turn = 100;
        for (int i = 0; i < turn; i++)
        {
            for (int j = 0; j < lastgetnum.Length; j++)
            {
                lastgetnum[j] += (basenum + GlobaleData.NormalRand(0, 0.1f));
            }
        }

        string str = string.Format("{0}n年以后股票价格: ",turn);
        for (int i = 0; i < arr.Length; i++)
        {
            float now = arr[i] * (1 + lastgetnum[i]);
            int now2 = (int)now;
            str += now2.ToString() + "  ";
        }
        UnityEngine.Debug.Log( str );

    }

    public float HandleGuPiaoPrice(GuPiaoCellInfo gupiao, int year,bool isevent)
    {
        float sellrate = gupiao.GetSellRate();
        // The baseline ratio is NormalRand around the stock's sell rate, with a second argument
        // drawn from 0.12–0.59, plus a further 0.01–0.03.
        float priceratio =GlobaleData.NormalRand(sellrate, UnityEngine.Random.Range(0.12f,0.59f))+ UnityEngine.Random.Range(0.01f, 0.03f);
        if (isevent)
        {
            for (int i = 0; i < gameEventList.Count; i++)//结算每个触发股类事件
            {
                GameEvent everneitem = gameEventList[i];
                if (everneitem.EventType == GameEventType.event_gupiaoevent)
                {
                    GuPiaoEvent gupiaoevent = (GuPiaoEvent)everneitem;
                    GuPiaoConfig tempconfig = this.GetGuPiaoConfig(gupiaoevent.configid, year);//每个事件的
                    // The first stock event that is not done and whose current entry names this
                    // stock replaces the baseline: its percent is added to sellrate, and the ratio
                    // is drawn from sellrate to 1.1 × sellrate. Example: a sell rate of 0.05 and
                    // an entry rate of 50 give 0.55, so the ratio falls between 0.55 and 0.605.
                    if (!gupiaoevent.IsDone && gupiao.GupiaoType == tempconfig.gupiaoid)
                    {
                        float gupiaoeventrate = tempconfig.priceRate * 0.01f;
                        sellrate += gupiaoeventrate;
                        priceratio = UnityEngine.Random.Range(sellrate, sellrate * 1.1f);
                        UnityEngine.Debug.Log("事件:" + gupiao.GetName() + "配置的几率：" + gupiaoeventrate + "旧几率：" + sellrate + "新几率" + priceratio);
                        break;
                    }
                }
            }
        }
        // Whatever path was taken, the returned ratio is at least -0.8.
        priceratio = Mathf.Max(-0.8f, priceratio);
        return priceratio;

    }
    #endregion
}

public struct CarCell
{
    public string name;
    /// <summary>
    /// Price() multiplies this stored value by 10,000,000, so a stored value above about
    /// 922,337,203,685 exceeds the range of long.
    /// </summary>
    long price;
    public string des;
    public CarCell(string _name, long _price, string _des)
    {
        this.name = _name;
        this.price = _price;
        this.des = _des;
    }

    public long Price()
    {
        return this.price * 10000000; //乘以1000万变成亿
    }
}

/// <summary>
/// 沙滩的参数
/// </summary>
public struct ShaTanCell
{
    public string name;
    /// <summary>
    /// Scaled by 10,000,000 in Price(), with the same long range limit as CarCell.
    /// </summary>
    long price;
    public string des;
    public ShaTanCell(string _name, long _price, string _des)
    {
        this.name = _name;
        this.price = _price;
        this.des = _des;
    }

    public long Price()
    {
        return this.price * 10000000; //乘以1000万变成亿
    }
}
