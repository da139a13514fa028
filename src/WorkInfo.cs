/*
 * Models one person's job as a level, a satisfaction counter, a start day and a seed, and derives
 * wages, entry requirements and yearly learning gains from them on demand. GetWagesByLevel and
 * GetWorkTermInfoList reseed Unity's shared Random from Seed and Worktype, so the same job always
 * yields the same base wage and requirement list. GlobaleData.ResetRandSeed is then called so
 * later random calls are not tied to that seed. Requirement lists feed IsFuHeTerm for eligibility
 * checks and GetTermStr for colored display. Save and Open write and read only type, seed, stored
 * level, stored satisfaction and start day. WorkActivityInfo gives the stamina and money cost of
 * each workplace activity.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Rendering;
using DG.Tweening;
using System.Linq;

/// <summary>
/// A job held by a person; a new instance starts with no job type, level zero and zero
/// satisfaction.
/// </summary>
public class WorkInfo : CellDataInfo
{
    /// <summary>
    /// Offset added to the level before it is stored; every public getter and setter subtracts or
    /// adds it, so callers only ever see the plain level.
    /// </summary>
    const int initlvl = 96783;
    /// <summary>
    /// Offset for the satisfaction counter, used the same way as initlvl.
    /// </summary>
    const int initmyd = 6542;


    public WorkInfo()
    {
        Worktype = WorkType.WorkType_null;
        InitLevel();
        IsListShow = true;
    }
    #region 基础属性
    public WorkType Worktype { get; set; }
    public int Seed { get; set; }
    /// <summary>
    /// Stored as initlvl plus the real level; read it through GetLevel, not directly.
    /// </summary>
    int level = initlvl;    //初始化，职业等级为0，工作经验为0
    /// <summary>
    /// Stored as initmyd plus the real satisfaction; AddManYiDu changes it by a delta, so the
    /// offset stays in place.
    /// </summary>
    int ldmyd = initmyd;   //领导满意度初始化为0
    #endregion


    /// <summary>
    /// Removes the offset, so a freshly built job reports level 0.
    /// </summary>
    public int GetLevel()
    {
        return level - initlvl;
    }
    void AddLvl()
    {
        level++;
    }
    void InitLevel()
    {
        level = initlvl;
    }
    /// <summary>
    /// Takes a plain level and stores it with the offset, e.g. lv 3 is stored as initlvl + 3.
    /// </summary>
    public void SetUseLvl(int lv)
    {
        level = lv + initlvl;
    }
    #region  满意度
    /// <summary>
    /// Plain satisfaction value, found by taking the offset off the stored counter.
    /// </summary>
    public int ManYiDu()//0-49 ,领导满意度
    {
        return ldmyd - initmyd;
    }

    void ResetMyd()
    {
        ldmyd = initmyd;
    }

    #endregion

    /// <summary>
    /// Day number on which the job began; GetEnteyTimeStr subtracts it from the current day.
    /// </summary>
    public int BeginWorkTime { get;set; }
    #region  职业要求
    /// <summary>
    /// Builds the requirement list for the given level from this job's seed and type, then joins
    /// one colored tag per term, each preceded by a space. Terms the person meets use the normal
    /// color and the rest use red. An empty list returns a localized text instead.
    /// </summary>
    public string GetWorkTerm(PeopleInfo selfpeo, int lvl)
    {
        List<WorkTermInfo> termlist = new List<WorkTermInfo>();
        // The list is regenerated on each call, so the same seed, type and level give the same
        // terms here as in IsAllFuHe.
        GetWorkTremList(ref termlist, lvl);
        if (termlist.Count == 0)
        {
            //暂无职业要求。
            return LgManager.GetLgById(148);
        }
        var normalcolor = GlobaleData.GetNormalColorHex();
        var redcolor = GlobaleData.GetRedColorHex();
        string termstr = string.Empty;
        for (int i = 0; i < termlist.Count; i++)
        {
            WorkTermInfo w = termlist[i];
            bool fuhe = IsFuHeTerm(w, selfpeo);
            termstr = string.Format("{0} {1}", termstr, GetTermStr(fuhe, w));
        }

        return termstr;
    }
    /// <summary>
    /// Formats a single requirement as a bracketed rich-text color tag. Age is an upper limit, so
    /// it gets a trailing "-". Every other term is a minimum and gets "+".
    /// </summary>
    public static string GetTermStr(bool isfuhe, WorkTermInfo info)
    {
        var normalcolor = GlobaleData.GetNormalColorHex();
        var redcolor = GlobaleData.GetRedColorHex();
        var clstr = isfuhe ? normalcolor : redcolor;
        WorkTermType type = info.worktermtype;

        string tstr = PeopleInfoEnum.GetWorkTermType(type);
        if (type == WorkTermType.WorkTermType_age)
        {
            return string.Format("「<color={0}>{1}{2}-</color>」 ", clstr, tstr, info.num);
        }
        else if (type == WorkTermType.WorkTermType_xueli)
        {
            // For education the stored number is an XueLiType value, so it is shown as that
            // education's name and not as a number.
            return string.Format("「<color={0}>{1}{2}+</color>」 ", clstr, tstr, PeopleInfoEnum.GetXueLiType((XueLiType)info.num));
        }
        return string.Format("「<color={0}>{1}{2}+</color>」 ", clstr, tstr, info.num);
    }
    #endregion




    /// <summary>
    /// Set to true by the constructor and to false by CopyInfo; Save does not write it.
    /// </summary>
    public bool IsListShow { get; set; }
    /// <summary>
    /// Shows the number of days worked, padded to at least two digits. With curday 130 and
    /// BeginWorkTime 125 the number shown is 05. Text 150 comes first and text 122 follows the
    /// number.
    /// </summary>
    public string GetEnteyTimeStr(int curday)
    {
        int wd = (curday - BeginWorkTime);
        return string.Format("{2} {0:D2}{1}", wd, LgManager.GetLgById(122), LgManager.GetLgById(150));
    }
    /// <summary>
    /// No job shows "---". Stock trading and job types numbered 25 to 32 show only the job name.
    /// Every other job gets the level text appended in parentheses.
    /// </summary>
    public override string GetName()
    {

        if (Worktype == WorkType.WorkType_null)
        {
            return "---";
        }
        else if (Worktype == WorkType.workType_chaogu)
        {
            return PeopleInfoEnum.GetWorkType(Worktype);
        }
        else if (25<=(int)Worktype && (int)Worktype<=32)
        {
            //添加不带Lv的
            return PeopleInfoEnum.GetWorkType(Worktype);
        }

        string lvlstr = LgManager.GetLvlStr(GetLevel());
        return string.Format("{0}({1})", PeopleInfoEnum.GetWorkType(Worktype), lvlstr);
    }
    public string GetDes()
    {
        return PeopleInfoEnum.GetWorkDesType(Worktype);
    }

    /// <summary>
    /// Takes type, raw stored level and seed from the other job, so wages and requirements match
    /// it. Satisfaction and start day are left as they were, and the copy is marked as not shown in
    /// lists.
    /// </summary>
    public void CopyInfo(WorkInfo other)
    {
        Worktype = other.Worktype;
        level = other.level;
        Seed = other.Seed;
        IsListShow = false;
    }
    /// <summary>
    /// Adds a signed delta to the stored counter; there is no clamp here against GetManYiDuMax.
    /// </summary>
    public void AddManYiDu(int v)
    {
        ldmyd += v;
    }

    /// <summary>
    /// Fixed ceiling of 100, returned to callers.
    /// </summary>
    public int GetManYiDuMax()
    {
        int v = 100;
        return v;
    }
    #region attr
    /// <summary>
    /// Promotion raises the level by one and sets satisfaction back to zero, so satisfaction is
    /// counted again for each level.
    /// </summary>
    public void UpLvl()
    {
        AddLvl();
        ResetMyd();
    }

    #endregion
    /// <summary>
    /// 获取工资
    /// </summary>
    /// <returns></returns>
    public long GetWages()
    {
        // Monthly wage at the current level; YearEndSettlement pays twelve of these.
        return GetWagesByLevel(GetLevel());
    }
    /// <summary>
    /// 年底计算
    /// </summary>
    /// <param name="peo"></param>
    public void YearEndSettlement(PeopleInfo peo, int day)
    {
        if (Worktype != WorkType.WorkType_null)
        {
            // Only someone with a job is paid: twelve months of the current wage, booked as a
            // wages bill.
            peo.AddMoney(12L * GetWages(), BillType.BillType_wages);
        }

        //年底加属性
        if (!peo.IsPlayer())
        {
            // Range(int, int) leaves out the upper bound, so any attribute index from 0 up to
            // PeoAttr_max minus 1 can be picked.
            int addattr = UnityEngine.Random.Range(0, (int)PeoAttr.PeoAttr_max);
            int rr = UnityEngine.Random.Range(0, 100);
            if (rr < 20)
            {
                // About a 20% chance (rr 0 to 19) of raising that attribute by 2 to 6 for people
                // who are not the player.
                peo.AddPeoAttr((PeoAttr)addattr, UnityEngine.Random.Range(2, 7));

            }
            int learnadd = UnityEngine.Random.Range(0, 100);
            if (learnadd < 50)
            {
                // About a 50% chance of adding 30 to 99 learning points for people who are not the
                // player.
                peo.AddLearnLevel(UnityEngine.Random.Range(30, 100));

            }
        }


    }

    /// <summary>
    /// 提升学习
    /// </summary>
    /// <param name="selfpeo"></param>
    public int GetAddWorkLearnLvl(PeopleInfo selfpeo)
    {
        //1=当前等级的求和值
        //2=下一等级的求和值。

        int selflvl = GetLevel();
        //求和值
        List<WorkTermInfo> lvllist = new List<WorkTermInfo>();
        // Builds the requirement lists for this level and the next one; each call reseeds and then
        // resets the shared Random.
        GetWorkTermInfoList(ref lvllist, this.Seed, this.Worktype, selflvl);
        List<WorkTermInfo> nextlvllist = new List<WorkTermInfo>();
        GetWorkTermInfoList(ref nextlvllist, this.Seed, this.Worktype, selflvl + 1);

        //获取学习经验
        int lastlearnlvl = 10;
        // The knowledge threshold at the current level, or 10 if this job's list has no knowledge
        // term.
        for (int i = 0; i < lvllist.Count; i++)
        {
            var info = lvllist[i];
            if (info.worktermtype == WorkTermType.WorkTermType_zhishi)
            {
                lastlearnlvl = info.num;
                break;
            }
        }
        // The knowledge threshold at the next level, or 100 if that list has none.
        int newlearnlvl = 100;
        for (int i = 0; i < nextlvllist.Count; i++)
        {
            var info = nextlvllist[i];
            if (info.worktermtype == WorkTermType.WorkTermType_zhishi)
            {
                newlearnlvl = info.num;
                break;
            }
        }

        // The gap between the two thresholds, raised to at least 100. Jobs without knowledge terms
        // give 100 - 10 = 90, which becomes 100.
        int dalearnlvl = newlearnlvl - lastlearnlvl;
        //地板
        dalearnlvl = Mathf.Max(100, dalearnlvl);
        float minscale = .01f;
        // Scale from GlobaleData.LinearFunc over the level range 0 to GetWorkMaxLvl() - 1, given
        // 0.18 and the 0.01 minimum, evaluated at the current level.
        float addbilv = GlobaleData.LinearFunc(0, (PeopleInfoEnum.GetWorkMaxLvl() - 1), .18f, minscale, selflvl);

        // Multiplies the gap by the scale, varied by ±10%. A gap of 1200 at scale 0.1 gives about
        // 1080 to 1320 before clamping.
        int addlvl = (int)(dalearnlvl * UnityEngine.Random.Range(addbilv * .9f, addbilv * 1.1f));
        //地板
        addlvl = Mathf.Max(10, addlvl);
        //头顶
        addlvl = Mathf.Min(UnityEngine.Random.Range(100, 120), addlvl);

        // The result is at least 10 and at most a random cap of 100 to 119. In the example above,
        // 1080 to 1320 is cut down to that cap.
        return addlvl;
    }
    #region  静态方法
    /// <summary>
    /// Checks whether a person meets one requirement. Term types numbered 0 to 6 are cast straight
    /// to a PeoAttr and need that attribute to be at least num. Age must be at most num. Education
    /// and learning level must be at least num. Satisfaction terms always pass, and any other type
    /// fails.
    /// </summary>
    public static bool IsFuHeTerm(WorkTermInfo info, PeopleInfo peoinfo)
    {
        WorkTermType termtype = info.worktermtype;
        int num = info.num;
        // Relies on the first seven WorkTermType values having the same numbers as the matching
        // PeoAttr values.
        if ((int)termtype <= 6)
        {
            int zs = (int)peoinfo.GetPeoAttr((PeoAttr)termtype);
            if (zs < num)
            {
                //不符合
                return false;
            }
        }
        else if (termtype == WorkTermType.WorkTermType_age)
        {
            //年龄要小
            int age = peoinfo.Age();
            // Age is a ceiling: a 30-year-old fails a num of 28 and passes a num of 30.
            if (num < age)
            {
                //不符合
                return false;
            }
        }
        else if (termtype == WorkTermType.WorkTermType_xueli)
        {
            int xueli = (int)peoinfo.XueLi;
            if (xueli < num)
            {
                //不符合
                return false;
            }
        }
        else if (termtype == WorkTermType.WorkTermType_zhishi)
        {
            int learnlvl = (int)peoinfo.GetLearnLevel();
            if (learnlvl < num)
            {
                //不符合
                return false;
            }
        }
        else if (termtype != WorkTermType.WorkTermType_manyidu)
        {
            // Unhandled term types count as not met.
            return false;
        }
        return true;
    }
    #endregion

    /// <summary>
    /// True only if every term for the given level passes IsFuHeTerm. An empty list, as for no job,
    /// gives true.
    /// </summary>
    public bool IsAllFuHe(PeopleInfo peoinfo, int lvl)
    {
        List<WorkTermInfo> termlist = new List<WorkTermInfo>();
        GetWorkTremList(ref termlist, lvl);

        for (int i = 0; i < termlist.Count; i++)
        {
            var info = termlist[i];
            if (!IsFuHeTerm(info, peoinfo))
            {
                return false;
            }
        }
        return true;
    }
    #region  工资要求
    /// <summary>
    /// Monthly wage: a base drawn from a per-type range, rounded down to a multiple of 50, plus a
    /// fixed raise per level. Types not listed keep a base of 1 and a raise of 10.
    /// </summary>
    public long GetWagesByLevel(int lvl)
    {
        // Seeding with Seed + type makes the base wage the same on every call for this job,
        // whatever level is asked for.
        UnityEngine.Random.InitState(Seed + (int)Worktype);
        long initwagesmax = 1;
        long wagesaddbylvl = 10;
        switch (this.Worktype)
        {
            case WorkType.WorkType_null:
                initwagesmax = 0;
                wagesaddbylvl = 0;
                break;
            case WorkType.WorkType_chushi:
                // Example: a draw of 3987 is rounded down to 3950, and at level 2 the wage is 3950
                // + 2 × 1000 = 5950.
                initwagesmax = UnityEngine.Random.Range(3500, 4500);
                wagesaddbylvl = 1000;
                break;
            case WorkType.WorkType_yibangongren:
                initwagesmax = UnityEngine.Random.Range(3000, 4000);
                wagesaddbylvl = 800;
                break;
            case WorkType.WorkType_xiaoxuelaoshi:
                initwagesmax = UnityEngine.Random.Range(4000, 5000);
                wagesaddbylvl = 1200;
                break;
            case WorkType.WorkType_chuzhonglaoshi:
                initwagesmax = UnityEngine.Random.Range(5500,6500);
                wagesaddbylvl = 1500;
                break;
            case WorkType.WorkType_gaozhonglaoshi:
                initwagesmax = UnityEngine.Random.Range(7000, 8000);
                wagesaddbylvl = 2000;
                break;
            case WorkType.WorkType_daxuelaoshi:
                initwagesmax = UnityEngine.Random.Range(8000, 9000);
                wagesaddbylvl = 2500;
                break;
            case WorkType.WorkType_daxuejiaoshou:
                initwagesmax = UnityEngine.Random.Range(10000, 12000);
                wagesaddbylvl = 3500;
                break;
            case WorkType.WorkType_hushi:
                initwagesmax = UnityEngine.Random.Range(3500, 4500);
                wagesaddbylvl = 700;
                break;
            case WorkType.WorkType_yisheng:
                initwagesmax = UnityEngine.Random.Range(5000, 6000);
                wagesaddbylvl = 1100;
                break;
            case WorkType.WorkType_xiaoshourenyuan:
                initwagesmax = UnityEngine.Random.Range(2800, 3500);
                wagesaddbylvl = 500;
                break;
            case WorkType.WorkType_xiaoshoujingli:
                initwagesmax = UnityEngine.Random.Range(4500, 5500);
                wagesaddbylvl = 800;
                break;
            case WorkType.WorkType_bumenjingli:
                initwagesmax = UnityEngine.Random.Range(6500, 7500);
                wagesaddbylvl = 1200;
                break;
            case WorkType.WorkType_chengxuyuan:
                initwagesmax = UnityEngine.Random.Range(7000, 8000);
                wagesaddbylvl = 2000;
                break;
            case WorkType.WorkType_youxicehua:
                initwagesmax = UnityEngine.Random.Range(5500,7000);
                wagesaddbylvl = 1500;
                break;
            case WorkType.WorkType_meigong:
                initwagesmax = UnityEngine.Random.Range(5500,6500);
                wagesaddbylvl = 1400;
                break;
            case WorkType.WorkType_siji:
                initwagesmax = UnityEngine.Random.Range(4500, 5500);
                wagesaddbylvl = 700;
                break;
            case WorkType.WorkType_putonggongwuyuan:
                initwagesmax = UnityEngine.Random.Range(3000, 4000);
                wagesaddbylvl = 400;
                break;
            case WorkType.WorkType_qingjiegong:
                initwagesmax = UnityEngine.Random.Range(1500,1850);
                wagesaddbylvl = 200;
                break;
            case WorkType.WorkType_fuwuyuan:
                initwagesmax = UnityEngine.Random.Range(2500, 3000);
                wagesaddbylvl = 350;
                break;
            case WorkType.WorkType_kuaiji:
                initwagesmax = UnityEngine.Random.Range(2800,3000);
                wagesaddbylvl = 600;
                break;
            case WorkType.WorkType_jingcha:
                initwagesmax = UnityEngine.Random.Range(2500, 3000);
                wagesaddbylvl = 800;
                break;
            case WorkType.workType_jianhuangshi:
                initwagesmax = UnityEngine.Random.Range(2500, 3000);
                wagesaddbylvl = 500;
                break;
            case WorkType.workType_zhubo:
                initwagesmax = UnityEngine.Random.Range(2000, 3000);
                wagesaddbylvl = 1300;
                break;
            case WorkType.workType_yanyuan:
                initwagesmax = UnityEngine.Random.Range(3000, 4000);
                wagesaddbylvl = 1000;
                break;
            case WorkType.workType_paobu:
                // Fixed wage with no random part and no raise per level, so the level does not
                // change pay.
                initwagesmax = 150000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_xiangqi:
                initwagesmax = 200000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_weiqi:
                initwagesmax = 250000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_wushu:
                initwagesmax = 230000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_pingpang:
                initwagesmax = 150000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_yujia:
                initwagesmax = 180000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_puke:
                initwagesmax = 180000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_majiang:
                initwagesmax = 180000;
                wagesaddbylvl = 00;
                break;
            case WorkType.workType_chaogu:
                // Stock trading pays nothing as a wage.
                initwagesmax = 0;
                wagesaddbylvl = 00;
                break;
        }
        // Integer division rounds down to a multiple of 50: 3999 becomes 3950.
        initwagesmax = (initwagesmax / 50) * 50;
        // Called only after the seeded draw, so code that runs later does not get this job's
        // sequence.
        GlobaleData.ResetRandSeed();

        return initwagesmax + lvl * wagesaddbylvl;
    }
    #endregion
    #region  获取职业的要求条件
    /// <summary>
    /// Appends one term with the given type and value; the caller's list is added to, never
    /// cleared.
    /// </summary>
    public static void AddTerm(WorkTermType type, int v, ref List<WorkTermInfo> termlist)
    {
        WorkTermInfo info = new WorkTermInfo(type, v);
        termlist.Add(info);
    }
    /// <summary>
    /// 职业需求
    /// </summary>
    /// <param name="termlist"></param>
    /// <param name="seed"></param>
    /// <param name="type"></param>
    /// <param name="worklvl"></param>
    public static void GetWorkTermInfoList(ref List<WorkTermInfo> termlist, int seed, WorkType type, int worklvl)
    {
        //carful -->存档
        UnityEngine.Random.InitState(seed + (((int)type + 1) * 99));
        // Every draw below comes from a sequence seeded by seed + (type + 1) × 99. Save stores
        // only seed, type and level, so the terms are rebuilt on load; changing the order or count
        // of draws here changes the requirements of saved jobs. Results are appended to termlist,
        // so callers pass a new list.
        int value = worklvl, v;//0-49;
        {
            //	天资限制
            int worklvlmax = PeopleInfoEnum.GetWorkMaxLvl();
            // A factor of 3 spread across the levels: aveext is 3 divided by the maximum level.
            float extscale = 3.0f;
            float aveext = extscale / worklvlmax;
            int schoolmax = 1 + PeopleInfoEnum.GetSchoolMaxLvl();
            // Education step used for the knowledge threshold: level divided by the number of
            // school levels plus one.
            int xuelilvl = value / schoolmax;
            //最大等级随机数、最高学历也会有影响、增加影响系数。
            if (worklvlmax <= value)
            {
                // At or above the maximum level, aveext grows by 5% of the level for each level,
                // so the knowledge requirement rises faster there.
                aveext += value * 0.05f;
            }
            float lvlext = value * aveext;
            // Base knowledge threshold from FamilyManager, for university education at step
            // xuelilvl with lvlext extra; each job then scales it by lowbl.
            int xuelievl = FamilyManager.GetLearnLvlByXueLi(XueLiType.XueLi_daxue, xuelilvl, lvlext);
            // Job-specific multiplier for the knowledge threshold; 0.5 is used for any type not
            // listed below.
            float lowbl = 0.5f;
            switch (type)
            {
                case WorkType.WorkType_null:
                    lowbl = 0;
                    break;
                case WorkType.WorkType_chushi:
                    {
                        // Each attribute term is a random base plus a random per-level step times
                        // the level. At level 3 a draw of 55 and step 4 gives 55 + 12 = 67.
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        lowbl = 0.2f;
                        break;
                    }
                case WorkType.WorkType_yibangongren:
                    {
                        //抄出作为例子
                        //中顺
                        v = UnityEngine.Random.Range(40, 50) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        lowbl = 0.2f;
                        break;
                    }
                case WorkType.WorkType_xiaoxuelaoshi:
                    {
                        //抄出作为例子
                        //领悟
                        v = UnityEngine.Random.Range(50, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        // Education minimums are fixed XueLiType numbers and do not depend on the
                        // level.
                        AddTerm(WorkTermType.WorkTermType_xueli, 3, ref termlist);
                        lowbl = 0.3f;
                        break;
                    }
                case WorkType.WorkType_chuzhonglaoshi:
                    {
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(55, 65) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        AddTerm(WorkTermType.WorkTermType_xueli, 4, ref termlist);
                        lowbl = 0.5f;
                        break;
                    }
                case WorkType.WorkType_gaozhonglaoshi:
                    {
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        AddTerm(WorkTermType.WorkTermType_xueli, 5, ref termlist);
                        lowbl = 0.8f;
                        break;
                    }
                case WorkType.WorkType_daxuelaoshi:
                    {
                        v = UnityEngine.Random.Range(80, 90) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(80, 90) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        AddTerm(WorkTermType.WorkTermType_xueli, 5, ref termlist);
                        lowbl = 1.0f;
                        break;
                    }
                case WorkType.WorkType_daxuejiaoshou:
                    {
                        v = UnityEngine.Random.Range(90, 100) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(90, 100) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_ms, v, ref termlist);
                        AddTerm(WorkTermType.WorkTermType_xueli, 5, ref termlist);
                        lowbl = 1.3f;
                        break;
                    }
                case WorkType.WorkType_hushi:
                    {
                        //抄出作为例子
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_yz, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        lowbl = 0.3f;
                        break;
                    }
                case WorkType.WorkType_yisheng:
                    {
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        lowbl = 0.63f;
                        break;
                    }
                case WorkType.WorkType_xiaoshourenyuan:
                    {
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_qs, v, ref termlist);
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_yz, v, ref termlist);
                        lowbl = 0.25f;
                        break;
                    }
                case WorkType.WorkType_xiaoshoujingli:
                    {
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_qs, v, ref termlist);
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        lowbl = 0.35f;
                        break;
                    }
                case WorkType.WorkType_bumenjingli:
                    {
                        v = UnityEngine.Random.Range(80, 90) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_qs, v, ref termlist);
                        v = UnityEngine.Random.Range(40, 50) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_ms, v, ref termlist);
                        lowbl = 0.4f;
                        break;
                    }
                case WorkType.WorkType_chengxuyuan:
                    {
                        v = UnityEngine.Random.Range(90, 100) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        lowbl = 0.7f;
                        break;
                    }
                case WorkType.WorkType_youxicehua:
                    {
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        lowbl = 0.6f;
                        break;
                    }
                case WorkType.WorkType_meigong:
                    {
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        lowbl = 0.6f;
                        break;
                    }
                case WorkType.WorkType_siji:
                    {
                        v = UnityEngine.Random.Range(40, 50) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        lowbl = 0.26f;
                        break;
                    }
                case WorkType.WorkType_putonggongwuyuan:
                    {
                        v = UnityEngine.Random.Range(40, 50) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        lowbl = 0.3f;

                        break;
                    }
                case WorkType.WorkType_qingjiegong:
                    {
                        v = UnityEngine.Random.Range(10, 20) + UnityEngine.Random.Range(3, 6) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        lowbl = 0.05f;
                        break;
                    }
                case WorkType.WorkType_fuwuyuan:
                    {

                        v = UnityEngine.Random.Range(20, 30) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        lowbl = 0.1f;
                        break;
                    }
                case WorkType.WorkType_kuaiji:
                    {
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        lowbl = 0.3f;
                        break;
                    }
                case WorkType.WorkType_jingcha:
                    {
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_zs, v, ref termlist);
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_yz, v, ref termlist);
                        v = UnityEngine.Random.Range(60, 70) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        lowbl = 0.4f;
                        break;
                    }
                case WorkType.workType_jianhuangshi:
                    {
                        v = UnityEngine.Random.Range(40, 50) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_lx, v, ref termlist);
                        v = UnityEngine.Random.Range(50, 60) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_jk, v, ref termlist);
                        lowbl = 0.27f;
                        break;
                    }
                case WorkType.workType_zhubo:
                    {
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_yz, v, ref termlist);
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_ms, v, ref termlist);
                        lowbl = 0.3f;
                        break;
                    }
                case WorkType.workType_yanyuan:
                    {
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_yz, v, ref termlist);
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_ms, v, ref termlist);
                        v = UnityEngine.Random.Range(70, 80) + UnityEngine.Random.Range(2, 5) * value;
                        AddTerm(WorkTermType.WorkTermType_qs, v, ref termlist);
                        lowbl = 0.5f;
                        break;
                    }
            }

            // Example: a base of 20000 with lowbl 0.3 becomes 6000. Then d1 = 480, which is raised
            // to 600, so the threshold moves by -600 to 599. That gives 5400 to 6599, which rounds
            // down to a multiple of 200.
            xuelievl = (int)(xuelievl * lowbl);
            int d1 = (int)(xuelievl * 0.08f);
            d1 = Mathf.Max(600, d1);//下限
            // The spread is 8% of the scaled threshold, but never less than 600.
            xuelievl += UnityEngine.Random.Range(-d1, d1);//门槛
            // Floor of 1000 before rounding, so any job that keeps a knowledge term asks for at
            // least 1000.
            xuelievl = Mathf.Max(xuelievl, 1000);
            xuelievl = (xuelievl / 200) * 200;
            //---打扫卫生
            if (type == WorkType.WorkType_null || (type == WorkType.WorkType_qingjiegong && value < 5))
            {
                // No job, and cleaners below level 5, get no knowledge requirement.
                xuelievl = 0;
            }
            // Only a positive threshold adds a knowledge term, so a list with no zhishi entry
            // means no knowledge requirement.
            if (0 < xuelievl)
            {
                //只有文凭大于0才有学历
                AddTerm(WorkTermType.WorkTermType_zhishi, xuelievl, ref termlist);
            }
        }
        // Called after every seeded draw so that later random calls are not fixed by this job's
        // seed.
        GlobaleData.ResetRandSeed();
    }

    /// <summary>
    /// Same as GetWorkTermInfoList with this job's seed and type filled in.
    /// </summary>
    public void GetWorkTremList(ref List<WorkTermInfo> termlist, int lvl)
    {
        GetWorkTermInfoList(ref termlist, this.Seed, this.Worktype, lvl);

    }


    #endregion

    /// <summary>
    /// Writes one work element. Level and satisfaction are written with their offsets, so Open can
    /// assign them straight back. IsListShow is not saved.
    /// </summary>
    public override string Save()
    {
        //输出XML字符串
        return string.Format("<work type=\"{0}\" seed=\"{1}\" lvl=\"{2}\" myd=\"{3}\" begintime=\"{4}\"></work>", (int)Worktype, Seed, level, ldmyd,BeginWorkTime);

    }

    /// <summary>
    /// Reads the attributes Save writes. A missing or non-numeric attribute makes int.Parse throw,
    /// and no field after it is read.
    /// </summary>
    public override void Open(XmlElement peoElm)
    {
        Worktype = (WorkType)int.Parse(peoElm.GetAttribute("type"));
        Seed = int.Parse(peoElm.GetAttribute("seed"));
        level = int.Parse(peoElm.GetAttribute("lvl"));
        ldmyd = int.Parse(peoElm.GetAttribute("myd"));
        BeginWorkTime = int.Parse(peoElm.GetAttribute("begintime"));

    }

}


/// <summary>
/// An action that can be taken at work; its name, description and costs all depend on ActivityType.
/// </summary>
public class WorkActivityInfo : CellDataInfo
{

    public WorkActivityInfo()
    {

    }
    public WorkActivityType ActivityType { get; set; }

    public override string GetName()
    {
        // The name and description come from the entry PeopleInfoEnum returns for this activity
        // type.
        return PeopleInfoEnum.GetWorkActivity(ActivityType).name;
    }
    /// <summary>
    /// 需要体力
    /// </summary>
    /// <returns></returns>
    public int GetNeedTiLi()
    {
        // Stamina cost of each activity; resigning and any unlisted type cost 0.
        switch (ActivityType)
        {
            case WorkActivityType.activity_chifan:
                return 19;
            case WorkActivityType.activity_huilu:
                return 17;
            case WorkActivityType.activity_paimapi:
                return 15;
            case WorkActivityType.activity_nuliwork:
                return 25;
            case WorkActivityType.activity_lizhi:
                return 0;
            case WorkActivityType.activity_uplvl:
                return 12;
            default:
                break;
        }
        return 0;
    }
    /// <summary>
    /// 需要金钱
    /// </summary>
    /// <param name="wages"></param>
    /// <returns></returns>
    public long GetNeedMoney(long wages)
    {
        long w = 0;
        switch (ActivityType)
        {
            case WorkActivityType.activity_chifan:
                // Averages wages/99 and wages/88, cuts it to whole tens, and charges at least 50.
                // At 10000: (101.0 + 113.6) / 2 = 107, which becomes 100.
                w = (long)((wages / 99.0f + wages / 88.0f) / 2) / 10 * 10;
                return (long)Mathf.Max(w, 50);
            case WorkActivityType.activity_huilu:
                // Averages wages/115 and wages/102 and cuts it to tens, with a minimum of 30. At
                // 10000: (86.96 + 98.04) / 2 = 92, which becomes 90.
                w = (long)((wages / 115.0f + wages / 102.0f) / 2) / 10 * 10;
                // Mathf.Max is given the long as a float and the result is cast back to long, so
                // very large wages lose precision here.
                return (long)Mathf.Max(w, 30);
            case WorkActivityType.activity_paimapi:
                return 0;
            case WorkActivityType.activity_nuliwork:
                return 0;
            case WorkActivityType.activity_lizhi:
                return 0;
            case WorkActivityType.activity_uplvl:
                return 0;
            default:
                break;
        }
        return 0;
    }
    /// <summary>
    /// 描述信息
    /// </summary>
    /// <returns></returns>
    public string GetDes()
    {
        // Description text from the same entry GetName uses.
        return PeopleInfoEnum.GetWorkActivity(ActivityType).des;
    }

}
