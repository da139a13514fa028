/*
 * Models one production business the player can unlock and upgrade. It keeps a type, an unlocked
 * flag and an offset level. Per-type constants fed through GlobaleData.LinearFunc turn these into
 * per-period profit, upgrade cost and unlock cost. JiDuEndSettlementt pays the current profit into
 * the player's money while the business is unlocked. Unlock requirements are built as WorkTermInfo
 * lists and checked against a person through WorkInfo. Save writes the type, flag and raw level as
 * one XML element, and Open reads the same attributes back.
 */
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using BigInteger2;

public class ProduceInfo : CellDataInfo
{
    /// <summary>
    /// Raw level, kept offset by initlvl. Read it through GetLevel, which subtracts the offset, so
    /// the raw value initlvl + 1 set by InitLevel reads as level 1.
    /// </summary>
    int level;
    const int initlvl = 3261;
    /// <summary>
    /// A new business starts locked at level 1. Open overwrites both values when loading.
    /// </summary>
    public ProduceInfo()
    {
        IsUnLock = false;
        InitLevel();
    }

    public ProduceType Producetype { get; set; }

    public bool IsUnLock
    {
        get;
        set;
    }

    /// <summary>
    /// Returns the visible level: raw level minus initlvl. It is 1 right after InitLevel and rises
    /// by one per BeginUpgrade.
    /// </summary>
    public int GetLevel()
    {
        return level - initlvl;
    }

    void AddLvl()
    {
        ++level;
    }
    void InitLevel()
    {
        level = initlvl + 1;
    }

    /// <summary>
    /// Resets the level to 1 before setting the flag, so unlocking again discards any earlier
    /// upgrades.
    /// </summary>
    public void UnLock()
    {
        InitLevel();
        IsUnLock = true;
    }

    /// <summary>
    /// Only raises the level by one; this method itself charges nothing.
    /// </summary>
    public void BeginUpgrade()
    {
        AddLvl();
    }

    /// <summary>
    /// Cap applied by GetProfitMoney_int, so levels above 99 earn the same as level 99.
    /// </summary>
    public int GetMaxGeneLvl()
    {
        return 99;
    }

    public long GetUpGradeCost()
    {
        // Weights current profit by 3 and next-level profit by 2, then divides by 100 and
        // multiplies back to drop the last two digits. With profits of 200000 and 220000 this
        // gives (600000 + 440000) / 100 * 100 = 1040000. GetProfitMoney_int multiplies by 10000,
        // so the sum is already a multiple of 10000 and the rounding keeps it as is.
        int preLvl = GetLevel();
        long profit = GetProfitMoney_int(preLvl);
        long newprofit = GetProfitMoney_int(preLvl + 1);
        long retvalue = (profit * 3 + newprofit * 2) / 100 * 100;
        
        // Floors the cost at 1000, so a zero or negative blend still costs something.
        retvalue = (long)Mathf.Max(1000, retvalue);
        return retvalue;
     }

    /// <summary>
    /// Profit at the current level as a BigInteger; this is the amount JiDuEndSettlementt pays out.
    /// </summary>
    public BigInteger GetProfitMoney()
    {
        return GetProfitMoney_int(GetLevel());
    }

    public BigInteger GetUnLockCost()
    {
        // Unlock cost is the level-1 profit times a per-type multiplier; types outside the switch
        // keep 5. Example: ProduceType_9 costs 15 times its level-1 profit.
        long cost = GetProfitMoney_int(1);
        int extvalue = 5;
        switch (Producetype)
        {
            case ProduceType.ProduceType_0:
                extvalue = 6;
                break;
            case ProduceType.ProduceType_1:
                extvalue = 6;
                break;
            case ProduceType.ProduceType_2:
                extvalue = 7;
                break;
            case ProduceType.ProduceType_3:
                extvalue = 7;
                break;
            case ProduceType.ProduceType_4:
                extvalue = 8;
                break;
            case ProduceType.ProduceType_5:
                extvalue = 8;
                break;
            case ProduceType.ProduceType_6:
                extvalue = 9;
                break;
            case ProduceType.ProduceType_7:
                extvalue = 10;
                break;
            case ProduceType.ProduceType_8:
                extvalue = 11;
                break;
            case ProduceType.ProduceType_9:
                extvalue = 15;
                break;
        }
        return new BigInteger(cost * extvalue);
    }

