/*
 * Lists the family's produce entries in a scrolling list and handles unlocking and upgrading them.
 * Init wires the list's draw and click delegates, and Show and each successful action rebuild the
 * list from FamilyM.GetProduceList. OnUpdateCellInfo draws a cell either as locked, with unlock
 * cost and requirements, or as unlocked, with level, profit and upgrade cost. A click is checked,
 * stored in selDateInfo and turned into a confirmation PopBox. Its callback, UnLockBoxClick or
 * UpLvlBoxClick, reads selDateInfo and so acts on the entry clicked last.
 */
using System.Collections.Generic;
using BigInteger2;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ProduceUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text titleText;

    [SerializeField]
    private Text desText;

    [SerializeField]
    private Image bgnode;

    private ScroViewList dateScroList;

    /// <summary>
    /// Entry from the latest cell click, read by the popup callbacks.
    /// </summary>
    private ProduceInfo selDateInfo;

    public void SetBgColor(Color bgcolor)
    {
        this.bgnode.color = bgcolor;
    }

    /// <summary>
    /// The delegates are set after InitInfo and before any Show, so later redraws and clicks reach
    /// this class.
    /// </summary>
    public void Init()
    {
        this.dateScroList = base.transform.Find("list").GetComponent<ScroViewList>();
        this.dateScroList.InitInfo();
        this.dateScroList.onUpdateDelegate = this.OnUpdateCellInfo;
        this.dateScroList.onClickDelegate = this.DateCellClick;
        this.Hide();
    }

    public void Show()
    {
        base.transform.gameObject.SetActive(value: true);
        base.transform.SetAsLastSibling();
        this.UpdateInfo(recordIndex: true);
        this.titleText.text = LgManager.GetLgById(558);
        this.desText.text = LgManager.GetLgById(559);
    }

    public void Hide()
    {
        base.transform.gameObject.SetActive(value: false);
    }

    /// <summary>
    /// FamilyM fills a new list each time. Show passes recordIndex true, the refreshes after an
    /// unlock or upgrade pass false, and ScroViewList decides what that flag does.
    /// </summary>
    private void UpdateInfo(bool recordIndex)
    {
        List<CellDataInfo> datalist = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetProduceList(ref datalist);
        this.dateScroList.UpdateShow(datalist, recordIndex);
    }

    private void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo();
        ProduceInfo produceInfo = (ProduceInfo)dataInfo;
        Transform iconTrans = cell.transform.Find("icon");
        Image image = iconTrans.Find("Image").GetComponent<Image>();
        Text nameText = cell.transform.Find("name").GetComponent<Text>();
        Text lvlText = cell.transform.Find("lvl").GetComponent<Text>();
        Transform lockTrans = cell.transform.Find("lock");
        // Locked entries show the lock overlay and return early, so the name, icon, level and
        // upgrade widgets beneath it are not refreshed for them.
        if (!produceInfo.IsUnLock)
        {
            lockTrans.gameObject.SetActive(value: true);
            Button unlockBtn = lockTrans.Find("unlock").GetComponent<Button>();
            Text unlockTitleText = unlockBtn.transform.Find("title").GetComponent<Text>();
            Text unlockCostText = unlockBtn.transform.Find("cost").GetComponent<Text>();
            Text lockDesText = lockTrans.Find("des").GetComponent<Text>();
            unlockTitleText.text = string.Format(LgManager.GetLgById(372), produceInfo.GetName());
            unlockCostText.text = $"{LgManager.GetLgById(237)} {GlobaleData.MoneySplit(produceInfo.GetUnLockCost().ToString())}";
            // The requirement line comes from GetTermString, evaluated against the current player.
            lockDesText.text = LgManager.GetKeyValue(LgManager.GetLgById(377), produceInfo.GetTermString(selfInfo));
            return;
        }
        lockTrans.gameObject.SetActive(value: false);
        nameText.text = produceInfo.GetName();
        Sprite source = (Sprite)Resources.Load(produceInfo.GetIconFile(), typeof(Sprite));
        image.sprite = source;
        string lvlStr = LgManager.GetLvlStr(produceInfo.GetLevel());
        string profitStr = $"{GlobaleData.MoneySplit(produceInfo.GetProfitMoney().ToString())}/{LgManager.GetLgById(379)}";
        string keyValue = LgManager.GetKeyValue(LgManager.GetLgById(378), profitStr);
        lvlText.text = $"{lvlStr}\n{keyValue}";
        Button uplvlBtn = cell.transform.Find("uplvl").GetComponent<Button>();
        Text uplvlTitleText = uplvlBtn.transform.Find("title").GetComponent<Text>();
        Text uplvlCostText = uplvlBtn.transform.Find("cost").GetComponent<Text>();
        BigInteger upGradeCost = produceInfo.GetUpGradeCost();
        // The upgrade button disappears once the level reaches or passes GetMaxGeneLvl.
        if (produceInfo.GetMaxGeneLvl() <= produceInfo.GetLevel())
        {
            uplvlBtn.gameObject.SetActive(value: false);
        }
        else
        {
            uplvlBtn.gameObject.SetActive(value: true);
        }
        // With showLog false, affordability is checked silently during drawing; the cost turns red
        // when the player's deposit cannot cover it.
        if (Game.GameDataManager.FamilyM.SelfDespotIsEnough(upGradeCost, showLog: false))
        {
            uplvlCostText.color = GlobaleData.GetNormalColor();
        }
        else
        {
            uplvlCostText.color = GlobaleData.GetRedColor();
        }
        uplvlTitleText.text = LgManager.GetLgById(380);
        uplvlCostText.text = GlobaleData.MoneySplit(upGradeCost.ToString());
    }

    /// <summary>
    /// Type -1 asks to upgrade and -2 to unlock; other values pass the checks and then do nothing.
    /// The checks run in order: a null entry, FamilyM.IsCanClick, then the player's age against
    /// GetWorkAge. For example, with a work age of 18, a 16-year-old gets an error naming 18.
    /// </summary>
    private void DateCellClick(CellDataInfo dateInfo, int type)
    {
        this.selDateInfo = (ProduceInfo)dateInfo;
        if (this.selDateInfo == null)
        {
            return;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.IsCanClick(true))
        {
            return;
        }
        PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo();
        int workAge = GlobaleData.GetWorkAge();
        if (selfInfo.Age() < workAge)
        {
            string logtext = string.Format(LgManager.GetLgById(427), workAge);
            Game.Instance.LogTextUI.Show(logtext, LogType.LogType_error);
            return;
        }
        if (type == -1)
        {
            // Affordability is checked with a message before the popup opens and again in
            // UpLvlBoxClick when the choice is confirmed.
            long upGradeCost = this.selDateInfo.GetUpGradeCost();
            if (!Game.GameDataManager.FamilyM.SelfDespotIsEnough(upGradeCost, showLog: true))
            {
                return;
            }
            PopBoxInfo popBoxInfo = new PopBoxInfo(string.Empty);
            popBoxInfo.btnTitle[0] = LgManager.GetLgById(10);
            popBoxInfo.btnTitle[1] = LgManager.GetLgById(11);
            popBoxInfo.title = string.Empty;
            popBoxInfo.isReport = false;
            popBoxInfo.isShowClose = false;
            popBoxInfo.des = string.Format(LgManager.GetLgById(385), this.selDateInfo.GetName(), GlobaleData.MoneySplit(upGradeCost));
            popBoxInfo.onClickEvent = this.UpLvlBoxClick;
            Game.Instance.PopBox.Show(popBoxInfo, 0);
        }
        else if (type == -2)
        {
            PopBoxInfo popBoxInfo = new PopBoxInfo(string.Empty);
            popBoxInfo.btnTitle[0] = LgManager.GetLgById(10);
            popBoxInfo.btnTitle[1] = LgManager.GetLgById(11);
            popBoxInfo.title = string.Empty;
            popBoxInfo.isReport = false;
            popBoxInfo.isShowClose = false;
            popBoxInfo.des = string.Format(LgManager.GetLgById(373), this.selDateInfo.GetName(), GlobaleData.MoneySplit(this.selDateInfo.GetUnLockCost().ToString()));
            popBoxInfo.onClickEvent = this.UnLockBoxClick;
            Game.Instance.PopBox.Show(popBoxInfo, 0);
        }
    }

    /// <summary>
    /// Only button 0 unlocks; other buttons return 0 and close the popup. A failure returns 1 and
    /// keeps the popup open; the deposit is checked first, then IsAllFuHe against the player. On
    /// success the counter rises, the entry is unlocked and added to FamilyM, its cost is deducted
    /// as a negative amount, and the list is redrawn.
    /// </summary>
    public int UnLockBoxClick(int type)
    {
        if (type != 0)
        {
            return 0;
        }
        BigInteger unlockCost = this.selDateInfo.GetUnLockCost();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo();
        if (!familyM.SelfDespotIsEnough(unlockCost, showLog: true))
        {
            return 1;
        }
        if (!this.selDateInfo.IsAllFuHe(selfInfo))
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(386), LogType.LogType_error);
            return 1;
        }
        Game.GameDataManager.ChengJiuM.ProduceSize++;
        this.selDateInfo.UnLock();
        familyM.AddProduceInfo(this.selDateInfo);
        familyM.AddSelfMoney(-unlockCost, BillType.BillType_dailylife);
        this.UpdateInfo(recordIndex: false);
        string logtext = string.Format(LgManager.GetLgById(374), this.selDateInfo.GetName());
        Game.Instance.LogTextUI.Show(logtext, LogType.LogType_good);
        return 0;
    }

    /// <summary>
    /// Button 1 closes the popup without acting; any other index pays for the upgrade. The cost is
    /// deducted before BeginUpLvl starts the upgrade, and a short deposit returns 1 to keep the
    /// popup open.
    /// </summary>
    public int UpLvlBoxClick(int type)
    {
        if (type == 1)
        {
            return 0;
        }
        long upGradeCost = this.selDateInfo.GetUpGradeCost();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.SelfDespotIsEnough(upGradeCost, showLog: true))
        {
            return 1;
        }
        familyM.AddSelfMoney(-upGradeCost, BillType.BillType_dailylife);
        this.BeginUpLvl(isPlayAds: false);
        this.UpdateInfo(recordIndex: false);
        return 0;
    }

    /// <summary>
    /// Starts the upgrade on the selected entry and reports the produce target event to
    /// TargetInfoM.
    /// </summary>
    public void BeginUpLvl(bool isPlayAds)
    {
        this.selDateInfo.BeginUpgrade();
        Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_openproduce);
    }

    /// <summary>
    /// Refreshes the main game view before hiding, so changes made here show there.
    /// </summary>
    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        this.Hide();
    }
}
