/*
 * Represents one target: a type, an optional time limit and finished and claimed flags, with a
 * reward looked up by type. The remaining time is stored offset by a type-dependent value. It
 * counts down by one per YearSettlement while the target is limited and unfinished, and a negative
 * shown value means expired. GetReward pays money or moves the expected death date according to
 * GetRewardInfo, and GetRewardStr formats the same reward for display.
 */
using System;
using UnityEngine;

public class TargetCellInfo : CellDataInfo
{
    public TargetCellInfo()
    {

    }

    public TargetType TargetType { get; set; }

    public bool IsLimitTime { get; set; }

    /// <summary>
    /// Stored with GetInitValue added and read through GetShowLeaveTime. The offset depends on
    /// TargetType, so set the type before InitData or SetLeaveTimeData.
    /// </summary>
    int leavetime = 0;
    /// <summary>
    /// Offset for leavetime: 763 plus 34 per TargetType value.
    /// </summary>
    int GetInitValue()
    {
        int user = 763;
        return (user + (int)TargetType * 34);
    }

    public int ExtData001 { get; set; }
    public int ExtData002 { get; set; }
    public int ExtData003 { get; set; }
    public int ExtData004 { get; set; }
    public int RandSeed { get; set; }

    /// <summary>
    /// OpenSeed seeds Unity's global Random with RandSeed so its draws repeat. CloseSeed calls
    /// GlobaleData.ResetRandSeed, so the two are meant to be called in pairs.
    /// </summary>
    void OpenSeed()
    {
        UnityEngine.Random.InitState(RandSeed);
    }
    void CloseSeed()
    {
        GlobaleData.ResetRandSeed();
    }

    public void FinishEvent()
    {
        IsFinish = true;
        Debug.Log("完成任务：" + GetName());
    }

    public bool IsFinish { get; set; }

    public bool IsGet { get; set; }
    /// <summary>
    /// Starts a target with 0 time shown and both flags cleared. A time-limited target then expires
    /// after its first YearSettlement, since 0 drops to -1.
    /// </summary>
    public void InitData()
    {
        leavetime = GetInitValue();
        IsFinish = false;
        IsGet = false;
    }

    /// <summary>
    /// Sets the shown remaining time to newdate: SetLeaveTimeData(5) shows 5, and a limited target
    /// expires after 6 YearSettlement calls.
    /// </summary>
    public void SetLeaveTimeData(int newdate)
    {
        leavetime = GetInitValue() + newdate;
    }


    public int GetShowLeaveTime()
    {
        return leavetime - GetInitValue();
    }

    /// <summary>
    /// Only time-limited targets expire, and only once the shown time is below 0; a shown 0 still
    /// counts as live.
    /// </summary>
    public bool IsExpire()
    {
        if (IsLimitTime && GetShowLeaveTime() < 0)
            return true;
        return false;
    }

    public bool IsCanExe()
    {
        if (IsFinish || IsExpire())
            return false;
        return true;
    }

    /// <summary>
    /// Counts down only for unfinished, time-limited targets, so finishing freezes the remaining
    /// time.
    /// </summary>
    public void YearSettlement()
    {
        if (!IsFinish && IsLimitTime)
        {
            --leavetime;
            if (IsExpire())
                ExpireHandle();
        }
    }

    public void ExpireHandle()
    {

    }

    public override string GetName()
    {
        string name = PeopleInfoEnum.GetTargetInfoStruct(TargetType).name;
        return name;
    } 

    public string GetDes()
    {
        string name = PeopleInfoEnum.GetTargetInfoStruct(TargetType).des;
        return name;
    }

    /// <summary>
    /// Marks the reward as taken, then applies it to the player. Money is booked as
    /// BillType_othershouru; a life reward moves DateOfYuJiDead by rewardvalue × 360 days, which is
    /// 7200 for the 20 of TargetType_zhuanqian100. It does not check IsFinish or IsGet, so each
    /// call pays again.
    /// </summary>
    public void GetReward()
    {
        IsGet = true;
        PeopleInfo info = Game.GameDataManager.GetSelfInfo();
        TargetRewardInfo rewardinfo = GetRewardInfo();
        if(rewardinfo.type == RewardType.RewardType_money)
        {
            info.AddMoney(rewardinfo.rewardvalue, BillType.BillType_othershouru);
        }
        else if(rewardinfo.type == RewardType.RewardType_life)
        {
            info.DateOfYuJiDead += (int)(rewardinfo.rewardvalue * 360);
        }
        
        Debug.Log("GetReward :" + GetName());
    }

    /// <summary>
    /// Types not in the switch get 1000 money; only TargetType_zhuanqian100 gives a life reward.
    /// </summary>
    public TargetRewardInfo GetRewardInfo()
    {
        TargetRewardInfo rewardinfo;
        rewardinfo = new TargetRewardInfo();
        rewardinfo.type = RewardType.RewardType_money;
        rewardinfo.rewardvalue = 1000;
        switch (TargetType)
        {
            case TargetType.TargetType_yuehui:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 20000;
                break;
            case TargetType.TargetType_findgirl:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 50000;
                break;
            case TargetType.TargetType_jiehun:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 80000;
                break;
            case TargetType.TargetType_birthchild:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 10000;
                break;
            case TargetType.TargetType_childgotoschool:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 20000;
                break;
            case TargetType.TargetType_buyroom001:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 100000;
                break;
            case TargetType.TargetType_buyroom002:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 20000;
                break;
            case TargetType.TargetType_openproduce:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 500000;
                break;
            case TargetType.TargetType_zhuanqian100:
                rewardinfo.type = RewardType.RewardType_life;
                rewardinfo.rewardvalue = 20;
                break;
            case TargetType.TargetType_life99:
                rewardinfo.type = RewardType.RewardType_money;
                rewardinfo.rewardvalue = 1000 * 10000;
                break;
        }
        return rewardinfo;
    }

    /// <summary>
    /// Money rewards are shown through GlobaleData.MoneySplit, and life rewards as localized text
    /// 390, the value, then text 379. Any other reward type gives an empty string.
    /// </summary>
    public string GetRewardStr()
    {
        string str = string.Empty;
        TargetRewardInfo rewardinfo = GetRewardInfo();
        if (rewardinfo.type == RewardType.RewardType_money)
        {
            str = string.Format("{0}", GlobaleData.MoneySplit(rewardinfo.rewardvalue.ToString()));
        }
        else if (rewardinfo.type == RewardType.RewardType_life)
        {
            str = string.Format("{0} {1}{2}", LgManager.GetLgById(390), rewardinfo.rewardvalue, LgManager.GetLgById(379));
        }
        return str;
    }
}
