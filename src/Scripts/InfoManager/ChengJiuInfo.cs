/*
 * Represents one achievement: its type selects the display name, description, reward and progress,
 * and IsGet records whether the reward was claimed. GetCurValue reads live counters from the
 * game's ChengJiuManager, subtracts that manager's default value and stores the target in
 * MaxValue. IsFinish and GetDes both build on GetCurValue, and Save writes an element only for
 * finished achievements. GetReward applies the amount from GetRewardInfo to the player's own
 * PeopleInfo, either as money or as extra days before DateOfYuJiDead. Open restores the type and
 * claim flag from an element written by Save.
 */
using System.Xml;
using UnityEngine;

public class ChengJiuInfo : CellDataInfo
{
    public int desId;

    /// <summary>
    /// Drives every method below; the zodiac and ad-count checks compare against enum bounds, so
    /// those groups must stay contiguous ranges in ChengJiuType.
    /// </summary>
    public ChengJiuType ChengJiutype { get; set; }
    /// <summary>
    /// Set by GetReward; it is persisted only while the achievement is finished, because Save
    /// writes nothing otherwise.
    /// </summary>
    public bool IsGet { get; set; }

    public override string GetName()
    {
        // Zodiac achievements take their name from the sign instead of the achievement table. The
        // sign index is the offset from ChengJiuType_xingzuo_shuiping, so shuiping maps to XingZuo
        // 0 and the next enum value maps to 1.
        if(ChengJiuType.ChengJiuType_xingzuo_shuiping <= ChengJiutype && ChengJiutype <= ChengJiuType.ChengJiuType_xingzuo_mojie)
        {
            int tempindex = (int)ChengJiutype - (int)ChengJiuType.ChengJiuType_xingzuo_shuiping;
            string xingzuoname = PeopleInfoEnum.XingZuoName((XingZuo)tempindex);
            return xingzuoname;
        }
        // Every other type uses the name from its table entry.
        return PeopleInfoEnum.GetChenhgJiuStruct(ChengJiutype).name;
    }

    public string GetDes()
    {
        // GetCurValue overwrites both starting values, since it always writes max from MaxValue;
        // cur is not read afterwards.
        long curValue = 0;
        long maxValue = 100;
        GetCurValue(ref curValue, ref maxValue);
        string des = PeopleInfoEnum.GetChenhgJiuStruct(ChengJiutype).des;
        // Ad-count descriptions fill their placeholder with the target count, so
        // chengjiuType_palyads50 yields 50.
        if(ChengJiuType.chengjiuType_palyads5 <= ChengJiutype && ChengJiutype <= ChengJiuType.chengjiuType_palyads1314)
        {
            return string.Format(des, maxValue);
        }
        // Zodiac descriptions fill their placeholder with the sign name, found the same way as in
        // GetName.
        if (ChengJiuType.ChengJiuType_xingzuo_shuiping <= ChengJiutype && ChengJiutype <= ChengJiuType.ChengJiuType_xingzuo_mojie)
        {
            int tempindex = (int)ChengJiutype - (int)ChengJiuType.ChengJiuType_xingzuo_shuiping;
            string xingzuoname = PeopleInfoEnum.XingZuoName((XingZuo)tempindex);
            return string.Format(des, xingzuoname);
        }
        return des;
    }

    /// <summary>
    /// Set only as a side effect of GetCurValue. It is 0 on a new object, and for a type the switch
    /// doesn't cover it keeps whatever target the last call left.
    /// </summary>
    public long MaxValue { get; private set; }

