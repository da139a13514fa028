/*
 * Tracks a person's current schooling: school type and level, start year, an opened flag and the
 * IDs of generated classmates. YearEndSettlement drives one school year. It applies classroom
 * learning through StudySettlement and random attribute gains through AddData. Once the end year
 * from GetEndYear is reached it graduates the person through BiYe, first queuing a ChildBiYeEvent
 * for the player's child. GetStudentList creates classmates through GeneralStudent the first time
 * it is opened and returns those PeoPleManager still accepts. Costs and entry requirements come
 * from per-type tables, and Save and Open persist the state with the classmate ID list as a child
 * element.
 */
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
public class SchoolInfo : CellDataInfo
{
    /// <summary>
    /// IDs of generated classmates owned by this record; DelAllStudent also removes the matching
    /// people from PeoPleManager.
    /// </summary>
    List<int> studentsList = new List<int>();

    /// <summary>
    /// School_null means not enrolled; YearEndSettlement and AddData skip their school work in that
    /// case.
    /// </summary>
    public SchoolInfo()
    {
        SchoolType = SchoolType.School_null;
        Level = 0;
    }

    public SchoolType SchoolType
    {
        get;
        set;
    }
    public int Level
    {
        get;
        set;
    }

    /// <summary>
    /// Reset to 0 by ResetTempData and by each YearEndSettlement, and persisted as studycount.
    /// </summary>
    public int StudyCount
    {
        get;
        set;
    }

    public int BeginYear
    {
        get;
        set;
    }

    public bool IsHaveOpened
    {
        get;
        set;
    }

    /// <summary>
    /// Last school year, counted inclusively: BeginYear 10 with a 6-year school ends in year 15.
    /// </summary>
    public int GetEndYear()
    {
        int offsetyear = BeginYear;
        int schoolyear = PeopleInfoEnum.GetSchoolYearNum(SchoolType);
        int endtime = offsetyear + schoolyear - 1;
        return endtime;
    }

    /// <summary>
    /// Fills the classroom share (ketangrate) and a quality factor for a school type and level.
    /// Quality is 0.5 plus 0.1 per level, capped at 2, so level 3 gives 0.8 and level 15 reaches
    /// the cap. ketangrate stays 0.5 for types outside the switch, such as School_null.
    /// </summary>
    public static void GetSchoolLearnRate(SchoolType type, int lvl, ref float ketangrate, ref float quality)
    {
        ketangrate = 0.5f;
        quality = 0.5f + lvl * 0.1f;
        quality = Mathf.Min(2, quality);
        //学校提升
        switch (type)
        {
            case SchoolType.School_youeryuan:
                ketangrate = 0.8f;
                break;
            case SchoolType.School_xiaoxue:
                ketangrate = 0.9f;
                break;
            case SchoolType.School_chuzhong:
                ketangrate = 0.92f;
                break;
            case SchoolType.School_gaozhong:
                ketangrate = 0.93f;
                break;
            case SchoolType.School_daxue:
                ketangrate = 0.95f;
                break;
        }
    }

