/*
 * Holds the game's central state: the Day counter, a game seed, and one instance each of the
 * event, achievement, target, people and family managers, which other code reaches through
 * Game.GameDataManager. Time moves in 360-day years, and the yearly settlement methods pass
 * through to the managers in a fixed order. Several helpers fill caller-supplied CellDataInfo
 * lists for display: work and school activities, schools, dating partners, achievements and a
 * layered family tree. Saving joins the header and each manager's XML, appends an MD5 of that text
 * in a tail element and closes the root. Loading recomputes the hash and refuses the file on a
 * mismatch before restoring Day, the seed and the managers.
 */
using UnityEngine;
using System.Collections.Generic;
using BigInteger2;
using System.IO;
using System;
using System.Xml;
using System.Security.Cryptography;

public class GameDataManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// A value of 0 means no seed exists yet; GetGameInitSeed and ResetGameInitSeed test for it,
    /// and OpenFile restores the value from the save.
    /// </summary>
    int gameinitseed = 0;
    GameEventManager gameEventM = new GameEventManager();
    ChengJiuManager chengjiuM = new ChengJiuManager();
    TargetInfoManager targetM = new TargetInfoManager();
    PeoPleManager peopleM = new PeoPleManager();
    FamilyManager familyM = new FamilyManager();
    #region 内部信息
    /// <summary>
    /// Gets/Sets the day.
    /// </summary>
    public int Day { get; private set; }

    public void InitInfo()
    {
    }

    #endregion

    public GameEventManager GameEventM { get { return gameEventM; } }

    public ChengJiuManager ChengJiuM { get { return chengjiuM; } }

    public TargetInfoManager TargetInfoM { get { return targetM; } }

    public PeoPleManager PeopleM { get { return peopleM; } }

    public FamilyManager FamilyM { get { return familyM; } }

    #region --- 通用方法 Common ---

    /// <summary>
    /// 时间加1年
    /// </summary>
    public void NextYear()
    {
        // Years are 360 days long here, as in AdultEvent, TestJiaZu and NewGame.
        this.Day = this.Day + 360;
    }

    public void AdultEvent()
    {
        // Jumps past the adult age plus one more year; for example, an adult age of 18 adds 19 ×
        // 360 = 6840 days.
        this.Day = this.Day + 360 * (GlobaleData.GetAdultAge() + 1);
    }

    public void ResetGameInitSeed()
    {
        // The first seed falls in [88, 10000000) because Unity's integer Range excludes the
        // maximum.
        if (gameinitseed == 0)
        {
            GlobaleData.ResetRandSeed();
            gameinitseed = UnityEngine.Random.Range(88, 10000000);
        }
        else
        {
            GlobaleData.ResetRandSeed();
            // Later seeds mix in the old one. Starting from 1340, the added part is 670 + 10 + 1 +
            // 2 = 683, on top of a fresh random value of at least 99.
            gameinitseed = UnityEngine.Random.Range(99, 10000000) + gameinitseed / 2 + gameinitseed / 134 + gameinitseed/767 + (gameinitseed%6);
        }
    }

    /// <summary>
    /// Creates a seed on first use, so callers such as SaveFileHeader never receive 0.
    /// </summary>
    public int GetGameInitSeed()
    {
        if(gameinitseed == 0)
        {
            ResetGameInitSeed();
        }
        return gameinitseed;
    }

    public PeopleInfo GetPeoPleInfo(int peokey)
    {
        return PeopleM.GetPeopleInfo(peokey);
    }

    public PeopleInfo GetSelfInfo()
    {
        // The player is whatever FamilyManager holds as SelfInfo; achievements and the list
        // helpers all read the player through this method.
        return FamilyM.SelfInfo;
    }

    /// <summary>
    /// 是否领取了购车奖励
    /// </summary>
    public bool IsGetCar(int index)
    {
        return false;
    }

    /// <summary>
    /// 设置领取了购车奖励
    /// </summary>
    public void SetGetCar(int index)
    {
        return;
    }

    public int GetTotalCarSize()
    {
        return  1;
    }

    public bool IsGetShaTan(int index)
    {
        return false;
    }

    public void SetGetShaTan(int index)
    {
        return;
    }

    public int GetTotalShaTanSize()
    {
        return 1;
    }

    public void GetWorkActivityInfo(ref List<CellDataInfo> workactivitylist, WorkType worktype)
    {
        // Jobs from bar_baotai through bar_zhubian, by enum order, offer only activity_lizhi. Any
        // other job gets every WorkActivityType from activity_chifan up to, but not including,
        // activity_null. Entries are appended to the caller's list without clearing it.
        if (worktype >= WorkType.bar_baotai && worktype <= WorkType.bar_zhubian)
        {
            WorkActivityInfo activityinfo = new WorkActivityInfo();
            activityinfo.ActivityType = WorkActivityType.activity_lizhi;
            workactivitylist.Add(activityinfo);
        }
        else
        {
            for (WorkActivityType i = WorkActivityType.activity_chifan; i < WorkActivityType.activity_null; i++)
            {
                WorkActivityInfo activityinfo = new WorkActivityInfo();
                activityinfo.ActivityType = i;
                workactivitylist.Add(activityinfo);
            }
        }
    }

    public void GetYueHuiListInfo(ref List<CellDataInfo> peoplelist)
    {
        List<CellDataInfo> oppsexlist = new List<CellDataInfo>();
        PeopleInfo peoInfo = GetSelfInfo();
        int friendCount = peoInfo.GetOppositeSexList(ref oppsexlist);
        PeopleInfo spouse = peoInfo.Spouse();
        // A living spouse goes to index 0, ahead of anything already in the caller's list.
        if (spouse != null && !spouse.IsDead())
        {
            peoplelist.Insert(0, spouse);
        }
        for (int i = 0; i < oppsexlist.Count; i++)
        {
            PeopleInfo peodata = (PeopleInfo)oppsexlist[i];
            // The spouse is skipped here by ID so it isn't listed twice, and null entries are
            // skipped as well.
            if (peodata != null  && peodata.PeoPleID != peoInfo.SpouseID)
            {
                peoplelist.Add(peodata);
            }
        }
    }

    /// <summary>
    /// Builds a sample four-generation family, rooted at a new person born about 100 years (36000
    /// days) before the current day, and returns the root. The random generator is re-seeded first.
    /// Everyone gets random attributes in 100..159 and an expected death 60 days ahead.
    /// </summary>
    public PeopleInfo TestJiaZu()
    {
        GlobaleData.ResetRandSeed();
        int tempday = Day;
        PeoPleManager peoM = Game.GameDataManager.PeopleM;
        PeopleInfo root = peoM.GeneralPeopleInfo(true);
        for(int i = 0; i < (int)PeoAttr.peoAttr_max; i++)
        {
            PeoAttr type = (PeoAttr)i;
            int value = UnityEngine.Random.Range(100, 160);
            root.SetPeoAttr(type, value);
        }
        int oneYearTime = 360;
        int maxAge = 100;
        root.Sex = false;
        root.SurnameId = PeopleName.RandomSurName();
      
        root.NameId = PeopleName.RandomName(root.Sex);
        root.DateOfBirth = GlobaleData.GetDaysByOffset(tempday, - maxAge * oneYearTime + PeopleInfoEnum.RandomBirthday());
        root.DateOfYuJiDead = tempday + 60;
        root.IsPlayerFamily = true;
        // Three children are born 77, 75 and 73 years before today, that is 23, 25 and 27 years
        // after the root, each shifted by a random birthday offset.
        for (int i = 0; i < 3; i++)
        {
            PeopleInfo childrendata = peoM.GeneralPeopleInfo(true);
            for (int j = 0; j < (int)PeoAttr.peoAttr_max; j++)
            {
                PeoAttr type = (PeoAttr)j;
                int value = UnityEngine.Random.Range(100, 160);
                childrendata.SetPeoAttr(type, value);
            }
            childrendata.Sex = UnityEngine.Random.Range(0, 2) == 1;
            childrendata.SurnameId = root.SurnameId ;
            childrendata.NameId = PeopleName.RandomName(childrendata.Sex);
            childrendata.DateOfBirth = GlobaleData.GetDaysByOffset(tempday,- (maxAge - 23 - 2 * i) * oneYearTime + PeopleInfoEnum.RandomBirthday());
            childrendata.DateOfYuJiDead = tempday + 60;
            childrendata.IsPlayerFamily = true;
            root.AddChildren(childrendata);
            childrendata.FatherID = root.PeoPleID;


            // Each child gets two children born (child's Age() − 22 − 2j) years before today, for
            // example 55 and 53 years back for a 77-year-old parent.
            int childrenCount = 2;
            for(int j = 0; j < childrenCount; j++)
            {
                PeopleInfo children = peoM.GeneralPeopleInfo(true);
                for (int k = 0; k < (int)PeoAttr.peoAttr_max; k++)
                {
                    PeoAttr type = (PeoAttr)k;
                    int value = UnityEngine.Random.Range(100, 160);
                    children.SetPeoAttr(type, value);
                }
                children.SurnameId = childrendata.SurnameId;
                // When the parent's Sex is true, the child takes a fresh random surname instead of
                // the parent's; the great-grandchildren below follow the same rule.
                if (childrendata.Sex)
                {
                    children.SurnameId = PeopleName.RandomSurName();
                }
                children.Sex = UnityEngine.Random.Range(0, 2) == 1;
                children.NameId = PeopleName.RandomName(children.Sex);
                children.DateOfBirth = GlobaleData.GetDaysByOffset(tempday, -(childrendata.Age() - 22 - 2 * j) * oneYearTime + PeopleInfoEnum.RandomBirthday());
                children.DateOfYuJiDead = tempday + 60;
                childrendata.AddChildren(children);
                children.FatherID = childrendata.PeoPleID;
                children.IsPlayerFamily = true;

                // Range(1, 3) on ints yields 1 or 2 great-grandchildren, born (parent's Age() − 20
                // − 2k) years before today.
                int childrenCount1 = UnityEngine.Random.Range(1, 3);
                for(int k = 0; k < childrenCount1; k++)
                {
                    PeopleInfo children1 = peoM.GeneralPeopleInfo(true);
                    for (int o = 0; o < (int)PeoAttr.peoAttr_max; o++)
                    {
                        PeoAttr type = (PeoAttr)o;
                        int value = UnityEngine.Random.Range(100, 160);
                        children1.SetPeoAttr(type, value);
                    }
                    children1.Sex = UnityEngine.Random.Range(0, 2) == 1;
                    children1.SurnameId = children.SurnameId;
                    if (children.Sex)
                    {
                        children1.SurnameId = PeopleName.RandomSurName();
                    }
                    children1.NameId = PeopleName.RandomName(children1.Sex);
                    children1.DateOfBirth = GlobaleData.GetDaysByOffset(tempday, -(children.Age() - 20 - 2 * k) * oneYearTime + PeopleInfoEnum.RandomBirthday());
                    children1.DateOfYuJiDead = tempday + 60;
                    children.AddChildren(children1);
                    children1.FatherID = children.PeoPleID;
                    children1.IsPlayerFamily = true;
                }
            }
        }
        return root;
    }

    /// <summary>
    /// 获取家族家谱
    /// </summary>
    /// <param name="datalist"></param>
    public void GetJiaZuList(ref List<CellDataInfo> datalist)
    {
        // Builds the tree breadth-first: layer 1 is FamilyManager's root, and each later layer
        // holds the player-family children of the previous layer's people.
        int level = 1;
        PeopleInfo rootpeopleInfo = FamilyM.GetRootPeopleInfo();
        // TempTreeFrontID points each entry at its parent in the tree, with 0 marking the root.
        rootpeopleInfo.TempTreeFrontID = 0;
        JiaZuCellInfo jiazuinfo = new JiaZuCellInfo();
        jiazuinfo.Layer = level;
        jiazuinfo.AddPeoPleInfo(rootpeopleInfo);
        datalist.Add(jiazuinfo);
        // The loop stops when a layer has no player-family children or when 100 layers exist.
        while (level < 100)
        {
            List<CellDataInfo> nextlayerlist = new List<CellDataInfo>();
            JiaZuCellInfo curjiazuinfo = (JiaZuCellInfo)datalist[datalist.Count - 1];
            List<PeopleInfo> peolist = new List<PeopleInfo>();
            curjiazuinfo.GetPeopleList(ref peolist);
            for (int index = 0; index < peolist.Count; index++)
            {
                PeopleInfo pro = peolist[index];
                List<CellDataInfo> childrenlist = new List<CellDataInfo>();
                pro.GetChildrenList(ref childrenlist, false);

                for (int childrenIndex = 0; childrenIndex < childrenlist.Count; childrenIndex++)
                {
                    PeopleInfo peoInfo = (PeopleInfo)childrenlist[childrenIndex];
                    // This is set on every child, including those left out because IsPlayerFamily
                    // is false.
                    peoInfo.TempTreeFrontID = pro.PeoPleID;
                    if (peoInfo.IsPlayerFamily)
                    {
                        nextlayerlist.Add(peoInfo);
                    }
                }
            }
            // An empty layer is never added, while the root layer is added before the loop in
            // every case.
            if (nextlayerlist.Count > 0)
            {
                 jiazuinfo = new JiaZuCellInfo();
                jiazuinfo.Layer = ++level;
                jiazuinfo.AddPeoPleList(ref nextlayerlist);
                datalist.Add(jiazuinfo);
            }
            else
            {
                break;
            }
        }
    }

  
    private void AddActivityList(SchoolActivityType type,ref List<CellDataInfo> activitylist)
    {
        SchoolActivityInfo activityinfo = new SchoolActivityInfo();
        activityinfo.SchoolactivityType = type;
        activitylist.Add(activityinfo);
    }

    /// <summary>
    /// Starts with study, then adds activity_paoshuaige when Sex is true or activity_paomeizi
    /// otherwise. It then adds the set for the school type: eight for School_null, six for
    /// School_xiaoxue and four for any other type, with activity_changge in all three.
    /// </summary>
    public void GetSchoolActivityList(SchoolInfo schoolInfo,ref List<CellDataInfo> activitylist)
    {
        PeopleInfo peoInfo = GetSelfInfo();
        AddActivityList(SchoolActivityType.activity_study, ref activitylist);
        if(peoInfo.Sex)
        {
            AddActivityList(SchoolActivityType.activity_paoshuaige, ref activitylist);
        }
        else
        {
            AddActivityList(SchoolActivityType.activity_paomeizi, ref activitylist);
        }

        if (schoolInfo.SchoolType == SchoolType.School_null)
        {
            AddActivityList(SchoolActivityType.activity_paiyipai, ref activitylist);
            AddActivityList(SchoolActivityType.activity_dahuilang, ref activitylist);
            AddActivityList(SchoolActivityType.activity_dunluobo, ref activitylist);
            AddActivityList(SchoolActivityType.activity_laoyinxiaoji, ref activitylist);
            AddActivityList(SchoolActivityType.activity_mutouren, ref activitylist);
            AddActivityList(SchoolActivityType.activity_zuomicang, ref activitylist);
            AddActivityList(SchoolActivityType.activity_diushoujuan, ref activitylist);
            AddActivityList(SchoolActivityType.activity_changge, ref activitylist);
        }
        else if(schoolInfo.SchoolType == SchoolType.School_xiaoxue)
        {
            AddActivityList(SchoolActivityType.activity_tiaosheng, ref activitylist);
            AddActivityList(SchoolActivityType.activity_raokouling, ref activitylist);
            AddActivityList(SchoolActivityType.activity_caimiyu, ref activitylist);
            AddActivityList(SchoolActivityType.activity_tijianzi, ref activitylist);
            AddActivityList(SchoolActivityType.activity_dadanzu, ref activitylist);
            AddActivityList(SchoolActivityType.activity_changge, ref activitylist);
        }
        else
        {
            AddActivityList(SchoolActivityType.activity_changge, ref activitylist);
            AddActivityList(SchoolActivityType.activity_lanqiu, ref activitylist);
            AddActivityList(SchoolActivityType.activity_zuqiu, ref activitylist);
            AddActivityList(SchoolActivityType.activity_yumaoqiu, ref activitylist);
        }
    }

    public void GetSchoolInfo(PeopleInfo peoInfo,ref List<CellDataInfo> schoolist)
    {
        XueLiType xueli = peoInfo.XueLi;
        SchoolType type = SchoolType.School_null;
        // Offers the school one step above the current XueLi; any XueLi not listed here leaves the
        // type at School_null and adds nothing.
        if (xueli == XueLiType.XueLi_null)
        {
            type = SchoolType.School_youeryuan;
        }
        else if (xueli == XueLiType.XueLi_youeryuan)
        {
            type = SchoolType.School_xiaoxue;
        }
        else if (xueli == XueLiType.XueLi_xiaoxue)
        {
            type = SchoolType.School_chuzhong;
        }
        else if (xueli == XueLiType.XueLi_chuzhong)
        {
            type = SchoolType.School_gaozhong;
        }
        else if (xueli == XueLiType.XueLi_gaozhong)
        {
            type = SchoolType.School_daxue;
        }

        if (type != SchoolType.School_null)
        {
            // Adds one entry per level, numbered 0 to GetSchoolMaxLvl() − 1.
            for (int i = 0; i < PeopleInfoEnum.GetSchoolMaxLvl(); i++)
            {
                SchoolInfo schooldes = new SchoolInfo();
                schooldes.SchoolType = type;
                schooldes.Level = i;
                schoolist.Add(schooldes);
            }
        }
    }

    /// <summary>
    /// Clears the family, events, people and targets and sets Day back to 1; this method doesn't
    /// itself touch the achievement manager or gameinitseed.
    /// </summary>
    public void Reset()
    {
        familyM.Reset();
        gameEventM.RemoveAllEvent();
        Day = 1;
        PeopleM.Reset();
        TargetInfoM.DeleteAllData();
    }

    public int GetChengJiuList(List<CellDataInfo> infoList)
    {
        return ChengJiuM.GetChengJiuList(infoList);
    }

    #endregion

    #region -- 时间--

    public TimeInfo GetTimeInfo()
    {
        return GlobaleData.GetTimeInfo(Day);
    }

    /// <summary>
    /// 计算玩的年数
    /// </summary>
    /// <returns></returns>
    public int GetHavePlayYears()
    {
        TimeInfo time = GetTimeInfo();
        // Counts years since the begin year minus 18. A current year 25 after the begin year gives
        // 7, and the result is negative during the first 18 years.
        int years = time.year - GlobaleData.GetBeginYear() - 18;
        return years;
    }

    #endregion

    #region -- 存档 Save --

    /// <summary>
    /// 新开一局游戏
    /// </summary>
    public void NewGame()
    {
        // Each new game gets a new seed, and after the first game the previous seed feeds into it.
        ResetGameInitSeed();

        PeopleM.Reset();
        // Day starts at (begin year − 1) × 360 + 1, and the player's birth date is the same base
        // plus a random birthday offset.
        int time = (GlobaleData.GetBeginYear() - 1)*360;
        int tempday = PeopleInfoEnum.RandomBirthday();


        TimeInfo timeInfo = GlobaleData.GetTimeInfo(tempday);
        Day = time + 1;
        int busDate = time + tempday;
        Debug.Log("new game : 玩家出生日期:" + LgManager.GetTimeInfo(busDate) + " game day:" + LgManager.GetTimeInfo(Day));
        // Events and targets are initialised before the family is generated from the birth date.
        gameEventM.InitInfo();
        TargetInfoM.InitInfo();
        FamilyM.GeneralBaseInfo(busDate);
        Game.TurnBased.IsBegin = false;
    }

    public void ResetMonthInfo()
    {


    }

    /// <summary>
    /// The year-start settlement runs the family first, then people, then events.
    /// </summary>
    public void YearBeginSettlement()
    {
        TimeInfo time = GetTimeInfo();
        Debug.Log("年初结算： " + time.year);


        FamilyM.YearBeginSettlement();
        PeopleM.YearBeginSettlement();
        gameEventM.YearBeginSettlementt();
    }

    public void YearEndSettlementt()
    {
        // Day is captured before the family settlement runs and is passed to the people
        // settlement; Game.Instance.UpdateInfo runs last.
        int day = Day;
        TimeInfo time = GetTimeInfo();
        Debug.Log("年底结算： " + time.year);
        FamilyM.YearEndSettlementt();
        PeopleM.YearEndSettlement(day);
        Game.Instance.UpdateInfo();
    }

    private string GetFilePath(int index)
    {
        // The path is built from persistentDataPath and a fixed file name.
        string saveFile = string.Format("{0}{1}{2}{3}", Application.persistentDataPath, "/gupiao_", 1, ".xml");
        return saveFile;
    }

    /// <summary>
    /// 读取存档数据
    /// </summary>
    public bool OpenFile()
    {
        // Achievements load first, whether or not the save file exists.
        ChengJiuM.Open();
        string saveFile = GetFilePath(0);
        if (File.Exists(saveFile))
        {
            string filetext = File.ReadAllText(saveFile);
            int offset = GlobaleData.GetFileOffset();
            Debug.Log("存档数据:" + filetext);
            // The hash covers the text minus its last GetFileOffset() characters. The check
            // therefore passes only when that offset equals the length of what SaveFile appends
            // after hashing: a newline, the tail element and the closing tag.
            string filetext1 = filetext.Substring(0, filetext.Length - offset);
            using MD5 md5Hash = MD5.Create();
            string data1 = StrHadle.GetMD5Hash(md5Hash, filetext1);

            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver keeps the loader from fetching external resources that the XML
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(filetext);
            // The stored hash is read from the root's last child, which SaveFile writes as the
            // tail element.
            XmlNode tail = xmlDoc.SelectSingleNode("kakaku").LastChild;
            string code = tail.Attributes["time"].Value;
            if (code.Equals(data1))
            {
                Debug.Log("存档合法 code = " + code);
            }
            else
            {
                Debug.Log("存档被修改过");
                // On a mismatch, Day, the seed and the managers below keep their current state.
                return false;
            }

            XmlNode kakakuNode = xmlDoc.SelectSingleNode("kakaku");
            // int.Parse throws if the attribute is missing or not an integer, and nothing here
            // catches it.
            Day = int.Parse(kakakuNode.Attributes["day"].Value);
            gameinitseed = int.Parse(kakakuNode.Attributes["gameinitseed"].Value);
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("kakaku").ChildNodes;
            // foreach casts each child to XmlElement, so the root must hold only elements. The
            // tail element falls into the else branch and is only logged.
            foreach (XmlElement peoElm in nodeList)
            {
                string name = peoElm.Name;
                if (name == "pm")
                {
                    PeopleM.Open(peoElm);
                }
                else if (name == "family")
                {
                    FamilyM.Open(peoElm);
                }
                else if (name == "gameeventlist")
                {
                    gameEventM.Open(peoElm);
                }
                else
                {
                    Debug.Log("other node :" + peoElm.Name);
                }
            }
            Debug.Log("读取存档成功");
            return true;
        }
        else
        {
            Debug.Log("File not exists");
            return false;
        }
    }

    /// <summary>
    /// 删除存档
    /// </summary>
    public void DeleteFile(int index)
    {
        string saveFile = GetFilePath(index);
        if (File.Exists(saveFile))
        {
            File.Delete(saveFile);
        }
    }

    public void SaveChengJiu()
    {
        ChengJiuM.Save();
    }

    /// <summary>
    /// 保存游戏数据
    /// </summary>
    public void SaveGame()
    {
        System.Diagnostics.Stopwatch w = new System.Diagnostics.Stopwatch();
        w.Start();
        SaveFile();
        w.Stop();
        Debug.Log(string.Format("保存 SaveFile 时间: {0} ms", w.ElapsedMilliseconds));
        // Achievements are saved separately by ChengJiuManager, after the main file is written.
        SaveChengJiu();
    }

    public void SaveFile()
    {
        string saveFile = GetFilePath(0);
        Debug.Log("save path:" + saveFile);
        string fileHeader = SaveFileHeader();
        string pmStr = PeopleM.Save();
        string familyDataStr = FamilyM.Save();
        string gameEventMStr = gameEventM.Save();

        // Header, people, family and event XML are joined with blank lines. This exact string is
        // what gets hashed, so OpenFile must recover the same characters.
        string prestr = string.Format("{0}\n\n{1}\n\n{2}\n\n{3}", fileHeader, pmStr, familyDataStr, gameEventMStr);
        System.Diagnostics.Stopwatch w = new System.Diagnostics.Stopwatch();
        w.Start();

        string filekey = GlobaleData.GetFileKey();
        using MD5 md5Hash = MD5.Create();
        string code = StrHadle.GetMD5Hash(md5Hash, prestr);
        // The hash goes in the tail's time attribute, and the root is closed right after it, which
        // makes the tail the root's last child as OpenFile expects.
        string tail = string.Format("<tail  time=\"{0}\"/>", code);
        string XmlStr = string.Format("{0}\n{1}\n</kakaku>", prestr, tail);
        // WriteAllText replaces any existing save at that path.
        File.WriteAllText(saveFile, XmlStr);
    }

    private string SaveFileHeader()
    {
        DateTime time = System.DateTime.Now;
        // Writes only the opening root tag, which SaveFile closes. OpenFile reads back the day and
        // gameinitseed attributes, and GetGameInitSeed creates a seed if none exists yet.
        string versdateStr = string.Format("<kakaku  官方QQ群=\"{0}\" 郑重声明=\"为了避免存档失效，请勿随意修改存档\" version=\"{1}\" day=\"{2}\" gameinitseed=\"{3}\" >", GlobaleData.GetQQString(), GlobaleData.GetGameVersion(), Day, GetGameInitSeed());
        return versdateStr;
    }

    private string SaveFileTail()
    {
        string tailStr = string.Format("<tail/>", 0);
        return tailStr;
    }

    #endregion

    #region 游戏基础信息存档

    /// <summary>
    /// 保存游戏基础信息
    /// </summary>
    public void SaveGameBaseInfo()
    {
        // Writes a separate base file that holds only an empty root with a bare tail element.
        string savePath = GetBaseDataPath();

        string startNode = string.Format("<kakaku>", 0);
        string datas = string.Empty;

        string endNode = "<tail/>";
        string prestr = string.Format("{0}\n{1}\n{2}</kakaku>", startNode, datas, endNode);
        Debug.Log(" --------path = " + savePath);
        File.WriteAllText(savePath, prestr);
    }

    public void OpenGameBaseInfo()
    {
        string basePath = GetBaseDataPath();
        if (File.Exists(basePath))
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver keeps the loader from fetching external resources that the XML
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(basePath);
            XmlElement kakakuNode = ((XmlElement)xmlDoc.SelectSingleNode("kakaku"));
        }
        
    }

    private string GetBaseDataPath()
    {
        // Kept apart from the game save, as simsbase.xml under persistentDataPath.
        string saveFile = string.Format("{0}{1}{2}", Application.persistentDataPath, "/simsbase", ".xml");
        return saveFile;
    }

    #endregion
}