    /// <summary>
    /// Pays the current profit to the player's own PeopleInfo, booked as BillType_othershouru. This
    /// happens only when the business is unlocked and PeopleInfo.IsCanUse accepts the player's
    /// info; otherwise nothing happens.
    /// </summary>
    public void JiDuEndSettlementt()
    {
        if(IsUnLock)
        {
            PeopleInfo info = Game.GameDataManager.GetSelfInfo();
            if (PeopleInfo.IsCanUse(info))
            {
                BigInteger value = GetProfitMoney();
                info.AddMoney(value, BillType.BillType_othershouru);
            }
        }
    }

    public override string GetName()
    {
        string name = PeopleInfoEnum.GetProduceName(Producetype);
        return name;
    }

    /// <summary>
    /// Returns 0 for every type; this class pays profit only through JiDuEndSettlementt.
    /// </summary>
    public long GetPerSecondsProfit()
    {
        return 0;
    }
    /// <summary>
    /// Maps the type to an icon resource path. Any type not listed falls back to the ProduceType_0
    /// path.
    /// </summary>
    public string GetIconFile()
    {
        switch (Producetype)
        {
            case ProduceType.ProduceType_0:
                return "produce/dangao";
            case ProduceType.ProduceType_1:
                return "produce/chaoshi";
            case ProduceType.ProduceType_2:
                return "produce/fuzhuang";
            case ProduceType.ProduceType_3:
                return "produce/game";
            case ProduceType.ProduceType_4:
                return "produce/hotel";
            case ProduceType.ProduceType_5:
                return "produce/yiyuan";
            case ProduceType.ProduceType_6:
                return "produce/xuexiao";
            case ProduceType.ProduceType_7:
                return "produce/paoche";
            case ProduceType.ProduceType_8:
                return "produce/meikuang";
            case ProduceType.ProduceType_9:
                return "produce/shiyou";
        }
        return "produce/dangao";
    }

    /// <summary>
    /// Computes profit for a given level from two per-type numbers, left and right = left + danwei.
    /// Both are passed with 1, 2 and the level to GlobaleData.LinearFunc; the result is truncated
    /// to long and multiplied by wanyuan (10000).
    /// </summary>
    public long GetProfitMoney_int(int templvl)
    {
        // Defaults used by types outside the switch: left 5, which makes right 10.
        int left = 5;
        int danwei = 5;
        int wanyuan = 10000;
        switch (Producetype)
        {
            case ProduceType.ProduceType_0:
                left = 10;
                danwei = 2;
                break;
            case ProduceType.ProduceType_1:
                left = 15;
                danwei = 3;
                break;
            case ProduceType.ProduceType_2:
                left = 20;
                danwei = 3;
                break;
            case ProduceType.ProduceType_3:
                left = 25;
                danwei = 4;
                break;
            case ProduceType.ProduceType_4:
                left = 30;
                danwei = 5;
                break;
            case ProduceType.ProduceType_5:
                left = 35;
                danwei = 6;
                break;
            case ProduceType.ProduceType_6:
                left = 40;
                danwei = 7;
                break;
            case ProduceType.ProduceType_7:
                left = 45;
                danwei = 8;
                break;
            case ProduceType.ProduceType_8:
                left = 50;
                danwei = 9;
                break;
            case ProduceType.ProduceType_9:
                left = 55;
                danwei = 11;
                break;
        }
        // Example: ProduceType_0 gives left 10 and right 12.
        long right = left + danwei;
        int maxlvl = GetMaxGeneLvl();
        // Only the upper end is clamped, to 99; a level of 0 or below reaches LinearFunc
        // unchanged.
        templvl = Mathf.Min(maxlvl, templvl);
        long value = (long)GlobaleData.LinearFunc(1f, 2, left, right, templvl);
        value *= wanyuan;
        return value;
    }

