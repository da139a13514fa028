/*
 * Lab screen: lists experiment entries from FamilyM in a scroll list. The player can upgrade an
 * entry, or run experiments on it for money and stamina. ScroViewList calls OnUpdateCellInfo to
 * fill each cell and DateCellClick on clicks. DateCellClick stores the clicked entry in
 * selDateInfo, which the popup callbacks UpLvlBoxClick and SHiYanBoxClick then read, so a click
 * must come before those callbacks. Init must run once before Show, since it finds the list and
 * wires both delegates.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShiYanShi : MonoBehaviour,IUIManager
{
    ScroViewList dateScroList;
    [SerializeField] private Image bgnode;
    /// <summary>
    /// Entry from the last click; this is the state shared between DateCellClick and the popup
    /// callbacks it opens.
    /// </summary>
    ShiYanCellInfo selDateInfo;
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }
    public void Init()
    {
        // The scene must have a child named "list" with a ScroViewList component, or this lookup
        // fails.
        dateScroList = transform.Find("list").GetComponent<ScroViewList>();
        dateScroList.InitInfo();
        dateScroList.onUpdateDelegate = new ScroViewList.MyUpdateCellDelegate(this.OnUpdateCellInfo);
        dateScroList.onClickDelegate = new ScroViewList.MyClickCellDelegate(this.DateCellClick);
        Hide();
    }
    public void Show()
    {
        this.transform.gameObject.SetActive(true);
        this.transform.SetAsLastSibling();
        // Opening passes true to UpdateShow, while refreshes after an action pass false.
        UpdateInfo(true);
        Game.Instance.IsShowFlyUI(true);
    }
    public void Hide()
    {
        this.transform.gameObject.SetActive(false);
    }
    private void UpdateInfo(bool b)
    {
        List<CellDataInfo> dateList = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetShiYanList(ref dateList);
        dateScroList.UpdateShow(dateList, b);
    }
    /// <summary>
    /// Fills one cell with the name, an icon loaded from Resources, the level plus description, and
    /// the upgrade cost. The cost text turns red when the deposit cannot cover it. The upgrade
    /// button is hidden once the level reaches the maximum gene level.
    /// </summary>
    private void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        ShiYanCellInfo info = (ShiYanCellInfo)dataInfo;

        Transform iconnode = cell.transform.Find("icon");
        Image icon = iconnode.Find("Image").GetComponent<Image>();

        Text fulName = cell.transform.Find("name").GetComponent<Text>();
        Text date = cell.transform.Find("lvl").GetComponent<Text>();

        fulName.text = info.GetName();
        Sprite noteimage = Resources.Load(info.GetIconFile(), typeof(Sprite)) as Sprite;
        icon.sprite = noteimage;

        string lvlstr = LgManager.GetLvlStr(info.GetLevel());
        date.text = string.Format("{0}\n*.{1}",lvlstr,info.GetDes());

        Button sueBtn = cell.transform.Find("shiyan").GetComponent<Button>();
        Button upBtn = cell.transform.Find("uplvl").GetComponent<Button>();
        Text uptitle = upBtn.transform.Find("title").GetComponent<Text>();
        Text texCost = upBtn.transform.Find("cost").GetComponent<Text>();


        BigInteger2.BigInteger upcost = info.GetUpGradeCost();
        if (info.GetMaxGeneLvl() <= info.GetLevel())
        {
            upBtn.gameObject.SetActive(false);
        }
        else
        {
            upBtn.gameObject.SetActive(true);
        }
        if (Game.GameDataManager.FamilyM.SelfDespotIsEnough(upcost, false))
        {
            texCost.color = GlobaleData.GetNormalColor();
        }
        else
        {
            texCost.color = GlobaleData.GetRedColor();
        }
        uptitle.text= LgManager.GetLgById(380); ;
        texCost.text = GlobaleData.MoneySplit(upcost.ToString());
    }
    /// <summary>
    /// Two actions arrive through type: -1 is upgrade and -2 is experiment, and other values are
    /// ignored. Both actions are blocked when FamilyM.IsCanClick fails. They are also blocked when
    /// the player is younger than GlobaleData.GetWorkAge(), which shows a localized error.
    /// </summary>
    private void DateCellClick(CellDataInfo dateInfo, int type)
    {
        selDateInfo = (ShiYanCellInfo)dateInfo;
        if (selDateInfo == null)
        {
            return;
        }
        FamilyManager mM = Game.GameDataManager.FamilyM;
        if (mM.IsCanClick(true) == false)
        {
            return;
        }
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        int xuqiuage = GlobaleData.GetWorkAge();
        if (selfinfo.Age() < xuqiuage)
        {
            string errpstr = string.Format(LgManager.GetLgById(427), xuqiuage);
            Game.Instance.LogTextUI.Show(errpstr, LogType.LogType_error);
            return;
        }
        if (type == -1)
        {
            long cost = selDateInfo.GetUpGradeCost();
            if (Game.GameDataManager.FamilyM.SelfDespotIsEnough(cost, true) == false)
            {
                return ;
            }
            // Entries above level 5 upgrade at once, with no confirmation popup. Entries at level
            // 5 or below ask first, with UpLvlBoxClick as the callback.
            if (5 < selDateInfo.GetLevel())
            {
                UpLvlBoxClick(0);
            }
            else
            {

                PopBoxInfo msg = new PopBoxInfo(string.Empty);
                msg.btnTitle[0] = LgManager.GetLgById(10);
                msg.btnTitle[1] = LgManager.GetLgById(11);
                msg.title = string.Empty;
                msg.isReport = false;
                msg.isShowClose = false;
                msg.des = string.Format(LgManager.GetLgById(385), selDateInfo.GetName(),GlobaleData.MoneySplit(cost));
                msg.onClickEvent = new PopBoxDelegate(this.UpLvlBoxClick);
                Game.Instance.PopBox.Show(msg, 0);
            }
            return;
        }
        if (type == -2)
        {
            long oncecost = selDateInfo.GetSingleShiYanCost();
            long tencost = selDateInfo.GetTenShiYanCost();
            float sucessRate = selDateInfo.GetSucessRate();
            PopBoxInfo msg = new PopBoxInfo(string.Empty);
            msg.btnTitle[0] = LgManager.GetLgById(638);
            msg.btnTitle[1] = LgManager.GetLgById(637);
            msg.btnTitle[2] = LgManager.GetLgById(11);
            msg.title = string.Empty;
            msg.isReport = false;
            msg.isShowClose = false;
            // Format arguments, in order: name, single cost, single stamina, ten-run cost, ten-run
            // stamina, and success rate with two decimals.
            msg.des = string.Format(LgManager.GetLgById(636), selDateInfo.GetName(), GlobaleData.MoneySplit(oncecost), GetNeddTiLi_0(), GlobaleData.MoneySplit(tencost), GetNeddTiLi_10(), sucessRate.ToString("f2"));
            msg.onClickEvent = new PopBoxDelegate(this.SHiYanBoxClick);
            Game.Instance.PopBox.Show(msg, 0);
            return;
        }
    }
    /// <summary>
    /// Stamina needed for one experiment.
    /// </summary>
    public int GetNeddTiLi_0()
    {
        return 4;
    }
    /// <summary>
    /// A batch of ten costs the stamina of nine single runs: 4 × 9 = 36.
    /// </summary>
    public int GetNeddTiLi_10()
    {
        int tiliced = GetNeddTiLi_0();
        tiliced *= 9;
        return tiliced;
    }
    /// <summary>
    /// Button 1 cancels; the direct path from DateCellClick passes 0. The method checks the deposit
    /// again and returns 1 if it is short. Otherwise it deducts the cost, starts the upgrade,
    /// refreshes the list, and reports the level read after BeginUpgrade.
    /// </summary>
    public int UpLvlBoxClick(int type)
    {
        if (type == 1)
        {
            return 0;
        }
        long cost = selDateInfo.GetUpGradeCost();
        FamilyManager mM = Game.GameDataManager.FamilyM;
        if (mM.SelfDespotIsEnough(cost, true) == false)
        {
            return 1;
        }
        mM.AddSelfMoney(-cost, BillType.BillType_dailylife);
        BeginUpLvl(false);
        UpdateInfo(false);

        string str = string.Format(LgManager.GetLgById(642), LgManager.GetLvlStr(selDateInfo.GetLevel()));
        Game.Instance.LogTextUI.Show(str, LogType.LogType_good);
        return 0;
    }
    /// <summary>
    /// Registers the selected entry with FamilyM before starting its upgrade.
    /// </summary>
    public void BeginUpLvl(bool isPlayAds)
    {
        Game.GameDataManager.FamilyM.AddShiYanCellInfo(selDateInfo);
        selDateInfo.BeginUpgrade();
    }
    /// <summary>
    /// Popup buttons: 0 runs ten experiments, 1 runs one, and 2 cancels. For buttons 0 and 1, money
    /// is deducted only after both the deposit check and the stamina check pass; if either check
    /// fails, the method returns 1.
    /// </summary>
    public int SHiYanBoxClick(int type)
    {
        if (type == 2)
        {
            return 0;
        }
        long oncecost = selDateInfo.GetSingleShiYanCost();
        long tencost = selDateInfo.GetTenShiYanCost();

        FamilyManager mM = Game.GameDataManager.FamilyM;
        PeopleInfo selfinfo = mM.SelfInfo;
        int nums = 1;
        if (type == 0)
        {
            if (mM.SelfDespotIsEnough(tencost, true) == false)
            {
                return 1;
            }
            if (Game.Instance.TiLiIsEngouth(GetNeddTiLi_10(), true) == false)
            {
                return 1;
            }
            mM.AddSelfMoney(-tencost, BillType.BillType_dailylife);
            nums = 10;
        }
        else
        if (type == 1)
        {
            if (mM.SelfDespotIsEnough(oncecost, true) == false)
            {
                return 1;
            }
            if (Game.Instance.TiLiIsEngouth(GetNeddTiLi_0(), true) == false)
            {
                return 1;
            }
            mM.AddSelfMoney(-oncecost, BillType.BillType_dailylife);
        }
        mM.AddShiYanCellInfo(selDateInfo);
        int addcount = 0;
        float sucessRate = selDateInfo.GetSucessRate();
        float vipbuffrate = mM.GetVIPBuffInfo().shiyanshirate;
        float rateaddvip = sucessRate + vipbuffrate;

        // Each try succeeds on its own when a roll in [0, 100) falls below the base rate plus the
        // VIP bonus. With a rate of 30 and a bonus of 5, each of ten tries has a 35% chance.
        for (int i = 0; i < nums; i++)
        {
            if (Random.Range(0f, 100f) < rateaddvip)
            {
                addcount+=1;
            }
        }
        if (0 < addcount)
        {
            string attrstr = string.Empty;
            // PeoAttr_count marks a type with no attribute. Such entries instead push the expected
            // death date back by 360 per success, so 3 successes add 1080.
            PeoAttr tempatr = GetPeoAttrTypebyType(selDateInfo.SHIYanType);
            if (tempatr != PeoAttr.PeoAttr_count)
            {
                attrstr = PeopleInfoEnum.PeoAttrName(tempatr);
                selfinfo.AddPeoAttr(tempatr, addcount);
            }
            else
            {
                attrstr = LgManager.GetLgById(641);
                selfinfo.DateOfYuJiDead += 360 * addcount;
            }
            Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(639),attrstr,addcount),LogType.LogType_good);
        }
        else
        {
            Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(640)), LogType.LogType_error);
        }
        UpdateInfo(false);
        return 0;
    }
    /// <summary>
    /// Maps seven experiment types to their attributes; any other type returns PeoAttr_count as the
    /// no-attribute marker.
    /// </summary>
    private PeoAttr GetPeoAttrTypebyType(ShiYanType type)
    {
        if (type == ShiYanType.ShiYan_qs)
        {
            return PeoAttr.PeoAttr_qs;
        }
        if (type == ShiYanType.ShiYan_zs)
        {
            return PeoAttr.PeoAttr_zs;
        }
        if (type == ShiYanType.ShiYan_yz)
        {
            return PeoAttr.PeoAttr_yz;
        }
        if (type == ShiYanType.ShiYan_lx)
        {
            return PeoAttr.PeoAttr_lx;
        }
        if (type == ShiYanType.ShiYan_jk)
        {
            return PeoAttr.PeoAttr_jk;
        }
        if (type == ShiYanType.ShiYan_ms)
        {
            return PeoAttr.PeoAttr_ms;
        }
        if (type == ShiYanType.ShiYan_xq)
        {
            return PeoAttr.PeoAttr_xq;
        }
        return PeoAttr.PeoAttr_count;
    }

    /// <summary>
    /// Refreshes main game info before hiding, then turns the fly UI back off, undoing the
    /// IsShowFlyUI(true) call in Show.
    /// </summary>
    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        Hide();
        Game.Instance.IsShowFlyUI(false);
    }
}
