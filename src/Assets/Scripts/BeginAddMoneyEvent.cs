/*
 * Offers the player a one-time starting grant. Update shows a three-button box with two amounts: a
 * base amount that grows with years played, and a VIP bonus. BoxClick then routes the choice.
 * Button 0 pays the plain total through GetMoenyEvent. Button 1 plays an ad, and a successful ad
 * callback pays five times the total. Any other button opens the VIP panel and leaves the event
 * pending. Both amounts are recomputed at payout, so they reflect the state at click time.
 */
using UnityEngine;

using BigInteger2;
/// <summary>
/// 开局领取资产事件
/// </summary>
public class BeginAddMoneyEvent : GameEvent
{
    public BeginAddMoneyEvent(int beginTime)
        : base(beginTime)
    {
        EventType = GameEventType.event_beginAddMoney;
    }

    public BeginAddMoneyEvent()
    {
        EventType = GameEventType.event_beginAddMoney;
    }

    /// <summary>
    /// Years played are capped at 100 and counted in whole decades using integer division. For
    /// example, 37 years gives 300000 + 3*100000 = 600000, and the cap makes 1300000 the largest
    /// result.
    /// </summary>
    public long GetBaseAddMoney()
    {
        int playyeas = Game.GameDataManager.GetHavePlayYears();
        playyeas = Mathf.Min(100, playyeas);

        long addmoney = 300000+playyeas/10*100000;
        return addmoney;
    }

    public long GetVipAddMoney()
    {
        FamilyManager fmanager = Game.GameDataManager.FamilyM;
        long vipaddMoney = fmanager.GetVIPBuffInfo().begingameaddmoney;
        return vipaddMoney;
    }

    public override bool Update(int day)
    {
        base.Update(day);
        long addmoney = GetBaseAddMoney();
        long vipaddmoney =GetVipAddMoney();
        long totalmoney = addmoney +vipaddmoney;

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.title = string.Empty;
        boxinfo.des = string.Format(LgManager.GetLgById(StringData.g_string_id_648),
            GlobaleData.MoneySplit(totalmoney.ToString()), 
            GlobaleData.MoneySplit(addmoney.ToString()),
            GlobaleData.MoneySplit(vipaddmoney.ToString()));
        boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_649);
        boxinfo.btnTitle[1] = LgManager.GetLgById(StringData.g_string_id_650);
        boxinfo.btnTitle[2] = LgManager.GetLgById(StringData.g_string_id_651);
        boxinfo.isShowClose = false;
        boxinfo.isShowMoney = false;
        boxinfo.isReport = false;
        boxinfo.onClickEvent = this.BoxClick;
        Game.Instance.PopBox.Show(boxinfo, 0);

        return true;
    }

    /// <summary>
    /// IsDone is set and the box hidden only after the money is added. A failed or skipped ad never
    /// reaches this method, so IsDone stays false.
    /// </summary>
    void GetMoenyEvent(bool isads)
    {
        long addmoney = GetBaseAddMoney();
        long vipaddmoney = GetVipAddMoney();
        long totalmoney = addmoney + vipaddmoney;
        if (isads)
        {
            //广告五倍
            totalmoney = totalmoney * 5;
        }
        Game.GameDataManager.FamilyM.AddSelfMoney(totalmoney, BillType.BillType_othershouru);
        Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(StringData.g_string_id_449), GlobaleData.MoneySplit(totalmoney)), LogType.LogType_good);
        IsDone = true;
        Game.Instance.PopBox.Hide();
        Game.Instance.UpdateInfo();
    }

	/// <summary>
	/// Type 1 plays an ad and type 0 pays at once. Any other type opens the VIP panel. Every branch
	/// except the immediate payment returns g_int_one.
	/// </summary>
	protected int BoxClick (int type)
	{
        if (type == 1)
		{
			PalyAdsInfo ads;
			ads=new PalyAdsInfo ();
			ads.palyAdsCallBack=this.PlayAdsCallBack;
			AdsManager.Instance.PlayAds (ads);
			return StringData.g_int_one;
		}

        if (type==0)
        {
            GetMoenyEvent(false);
        }
        else
        {

            //vip
            Game.Instance.VipUI.Show();
            return StringData.g_int_one;
        }

		return StringData.g_int_zero;
	}

    /// <summary>
    /// Only a completed ad pays out; any other ad state does nothing.
    /// </summary>
    void PlayAdsCallBack(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState== AdsState.AdsState_playOk)
        {
            GetMoenyEvent(true);
        }
    }
}