    /// <summary>
    /// Marks the achievement claimed before crediting the player. It checks neither IsFinish nor
    /// IsGet, so callers decide whether a claim is allowed.
    /// </summary>
    public void GetReward()
    {
        this.IsGet = true;
        PeopleInfo peoinfo = Game.GameDataManager.GetSelfInfo();
        
        RewardInfo rewardinfo = GetRewardInfo();
        if(rewardinfo.type == RewardType.RewardType_money)
        {
            peoinfo.AddMoney(rewardinfo.rewardvalue, BillType.BillType_othershouru);
        }
        else if(rewardinfo.type == RewardType.RewardType_life)
        {
            // Life rewards are counted in years of 360 days, the year length GameDataManager uses;
            // ChengJiuType_all's reward of 30 adds 10800 days to the expected death date.
            peoinfo.DateOfYuJiDead += (int)(rewardinfo.rewardvalue * 360);
        }
    }
    public bool IsFinish()
    {
        long curValue = 0;
        long maxValue = 100;
        GetCurValue(ref curValue, ref maxValue);
        // Finished once progress reaches the target. For example, 12 ads with a default value of 0
        // finishes palyads5 and palyads10 but not palyads50. A type missing from GetCurValue's
        // switch compares 0 against whatever MaxValue holds.
        if(maxValue <= curValue)
        {
            return true;
        }
        return false;
    }

    public override string Save()
    {
        string childrenstr = string.Empty;
        // Unfinished achievements produce an empty string, so their IsGet flag is not written. The
        // type is stored as its integer value and IsGet as 1 or 0.
        if(IsFinish())
        {
            childrenstr = string.Format("<chengjiu type=\"{0}\" isGet=\"{1}\"/>", (int)this.ChengJiutype,  IsGet == true ? 1 : 0);
        }
        return childrenstr;
    }

    public override void Open(XmlElement peoElm)
    {
        // int.Parse throws if either attribute isn't an integer; any isGet value other than 1
        // reads as not claimed.
        this.ChengJiutype = (ChengJiuType)int.Parse(peoElm.GetAttribute("type"));
        this.IsGet = int.Parse(peoElm.GetAttribute("isGet")) == 1 ? true : false;
    }

    public string GetRewardStr()
    {
        string str = string.Empty;
        RewardInfo rewardinfo = GetRewardInfo();
        // Money rewards show the grouped amount from MoneySplit, and life rewards place the year
        // count between LgManager texts 390 and 379. Any other reward type gives an empty string.
        if(rewardinfo.type == RewardType.RewardType_money)
        {
            str = string.Format("{0}", GlobaleData.MoneySplit(rewardinfo.rewardvalue.ToString()));
        }
        else if(rewardinfo.type == RewardType.RewardType_life)
        {
            str = string.Format("{0} {1}{2}", LgManager.GetLgById(390), rewardinfo.rewardvalue, LgManager.GetLgById(379));
        }
        return str;
    }

