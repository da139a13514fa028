/*
 * Models one experiment facility: a type plus an offset level that BeginUpgrade raises. Upgrade
 * cost, the cost of one or ten experiments and the success rate come from the level, the player's
 * age and the type. ShiYan_cs is priced and rated differently from the rest. GetDes shows the base
 * rate plus the VIP buff from FamilyManager, and Save and Open persist the type and raw level.
 */
using System.Xml;
using UnityEngine;

public class ShiYanCellInfo : CellDataInfo
{
    /// <summary>
    /// Raw level offset by initlvl; GetLevel subtracts it, so InitLevel leaves level 1.
    /// </summary>
    int level;
    const int initlvl = 2681;
    public ShiYanCellInfo()
    {
        InitLevel();
    }

    public ShiYanType SHIYanType { get; set; }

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

    public void BeginUpgrade()
    {
        AddLvl();
    }

    public int GetMaxGeneLvl()
    {
        return 99;
    }

    /// <summary>
    /// Level × 20000, or × 30000 for ShiYan_cs, doubled from level 60 on. ShiYan_cs at level 60
    /// costs 60 × 30000 × 2 = 3600000.
    /// </summary>
    public long GetUpGradeCost()
    {
        int preLvl = GetLevel();
        long cost = preLvl * 20000;
        if (SHIYanType == ShiYanType.ShiYan_cs)
        {
            cost = preLvl * 30000;
        }
        if(60 <= preLvl)
        {
            cost *= 2;
        }
        return cost;
    }

    /// <summary>
    /// Price grows with the player's age, with ages below 18 counted as 18. Age 30 costs 10000 + 12
    /// × 5000 = 70000, or 20000 + 12 × 10000 = 140000 for ShiYan_cs.
    /// </summary>
    public long GetSingleShiYanCost()
    {
        PeopleInfo info = Game.GameDataManager.GetSelfInfo();
        int age = info.Age();
        age = Mathf.Max(18, age);
        long cost = 10000 + (age - 18) * 5000;
        if (SHIYanType == ShiYanType.ShiYan_cs)
        {
            cost = 20000 + (age - 18) * 10000;
        }
        return cost;
    }

    public float GetSucessRate()
    {
        float rate = GetRate(SHIYanType, GetLevel());
        return rate;
    }

    /// <summary>
    /// Passes the level, capped at 99, with 1, 100 and the left and right values to
    /// GlobaleData.LinearFunc. It then caps the rate at right: 59 for most types, 50 for ShiYan_cs.
    /// </summary>
    float GetRate(ShiYanType type, int templvl)
    {
        templvl = Mathf.Min(templvl, GetMaxGeneLvl());
        float left = 6;
        float right = 59;
        if (SHIYanType == ShiYanType.ShiYan_cs)
        {
            left = 4;
            right = 50;
        }
        float rate = GlobaleData.LinearFunc(1, 100, left, right, templvl);
        rate = Mathf.Min(rate, right);
        return rate;
    }

    /// <summary>
    /// Ten experiments cost nine singles, rounded down to a multiple of 10: a single cost of 70000
    /// gives 630000.
    /// </summary>
    public long GetTenShiYanCost()
    {
        long value = (long)(GetSingleShiYanCost() * 9f) / 10 * 10;
        return value;
    }

    public override string GetName()
    {
        string name = PeopleInfoEnum.GetShiYanStruct(SHIYanType).name;
        return name;
    }

    /// <summary>
    /// Total rate is the base rate plus the VIP shiyanshirate, each printed with two decimals and
    /// inserted into the type's description format.
    /// </summary>
    public string GetDes()
    {
        FamilyManager fmanager = Game.GameDataManager.FamilyM;
        float srate = GetSucessRate();
        float vipaddrate = fmanager.GetVIPBuffInfo().shiyanshirate;
        float tolrate = srate + vipaddrate;

        string ratestring = string.Format("{0}%\n(基础{1}% + <color=red>Vip {2}%</color>)", tolrate.ToString("f2"),
             srate.ToString("f2"), vipaddrate.ToString("f2"));
        string destr = string.Format(PeopleInfoEnum.GetShiYanStruct(SHIYanType).des, ratestring);
        return destr;
    }
    public long GetPerSecondsProfit()
    {
        return 0;
    }
    public string GetIconFile()
    {
        switch(SHIYanType)
        {
            case ShiYanType.ShiYan_qs:
                return "shiyan/eq";
            case ShiYanType.ShiYan_zs:
                return "shiyan/zs";
            case ShiYanType.ShiYan_yz:
                return "shiyan/yz";
            case ShiYanType.ShiYan_lx:
                return "shiyan/lx";
            case ShiYanType.ShiYan_jk:
                return "shiyan/jk";
            case ShiYanType.ShiYan_ms:
                return "shiyan/ms";
            case ShiYanType.ShiYan_xq:
                return "shiyan/xq";
            case ShiYanType.ShiYan_cs:
                return "shiyan/sm";
        }
        return "shiyan/xq";
    }

    /// <summary>
    /// Saves the raw level with its offset, which Open assigns back unchanged.
    /// </summary>
    public override string Save()
    {
        string a = string.Format("<shiyan type=\"{0}\"  lvl=\"{1}\"></shiyan>", (int)SHIYanType, level);
        return a;
    }
    public override void Open(XmlElement peoElm)
    {
        SHIYanType = (ShiYanType)int.Parse(peoElm.GetAttribute("type"));
        level = int.Parse(peoElm.GetAttribute("lvl"));
    }
}