    /// <summary>
    /// True when the person meets every unlock term from GetUnLockTerms, checked with
    /// WorkInfo.IsFuHeTerm. It stops at the first unmet term and returns true when the type has no
    /// terms.
    /// </summary>
    public bool IsAllFuHe(PeopleInfo info)
    {
        List<WorkTermInfo> termlist = new List<WorkTermInfo>();
        GetUnLockTerms(ref termlist);
        for(int i = 0; i < termlist.Count; ++i)
        {
            if (!WorkInfo.IsFuHeTerm(termlist[i], info))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Adds this type's unlock requirements to the caller's list through WorkInfo.AddTerm, each a
    /// term type with a threshold; the list is not cleared first. ProduceType_4 and ProduceType_9
    /// also require a WorkTermType_yz term, and a type outside the switch adds none.
    /// </summary>
    public void GetUnLockTerms(ref List<WorkTermInfo> termlist)
    {
        switch(Producetype)
        {
            case ProduceType.ProduceType_0:
            {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 160, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 170, ref termlist);
                }
                break;
            case ProduceType.ProduceType_1:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 160, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 195, ref termlist);
                }
                break;
            case ProduceType.ProduceType_2:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 170, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 200, ref termlist);
                }
                break;
            case ProduceType.ProduceType_3:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 180, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 210, ref termlist);
                }
                break;
            case ProduceType.ProduceType_4:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 190, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 218, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_yz, 200, ref termlist);
                }
                break;
            case ProduceType.ProduceType_5:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 200, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 228, ref termlist);
                }
                break;
            case ProduceType.ProduceType_6:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 210, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 238, ref termlist);
                }
                break;
            case ProduceType.ProduceType_7:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 220, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 245, ref termlist);
                }
                break;
            case ProduceType.ProduceType_8:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 230, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 250, ref termlist);
                }
                break;
            case ProduceType.ProduceType_9:
                {
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_zs, 250, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_qs, 250, ref termlist);
                    WorkInfo.AddTerm(WorkTermType.WorkTermType_yz, 250, ref termlist);
                }
                break;
        }
    }

    /// <summary>
    /// Builds display text for the unlock terms, each rendered by WorkInfo.GetTermStr along with
    /// whether targetinfo meets it. With no terms it returns localized text 148 from LgManager.
    /// </summary>
    public string GetTermString(PeopleInfo targetinfo)
    {
        List<WorkTermInfo> termlist = new List<WorkTermInfo>();
        GetUnLockTerms(ref termlist);
        if (termlist.Count == 0)
        {
            return LgManager.GetLgById(148);
        }
        string normalhex = GlobaleData.GetNormalColorHex();
        string redhex = GlobaleData.GetRedColorHex();
        string info = string.Empty;
        for (int i = 0; i < termlist.Count; ++i)
        {
            WorkTermInfo term = termlist[i];
            bool isfuhe = WorkInfo.IsFuHeTerm(term, targetinfo);
            // Each term is appended after a space, so the result begins with a space.
            info = string.Format("{0} {1}", info, WorkInfo.GetTermStr(isfuhe,term));
        }

        return info;
    }

    /// <summary>
    /// Writes the raw level, offset included, so Open can assign it straight back. The unlocked
    /// flag is stored as 1 or 0.
    /// </summary>
    public override string Save()
    {
        string a = string.Format("<produce type=\"{0}\" isunlock=\"{1}\" lvl=\"{2}\"></produce>", (int)Producetype, IsUnLock?1:0,level);
        return a;
    }
    /// <summary>
    /// Reads the attributes Save writes; int.Parse throws if type, isunlock or lvl is not a number.
    /// isunlock counts as unlocked only when it equals 1.
    /// </summary>
    public override void Open(XmlElement peoElm)
    {
        Producetype = (ProduceType)int.Parse(peoElm.GetAttribute("type"));
        IsUnLock = int.Parse(peoElm.GetAttribute("isunlock")) == 1;
        level = int.Parse(peoElm.GetAttribute("lvl"));
    }
}