    public void ResetTempData()
    {
        StudyCount = 0;
    }
    /// <summary>
    /// Grants a random number of attribute points for a year at a school of the given level. The
    /// total is drawn from [a, b), since Unity's integer Random.Range excludes b. Level 0 yields 8
    /// to 12, and any level above 4 yields 31 to 40.
    /// </summary>
    public static void AddData(PeopleInfo info, SchoolType tempschtype, int tempschlvl)
    {
        if (tempschtype == SchoolType.School_null)
            return;

        int a = 5;
        int b = 10;
        if (tempschlvl == 0)
        {
            a = 8;
            b = 13;
        }
        else if (tempschlvl == 1)
        {
            a = 10;
            b = 16;
        }
        else if (tempschlvl == 2)
        {
            a = 15;
            b = 21;
        }
        else if (tempschlvl == 3)
        {
            a = 20;
            b = 26;
        }
        else if (tempschlvl == 4)
        {
            a = 25;
            b = 32;
        }
        else
        {
            a = 31;
            b = 41;
        }
        int n_tolcount = UnityEngine.Random.Range(a, b);

        List<int> vallist = new List<int>();
        // GlobaleData.FenValue spreads the total into a list, which is then read by attribute
        // index. Only attributes with a positive share are added to the person.
        GlobaleData.FenValue(ref vallist, n_tolcount, (int)PeoAttr.PeoAttr_max);
        for (PeoAttr peoattr = PeoAttr.PeoAttr_qs; peoattr < PeoAttr.PeoAttr_max; ++peoattr)
        {
            int curcount = vallist[(int)peoattr];
            if (0 < curcount)
                info.AddPeoAttr(peoattr, curcount);
        }
    }
    /// <summary>
    /// Runs once per school year and clears StudyCount. For an enrolled person it then applies
    /// classroom learning at rate 1.0, adds attribute points and checks graduation, using
    /// GlobaleData.GetTimeInfo to turn the day into a year.
    /// </summary>
    public void YearEndSettlement(PeopleInfo info, int day)
    {
        StudyCount = 0;
        if (SchoolType != SchoolType.School_null)
        {
            StudySettlement(info, 0, 1.0f);
            AddData(info, SchoolType, Level);
            int nowyear = GlobaleData.GetTimeInfo(day).year;
            int endtime = GetEndYear();
            // Graduates once the current year has reached the last school year. The event for the
            // player's child is queued before BiYe, because BiYe calls ResetSchoolInfo on the
            // person.
            if (endtime <= nowyear)
            {
                //child biye
                if (info.IsPlayerChild())
                {
                    ChildBiYeEvent evt = new ChildBiYeEvent(nowyear);
                    evt.targetId = info.PeoPleID;
                    Game.GameDataManager.GameEventM.AddGameEvent(evt);
                }
                BiYe(info);
            }
        }
    }

    /// <summary>
    /// Sets the person's XueLi to the value matching this school type, leaving it unchanged for
    /// School_null, then resets the person's school info.
    /// </summary>
    public void BiYe(PeopleInfo info)
    {
        switch (SchoolType)
        {
            case SchoolType.School_youeryuan:
                info.XueLi = XueLiType.XueLi_youeryuan;
                break;
            case SchoolType.School_xiaoxue:
                info.XueLi = XueLiType.XueLi_xiaoxue;
                break;
            case SchoolType.School_chuzhong:
                info.XueLi = XueLiType.XueLi_chuzhong;
                break;
            case SchoolType.School_gaozhong:
                info.XueLi = XueLiType.XueLi_gaozhong;
                break;
            case SchoolType.School_daxue:
                info.XueLi = XueLiType.XueLi_daxue;
                break;
        }
        info.ResetSchoolInfo();
    }

