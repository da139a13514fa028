/*
 * Runs the year-end bill. Update first applies GameDataManager.YearEndSettlementt, then shows the
 * settlement box with household costs, detailed in KaiXiaoInfo, and income. Button 0 pays the net
 * cost if the deposit covers it; otherwise it turns on the bankruptcy state and keeps the event
 * open. Button 1 plays an ad whose success forces the payment. Any other button asks for
 * confirmation in a second box, whose button 0 kills the player and removes all events.
 */
using UnityEngine;
using BigInteger2;

/// <summary>
/// 十二月结算事件结算事件
/// </summary>
public class YearSettlement : GameEvent
{
    public YearSettlement(int beginTime)
        : base(beginTime)
    {
        EndYear = -1;
        Priority = EventPriority.very_low;
        EventType = GameEventType.event_yearsettle;
    }

    public YearSettlement()
    {
        EndYear = -1;
        Priority = EventPriority.very_low;
        EventType = GameEventType.event_yearsettle;
    }

    /// <summary>
    /// The net cost is expenses minus income, recomputed at payment time. With costs of 500000,
    /// income of 200000 and a deposit of 250000, the 300000 net cost fails unless isFroce is set. A
    /// negative net passes the check, and AddMoney receives a positive amount.
    /// </summary>
    bool ZhiFu(bool isFroce)
    {
        FamilyManager fmm = Game.GameDataManager.FamilyM;
        PeopleInfo selfinfo = fmm.SelfInfo;
        FamilyManager.KaiXiaoInfo kaixiaoinfo=new FamilyManager.KaiXiaoInfo();
        long kaixiao = fmm.GetHomeKaiXiao(ref kaixiaoinfo);
        long shouru = fmm.GetHomeShouRu();
        long  costValue = kaixiao - shouru;
        if (!isFroce)
        {
            if (costValue>0 && selfinfo.Deposit< costValue)
            {
                return false;
            }
        }

        selfinfo.AddMoney(-costValue, BillType.BillType_dailylife);
        return true;
    }

    public override bool Update(int year)
    {
        FamilyManager fmm = Game.GameDataManager.FamilyM;
        base.Update(year);
        Game.GameDataManager.YearEndSettlementt();

        FamilyManager.KaiXiaoInfo kaixiaoinfo = new FamilyManager.KaiXiaoInfo();
        long kaixiao = fmm.GetHomeKaiXiao(ref kaixiaoinfo);
        long shouru = fmm.GetHomeShouRu();

        PeopleInfo selfinfo = fmm.SelfInfo;
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_630);
        boxinfo.btnTitle[1] = LgManager.GetLgById(StringData.g_string_id_631);
        boxinfo.btnTitle[2] = LgManager.GetLgById(StringData.g_string_id_632);
        boxinfo.title = LgManager.GetLgById(StringData.g_string_id_628);
        boxinfo.des = string.Empty;
        boxinfo.isReport = false;
        boxinfo.onClickEvent = this.BoxClick;
        Game.Instance.YearEndSettleBox.Show(boxinfo, kaixiaoinfo,  shouru);
        Game.Instance.YearEndSettleBox.SetPoChanState(false);
        return true;
    }

    /// <summary>
    /// Returns 1 for the ad, for a failed payment and for the confirmation box, and g_int_zero
    /// after a successful payment.
    /// </summary>
    int BoxClick(int type)
    {
        if (type != 1)
        {
            if (type==0)
            {
                //交
                bool iszhifu=  ZhiFu(false);
                if (!iszhifu)
                {
                    //支付失败
                    Game.Instance.YearEndSettleBox.SetPoChanState(true);
                    Game.Instance.LogTextUI.Show(LgManager.GetLgById(StringData.g_string_id_634), LogType.LogType_error);
                    return 1;
                }
                IsDone = true;
                Game.Instance.UpdateInfo();
                return StringData.g_int_zero;
            }
            else
            {
                //不交
                PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
                boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_10);
                boxinfo.btnTitle[1] = LgManager.GetLgById(StringData.g_string_id_94);
                boxinfo.title = string.Empty;
                boxinfo.des =LgManager.GetLgById(StringData.g_string_id_633);
                boxinfo.isReport = false;
                boxinfo.onClickEvent = this.EndLifeBoxClick;
                Game.Instance.PopBox.Show(boxinfo, 0);
            }
            return StringData.g_int_one;
        }
        else
        {
            PalyAdsInfo ads;
            ads = new PalyAdsInfo();
            ads.palyAdsCallBack = this.PlayAdsCallBack;
            AdsManager.Instance.PlayAds(ads);
            return StringData.g_int_one;
        }

    }

    /// <summary>
    /// The player dies on the current day and both boxes are hidden. IsDone is not set here;
    /// RemoveAllEvent is called on the event manager instead. Other buttons return 0 and change
    /// nothing.
    /// </summary>
    public int EndLifeBoxClick(int type)
    {
        if (type == 0)
        {
          PeopleInfo info= Game.GameDataManager.GetSelfInfo();
            info.SetDead(Game.GameDataManager.Day);
            Game.Instance.YearEndSettleBox.Hide();
            Game.Instance.PopBox.Hide();
            Game.Instance.UpdateInfo();
            Game.GameDataManager.GameEventM.RemoveAllEvent();
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// After a completed ad the payment is forced even if the deposit falls short, then both boxes
    /// close.
    /// </summary>
    void PlayAdsCallBack(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            ZhiFu(true);
            IsDone = true;
            Game.Instance.PopBox.Hide();
            Game.Instance.YearEndSettleBox.Hide();
            Game.Instance.UpdateInfo();
        }
    }
}
