/*
 * Offers a reward for watching an ad, sized from the player's deposit and stock holdings. Update
 * computes the amount, stores it in money and shows a box. Button 0 plays an ad, and the success
 * callback pays that stored amount, logs it and closes the box. Any other button ends the event
 * without payment.
 */
using UnityEngine;
using BigInteger2;

public class PlayAdsEvent : GameEvent
{
    BigInteger money;
    public PlayAdsEvent(int beginTime)
        : base(beginTime)
    {
        EventType = GameEventType.event_palyAds;
    }

    public PlayAdsEvent()
    {
        EventType = GameEventType.event_palyAds;
    }

    public override bool Update(int day)
    {
        base.Update(day);
        FamilyManager fmanager = Game.GameDataManager.FamilyM;
        BigInteger selfdeposit = fmanager.GetSelfDeposit();
        BigInteger guapanmoney = fmanager.GetPlayerGuPiaoMoney();

        //计算 奖励
        money = selfdeposit / 8 + guapanmoney / 12;
        // The share is clamped to 100000..2000000 and then floored to a multiple of 1000 by
        // integer division. For example, a deposit of 4004000 and no stocks give 500500, which the
        // clamp keeps and flooring turns into 500000.
        BigInteger min = 100000;
        BigInteger max = 2000000;
        if (money < min)
        {
            money = min;
        }

        if (max < money)
        {
            money = max;
        }
        money=money/1000*1000;

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.title = string.Empty;
        boxinfo.des = string.Format(LgManager.GetLgById(StringData.g_string_id_399),
            GlobaleData.MoneySplit(money.ToString()));
        boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_398);
        boxinfo.isShowClose = true;
        boxinfo.isShowMoney = true;
        boxinfo.isReport = false;
        boxinfo.onClickEvent = this.BoxClick;

        Game.Instance.PopBox.Show(boxinfo, 0);

        return true;
    }

    protected int BoxClick(int type)
    {
        if (type == 0)
        {
            PalyAdsInfo ads;
            ads = new PalyAdsInfo();
            ads.palyAdsCallBack = this.PlayAdsCallBack;
            AdsManager.Instance.PlayAds(ads);
            return StringData.g_int_one;
        }
        else
        {
            IsDone = true;
        }
        return StringData.g_int_zero;
    }

    /// <summary>
    /// A failed or skipped ad pays nothing and leaves IsDone false.
    /// </summary>
    void PlayAdsCallBack(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            string des = string.Format(LgManager.GetLgById(StringData.g_string_id_400),
                GlobaleData.MoneySplit(money.ToString()));
            Game.Instance.LogTextUI.Show(des,LogType.LogType_good);
            Game.GameDataManager.FamilyM.AddSelfMoney(money, BillType.BillType_othershouru);
            Game.Instance.PopBox.Hide();
		    IsDone = true;
        }
    }
}