    public RewardInfo GetRewardInfo()
    {
        RewardInfo info;
        info = new RewardInfo();
        // Any type the switch doesn't list defaults to 10000 money; ChengJiuType_all is the only
        // case that pays a life reward.
        info.rewardvalue = 10000;
        info.type = RewardType.RewardType_money;
        switch (ChengJiutype)
        {
            case ChengJiuType.chengjiu_tiancai_qs:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_zs:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_yz:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_lx:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_jk:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_ms:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_xq:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiu_tiancai_attr_all:
                info.rewardvalue = 8000000;
                info.type = RewardType.RewardType_money;
                break;

            // Ad-count rewards grow with the target, from 20000 for 5 ads up to 12000000 for 1314.
            case ChengJiuType.chengjiuType_palyads5:
                info.rewardvalue = 20000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiuType_palyads10:
                info.rewardvalue = 50000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiuType_palyads50:
                info.rewardvalue = 500000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiuType_palyads100:
                info.rewardvalue = 1000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiuType_palyads520:
                info.rewardvalue = 4000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiuType_palyads888:
                info.rewardvalue = 8000000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.chengjiuType_palyads1314:
                info.rewardvalue = 12000000;
                info.type = RewardType.RewardType_money;
                break;

            case ChengJiuType.ChengJiuType_xingzuo_shuiping:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_shuangyu:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_baiyang:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_jinniu:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_shuangzi:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_juxie:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_shizi:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_chunv:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_tiancheng:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            // tianxie is the only zodiac entry that pays 50000 instead of 10000.
            case ChengJiuType.ChengJiuType_xingzuo_tianxie:
                info.rewardvalue = 50000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_sheshou:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_mojie:
                info.rewardvalue = 10000;
                info.type = RewardType.RewardType_money;
                break;
            case ChengJiuType.ChengJiuType_all:
                info.rewardvalue = 30;
                info.type = RewardType.RewardType_life;
                break;
        }
        return info;
    }
    /// <summary>
    /// Reports progress as cur and the target as max, with progress measured relative to
    /// ChengJiuManager's default value. The target is also stored in MaxValue for later reads.
    /// </summary>
    public void GetCurValue(ref long cur, ref long max)
    {
        long value = 0;
        PeopleInfo peoInfo = Game.GameDataManager.GetSelfInfo();
        ChengJiuManager chengjiuM = Game.GameDataManager.ChengJiuM;
        int defaultValue = chengjiuM.GetDefaultValue();
        switch (ChengJiutype)
        {
            // Attribute achievements finish once the counter is at least 1 above the default
            // value.
            case ChengJiuType.chengjiu_tiancai_qs:
                value = chengjiuM.PetAttr_qs - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_zs:
                value = chengjiuM.PetAttr_zs - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_yz:
                value = chengjiuM.PetAttr_yz - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_lx:
                value = chengjiuM.PetAttr_lx - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_jk:
                value = chengjiuM.PetAttr_jk - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_ms:
                value = chengjiuM.PetAttr_ms - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_xq:
                value = chengjiuM.PetAttr_xq - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.chengjiu_tiancai_attr_all:
                value = chengjiuM.PetAttr_all - defaultValue;
                MaxValue = 1;
                break;

            // Every ad-count tier reads the same PlayAdsCount and differs only in its target.
            case ChengJiuType.chengjiuType_palyads5:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 5;
                break;
            case ChengJiuType.chengjiuType_palyads10:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 10;
                break;
            case ChengJiuType.chengjiuType_palyads50:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 50;
                break;
            case ChengJiuType.chengjiuType_palyads100:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 100;
                break;
            case ChengJiuType.chengjiuType_palyads520:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 520;
                break;
            case ChengJiuType.chengjiuType_palyads888:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 888;
                break;
            case ChengJiuType.chengjiuType_palyads1314:
                value = chengjiuM.PlayAdsCount - defaultValue;
                MaxValue = 1314;
                break;
            // Each zodiac achievement finishes once its own counter rises at least 1 above the
            // default.
            case ChengJiuType.ChengJiuType_xingzuo_shuiping:
                value = chengjiuM.XingZuoCount_shuiping - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_shuangyu:
                value = chengjiuM.XingZuoCount_shuangyu - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_baiyang:
                value = chengjiuM.XingZuoCount_baiyang - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_jinniu:
                value = chengjiuM.XingZuoCount_jinniu - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_shuangzi:
                value = chengjiuM.XingZuoCount_shuangzi - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_juxie:
                value = chengjiuM.XingZuoCount_juxie - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_shizi:
                value = chengjiuM.XingZuoCount_shizi - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_chunv:
                value = chengjiuM.XingZuoCount_chunv - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_tiancheng:
                value = chengjiuM.XingZuoCount_tiancheng - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_tianxie:
                value = chengjiuM.XingZuoCount_tianxie - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_sheshou:
                value = chengjiuM.XingZuoCount_sheshou - defaultValue;
                MaxValue = 1;
                break;
            case ChengJiuType.ChengJiuType_xingzuo_mojie:
                value = chengjiuM.XingZuoCount_mojie - defaultValue;
                MaxValue = 1;
                break;
            // Progress is fixed at 0 against a target of 1, so this type never completes through
            // IsFinish.
            case ChengJiuType.ChengJiuType_all:
                value = 0;
                MaxValue = 1;
                break;
        }
        cur = value;
        max = MaxValue;
    }
}