    /// <summary>
    /// Removes only the first matching ID; later duplicates stay.
    /// </summary>
    public void RemoveStudent(PeopleInfo info)
    {
        for(int i = 0; i < studentsList.Count;++i)
        {
            if(info.PeoPleID == studentsList[i])
            {
                studentsList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Deletes every classmate from PeoPleManager, not just from this list, then empties the list.
    /// </summary>
    public void DelAllStudent()
    {
        PeoPleManager peomanager = Game.GameDataManager.PeopleM;
        for(int i = 0; i < studentsList.Count;++i)
        {
            peomanager.RemovePeoPle(studentsList[i]);
        }
        studentsList.Clear();
    }

    /// <summary>
    /// Appends usable classmates to the caller's list. Classmates are generated only when the list
    /// is empty and IsHaveOpened is false. The flag is then set and saved, so a list emptied later
    /// is not refilled here.
    /// </summary>
    public void GetStudentList(ref List<CellDataInfo> peolist, PeopleInfo targetinfo)
    {
        if (studentsList.Count == 0 && !IsHaveOpened)
        {
            GeneralStudent(targetinfo);
            IsHaveOpened = true;
        }
        
        PeoPleManager peomanager = Game.GameDataManager.PeopleM;
        for (int i = 0; i < studentsList.Count; ++i)
        {
            PeopleInfo info = peomanager.GetPeopleInfo(studentsList[i]);
            if (PeopleInfo.IsCanUse(info))
                peolist.Add(info);

        }
    }

    /// <summary>
    /// Picks a classmate age: the school-entry age limit plus the year counts of all earlier
    /// stages, plus a random offset. The offset runs from 0 up to the stage's own year count plus 0
    /// for School_xiaoxue, 1 for School_chuzhong, 2 for School_gaozhong and 3 otherwise;
    /// School_youeryuan adds only 0 or 1. For example, an age limit of 3 and a 3-year
    /// School_youeryuan put a School_xiaoxue classmate at 6 plus that offset. Types after the first
    /// four, School_null included, take the last branch.
    /// </summary>
    public int GetStudentAge()
    {
        int nowday = Game.GameDataManager.Day;
        int limitage = GlobaleData.GotoSchoolAgeLimit();
        int youeryuan = PeopleInfoEnum.GetSchoolYearNum(SchoolType.School_youeryuan);
        int xiaoxue = PeopleInfoEnum.GetSchoolYearNum(SchoolType.School_xiaoxue);
        int chuzhong = PeopleInfoEnum.GetSchoolYearNum(SchoolType.School_chuzhong);
        int gaozhong = PeopleInfoEnum.GetSchoolYearNum(SchoolType.School_gaozhong);
        int daxue = PeopleInfoEnum.GetSchoolYearNum(SchoolType.School_daxue);
        int retage = limitage;
        if (SchoolType == SchoolType.School_youeryuan)
            retage = limitage + UnityEngine.Random.Range(0, 2);
        else if (SchoolType == SchoolType.School_xiaoxue)
            retage = limitage + youeryuan + UnityEngine.Random.Range(0, (xiaoxue + 1));
        else if (SchoolType == SchoolType.School_chuzhong)
            retage = limitage + youeryuan + xiaoxue + UnityEngine.Random.Range(0, (chuzhong + 2));
        else if (SchoolType == SchoolType.School_gaozhong)
            retage = limitage + youeryuan + xiaoxue + chuzhong + UnityEngine.Random.Range(0, (gaozhong + 3));
        else
            retage = limitage + youeryuan + xiaoxue + chuzhong + gaozhong + UnityEngine.Random.Range(0, (daxue + 4));
        return retage;
    }

    /// <summary>
    /// Replaces all classmates with 3 to 5 new people of the opposite sex to selfinfo. Each shares
    /// its place type and this school's type, level and begin year. Existing classmates are deleted
    /// from PeoPleManager first.
    /// </summary>
    public void GeneralStudent(PeopleInfo selfinfo)
    {
        int nowday = Game.GameDataManager.Day;
        int dayyear = 360;
        DelAllStudent();
        int count = UnityEngine.Random.Range(3, 6);
        bool sex = selfinfo.Sex;
        for(int i = 0;i < count;++i)
        {
            PeopleInfo info = Game.GameDataManager.PeopleM.GeneralPeopleInfo(true);
            info.Sex = !selfinfo.Sex;
            info.SurnameId = PeopleName.RandomSurName();
            info.NameId = PeopleName.RandomName(info.Sex);
            // Birth date is the current day moved back by the picked age in 360-day years, then
            // shifted by a random birthday offset.
            info.DateOfBirth = GlobaleData.GetDaysByOffset(nowday, -GetStudentAge() * dayyear + PeopleInfoEnum.RandomBirthday());
            info.PlaceType = selfinfo.PlaceType;
            info.AddCof(selfinfo, 0);
            // CopyInfo copies only type and level, so BeginYear is set on the next line.
            info.GetSchoolInfo().CopyInfo(this);
            info.GetSchoolInfo().BeginYear = BeginYear;
            for (int a = 0; a < (int)PeoAttr.PeoAttr_max; ++a)
            {
                PeoAttr type = (PeoAttr)a;
                float fumu = selfinfo.GetPeoAttr(type);
                float low = fumu * 0.8f;
                float hight = fumu * 1.2f;
                // Each attribute is drawn from 80% to 120% of selfinfo's value. An upper bound
                // above 150 is cut to 150, but with an 8% chance it is raised to 190 instead.
                // Example: a value of 140 gives 112 to 168, cut to 112 to 150.
                if(150 < hight)
                {
                    hight = Mathf.Min(150, hight);
                    if(UnityEngine.Random.Range(0,100) < 8)
                    {
                        hight = 190;
                    }
                }
                float t = UnityEngine.Random.Range(low, hight);
                info.SetPeoAttr(type, t);

                // Learn level is drawn from 80% to 120% of selfinfo's learn level, which is first
                // raised to at least 10.
                float fumulvl = selfinfo.GetLearnLevel();
                fumulvl = Mathf.Max(10, fumulvl);
                float lowlvl = fumulvl * 0.8f;
                float highlvl = fumulvl * 1.2f;
                info.SetLearnLevel(UnityEngine.Random.Range(lowlvl, highlvl));
            }
            studentsList.Add(info.PeoPleID);
        }
    }

    /// <summary>
    /// Self-study grants the non-classroom share of a year's learning, scaled by extRate.
    /// </summary>
    public void SelfStudy(PeopleInfo info, float extRate)
    {
        StudySettlement(info, 1, extRate);
    }
    /// <summary>
    /// Splits a school's yearly learning (its max learn level divided by its year count) into a
    /// classroom share of ketangrate and a self-study share of the rest. Type 0 grants the
    /// classroom share, and any other type grants the self-study share times extrate. Both are
    /// scaled by quality and the person's study level and drawn within ±10%. Example: max 100 over
    /// 5 years is 20 a year. At School_xiaoxue (0.9), level 0 (quality 0.5) and study level 1,
    /// classroom learning gives 18 × 0.5 = 9, drawn from 8.1 to 9.9.
    /// </summary>
    void StudySettlement(PeopleInfo info, int type, float extrate)
    {
        int schoolYear = PeopleInfoEnum.GetSchoolYearNum(SchoolType);
        float ketangrate = 0;
        float schlrate = 0;
        float quality = 0.5f;
        GetSchoolLearnRate(SchoolType, Level, ref ketangrate, ref quality);
        schlrate = 1 - ketangrate;

        float maxLvl = PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType);
        float yearvalue = maxLvl / schoolYear;
        float keteValue = yearvalue * ketangrate;
        float zixueValue = yearvalue - keteValue;
        float self = info.GetStudyLevel();

        if(type == 0)
        {
            float leavevalue = keteValue * quality * self;
            float schooltime = UnityEngine.Random.Range(leavevalue * 0.9f, leavevalue * 1.1f);
            info.AddLearnLevel(schooltime);
        }
        else
        {
            float leavevalue = zixueValue * quality * self*extrate;
            float schooltime = UnityEngine.Random.Range(leavevalue * 0.9f, leavevalue * 1.1f);
            info.AddLearnLevel(schooltime);
        }
    }

    /// <summary>
    /// Copies school type and level only; BeginYear, flags and classmates stay as they were.
    /// </summary>
    public void CopyInfo(SchoolInfo other)
    {
        SchoolType = other.SchoolType;
        Level = other.Level;
    }

    public string GetLvlStr()
    {
        string str = PeopleInfoEnum.GetSchoolLvlStr(Level);
        return str;
    }

    public override string GetName()
    {
        string name = PeopleInfoEnum.GetSchoolNameStr(SchoolType, Level);
        return name;
    }
    /// <summary>
    /// Cost is a per-type table value for the level times the school's year count, with the level
    /// clamped to 0 through GetSchoolMaxLvl() - 1. School_null keeps 800000 per year. Example:
    /// School_gaozhong at level 4 costs 65000 per year.
    /// </summary>
    public long GetCost()
    {
        long value = 800000;
        int year = PeopleInfoEnum.GetSchoolYearNum(SchoolType);

        //新的升级花费
        int templvl = Level;
        int maxlvl = PeopleInfoEnum.GetSchoolMaxLvl() - 1;
        templvl = Mathf.Min(templvl, maxlvl);
        templvl = Mathf.Max(0, templvl);
        switch (SchoolType)
        {
            case SchoolType.School_youeryuan:
                int[] youeryuanarray = new int[] { 1000, 5000, 20000, 30000, 40000, 50000 };
                value = youeryuanarray[templvl];
                break;
            case SchoolType.School_xiaoxue:
                int[] xiaoxuearray = new int[] { 1500, 3000, 4000, 6000, 10000, 30000 };
                value = xiaoxuearray[templvl];
                break;
            case SchoolType.School_chuzhong:
                int[] chuzhongarray = new int[] { 1800, 4000, 6000, 8000, 10000, 50000 };
                value = chuzhongarray[templvl];
                break;
            case SchoolType.School_gaozhong:
                int[] gaozhongarray = new int[] { 2500, 4500, 6500, 9000, 65000, 100000 };
                value = gaozhongarray[templvl];
                break;
            case SchoolType.School_daxue:
                int[] daxuearray = new int[] { 10000, 35000, 80000, 150000, 400000, 800000 };
                value = daxuearray[templvl];
                break;
        }

        return value * year;
    }

    public string GetDes()
    {
        string str = PeopleInfoEnum.GetSchoolLvlDestr(Level);
        return str;
    }

    /// <summary>
    /// Entry requirement: the summed max learn levels of all earlier stages, times 0.18 per school
    /// level, truncated. School_youeryuan, School_xiaoxue and every type at level 0 need 0; a sum
    /// of 300 at level 2 needs 108.
    /// </summary>
    public long NeedLearnLevel()
    {
        long learvalue = 0;
        switch (SchoolType)
        {
            case SchoolType.School_youeryuan:
                learvalue = 0;
                break;
            case SchoolType.School_xiaoxue:
                learvalue = 0; 
                break;
            case SchoolType.School_chuzhong:
                learvalue = PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_youeryuan) + PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_xiaoxue);
                break;
            case SchoolType.School_gaozhong:
                learvalue = PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_youeryuan) + PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_xiaoxue) + PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_chuzhong);
                break;
            case SchoolType.School_daxue:
                learvalue = PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_youeryuan) + PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_xiaoxue) + PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_chuzhong) + PeopleInfoEnum.GetSchoolLearnLvlMax(SchoolType.School_gaozhong);
                break;
        }

        learvalue = (long)(Level * 0.18f * learvalue);
        return learvalue;
    }

    /// <summary>
    /// Money for df is df × (0.5 × Level + 1) × 40, truncated; df of 0 or less pays 0. Example: df
    /// 10 at level 2 gives 10 × 2 × 40 = 800.
    /// </summary>
    public long GetFsxMoney(int df)
    {
        if (df <= 0)
            return 0;

        long ext = (long)(df * (Level * 0.5f + 1) * 40);
        return ext;
    }
    /// <summary>
    /// Writes the attributes into the opening school tag and the classmate IDs as a studentlist
    /// child made by PeopleInfo.ListToString.
    /// </summary>
    public override string Save()
    {
        string xsxml = string.Format(" type=\"{0}\" lvl=\"{1}\" studycount=\"{2}\" begintime=\"{3}\" isopen=\"{4}\" >", 
            (int)SchoolType, Level, StudyCount, BeginYear, IsHaveOpened?1:0);

        string liststr =PeopleInfo.ListToString("studentlist", studentsList);

        string a = string.Format("<school {0}\n{1}\n</school>", xsxml, liststr);
        return a;
    }
    /// <summary>
    /// Reads the attributes Save writes. The ID list is cleared before PeopleInfo.StringToList
    /// fills it, so IDs from an earlier state do not remain.
    /// </summary>
    public override void Open(XmlElement peoElm)
    {
        SchoolType = (SchoolType)int.Parse(peoElm.GetAttribute("type"));
        Level = int.Parse(peoElm.GetAttribute("lvl"));
        StudyCount = int.Parse(peoElm.GetAttribute("studycount"));
        BeginYear = int.Parse(peoElm.GetAttribute("begintime"));
        IsHaveOpened = int.Parse(peoElm.GetAttribute("isopen")) == 1;

        //student list
        studentsList.Clear();
        PeopleInfo.StringToList(peoElm.SelectSingleNode("studentlist"), ref studentsList);
    }
}
