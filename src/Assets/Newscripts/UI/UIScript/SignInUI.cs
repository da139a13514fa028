/*
 * Sign-in popup: shows the reward, and on confirm pays money and VIP experience, multiplied when
 * the player chooses to watch an ad. Show returns early when FamilyM reports the player has
 * already signed in. SignInClick records the sign-in, so later Show calls do nothing. The ad
 * toggle drives both the preview in UpdateShow and the payout in SignInClick, which compute the
 * same numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SignInUI : MonoBehaviour,IUIManager
{
    [SerializeField] private UnityEngine.UI.Text titletext;
    [SerializeField] private UnityEngine.UI.Text destext;
    [SerializeField] private UnityEngine.UI.Text btntext;
    [SerializeField] private UnityEngine.UI.Text adsdestext;
    [SerializeField] private Transform moenyNode;
    [SerializeField] private Transform vipNode;
    [SerializeField] private Toggle isSelAdsNode;
    [SerializeField] private Image bgnode;
    /// <summary>
    /// Set to true each time Show actually opens the panel; no code in this class sets it back to
    /// false.
    /// </summary>
    public bool IsAutoOpened { get; set; }
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }
    public void Init()
    {
        Hide();
    }
    public void Show()
    {
        if (Game.GameDataManager.FamilyM.GetIsHaveSign())
        {
            return;
        }
        IsAutoOpened = true;
        this.transform.gameObject.SetActive(true);
        this.transform.SetAsLastSibling();

        isSelAdsNode.isOn = true;
        UpdateShow();

        titletext.text = LgManager.GetLgById(567);
        destext.text = LgManager.GetLgById(568);
        btntext.text = LgManager.GetLgById(569);
    }
    public void Hide()
    {
        this.transform.gameObject.SetActive(false);
    }
    public void CloseClick()
    {
        Hide();
    }

    /// <summary>
    /// Multiplier applied to both money and VIP score when the ad option is chosen.
    /// </summary>
    public int GetAddBuffRate()
    {
        return 16;
    }
    public int GetAddMoneyValue()
    {
        // Base money reward; with the ad option it becomes 18888 × 16 = 302208.
        return 18888;
    }
    public void SureClick()
    {
        if (isSelAdsNode.isOn)
        {
            // The ad count is saved before the ad plays, so the callback can tell whether the ad
            // was counted.
            beginnum = Game.GameDataManager.ChengJiuM.PlayAdsCount;
            PalyAdsInfo palyAdsInfo;
            palyAdsInfo = new PalyAdsInfo();
            palyAdsInfo.palyAdsCallBack = PlayAdsCallBack;
            AdsManager.Instance.PlayAds(palyAdsInfo);
        }
        else
        {
            SignInClick();
        }
    }
    int beginnum = 0;
    /// <summary>
    /// On playOk, the reward is paid first. Then, if PlayAdsCount has not grown past the value
    /// saved in SureClick, ChengJiuM.IsProblem is set.
    /// </summary>
    private void PlayAdsCallBack(PalyAdsInfo info)
    {
        if (info.asdState == AdsState.AdsState_playOk)
        {
            SignInClick();
            int updatenum = Game.GameDataManager.ChengJiuM.PlayAdsCount;
            if (updatenum <= beginnum)
            {
                Game.GameDataManager.ChengJiuM.IsProblem = true;
            }
        }
    }
    /// <summary>
    /// Pays out using the toggle's state at this moment. It then marks the sign-in done and
    /// refreshes the function menu, main info and VIP panel before hiding.
    /// </summary>
    private void SignInClick()
    {
        bool isselads = isSelAdsNode.isOn;
        if (isselads)
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(500), LogType.LogType_good);
        }
        else
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(499), LogType.LogType_good);
        }

        long addvalue = GetAddMoneyValue();
        int addvip = Game.GameDataManager.FamilyM.GetSignAddVipScore();

        if (isselads)
        {
            addvalue *= GetAddBuffRate();
            addvip *= GetAddBuffRate();
        }

        BigInteger2.BigInteger value = new BigInteger2.BigInteger(addvalue);
        Game.GameDataManager.FamilyM.AddSelfMoney(value,BillType.BillType_othershouru);
        bool payvipok = false;
        Game.GameDataManager.FamilyM.AddVipExp(addvip, ref payvipok);
        Game.GameDataManager.FamilyM.SetIsHaveSign(true);
        Game.Instance.FuncUI.UpdateSignState();
        Game.Instance.UpdateInfo();
        Game.Instance.VipUI.UpdateInfo(false);
        Hide();
    }

    /// <summary>
    /// The argument is ignored; UpdateShow reads the toggle's current value.
    /// </summary>
    public void IsSelPlayAds(bool b)
    {
        UpdateShow();
    }
    public bool IsShowIng()
    {
        return this.transform.gameObject.activeSelf;
    }
    /// <summary>
    /// Uses the same formula as SignInClick; the two must stay in step so the preview matches the
    /// payout.
    /// </summary>
    private void UpdateShow()
    {
        bool isadd = isSelAdsNode.isOn;
        long addvalue = GetAddMoneyValue();
        int addvip = Game.GameDataManager.FamilyM.GetSignAddVipScore();

        if (isadd)
        {
            addvalue *= GetAddBuffRate();
            addvip *= GetAddBuffRate();
        }

        Text moenytext = moenyNode.Find("text").GetComponent<Text>();
        Text viptext = vipNode.Find("text").GetComponent<Text>();

        string moenyvals = GlobaleData.MoneySplit(addvalue.ToString());
        moenytext.text = moenyvals;
        viptext.text = string.Format("{0} +{1}", LgManager.GetLgById(498), addvip);
        adsdestext.text = string.Format(LgManager.GetLgById(501), GetAddBuffRate());
    }
}
