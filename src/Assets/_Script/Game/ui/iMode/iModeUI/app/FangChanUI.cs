/*
 * Lists property items in a ScroViewList and buys one through FamilyManager. Init wires the list's
 * cell-update and click delegates, which UpdateInfo relies on when it rebuilds the data from
 * FamilyManager.GetFangChanList and refreshes FlyUI. Clicking an unowned cell stores that cell in
 * selDateInfo and opens a confirmation popup. The popup's callback, CellBoxClick, reads the same
 * field to check the deposit, make the purchase and debit the price.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BigInteger2;

public class FangChanUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Text desText;
    ScroViewList dateScroList;

    private FangChanInfo selDateInfo;

    [SerializeField]
    private Image bgnode;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }

    public void Init()
    {
        // The list is the child named list; it is cached here because UpdateInfo and the delegates
        // below depend on it.
        dateScroList = transform.Find("list").GetComponent<ScroViewList>();
        dateScroList.InitInfo();
        dateScroList.onUpdateDelegate = OnUpdateCellInfo;
        dateScroList.onClickDelegate = DateCellClick;
        Hide();
    }
    public void Show()
    {
        transform.gameObject.SetActive(true);
        transform.SetAsLastSibling();
        UpdateInfo(true);
        Game.Instance.IsShowFlyUI(true);
        titleText.text = LgManager.GetLgById(556);
        desText.text = LgManager.GetLgById(557);
    }
    public void Hide()
    {
        transform.gameObject.SetActive(false);
        Game.Instance.IsShowFlyUI(false);
    }


    void UpdateInfo(bool b)
    {
        List<CellDataInfo> addDateInfoTemp = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetFangChanList(ref addDateInfoTemp);
        // Show passes true, and the refresh after a purchase attempt passes false.
        dateScroList.UpdateShow(addDateInfoTemp, b);
        Game.Instance.FlyUI.UpdateInfo();
    }

    void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        // Cell parts are found by the child names name, price, tili and have; the have marker is
        // shown only for items whose IsHaveTemp is set.
        FangChanInfo item = (FangChanInfo)dataInfo;
        Text nametext = cell.transform.Find("name").GetComponent<Text>();
        Text pricetext = cell.transform.Find("price").GetComponent<Text>();
        Text tilitext = cell.transform.Find("tili").GetComponent<Text>();
        Transform havenode = cell.transform.Find("have");

        nametext.text = item.GetName();
        pricetext.text = LgManager.GetKeyValue(LgManager.GetLgById(209), GlobaleData.MoneySplit(item.GetPrice()));
        tilitext.text = LgManager.GetKeyValue(LgManager.GetLgById(443), item.GetAddTili().ToString());
        if (item.IsHaveTemp)
        {
            havenode.gameObject.SetActive(true);
        }
        else
        {
            havenode.gameObject.SetActive(false);
        }
    }

    private void DateCellClick(CellDataInfo dateInfo, int type)
    {
        selDateInfo = (FangChanInfo)dateInfo;
        // A cast of null stays null, so this check catches a missing cell; items that are already
        // owned do nothing when clicked.
        if (selDateInfo == null)
        {
            return;
        }
        if (selDateInfo.IsHaveTemp)
        {
            return;
        }
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.des = string.Format(LgManager.GetLgById(211), selDateInfo.GetName(), GlobaleData.MoneySplit(selDateInfo.GetPrice()), selDateInfo.GetAddTili());
        boxinfo.title = LgManager.GetLgById(213);
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.btnTitle[1] = LgManager.GetLgById(11);
        boxinfo.isReport = false;
        boxinfo.isShowClose = false;
        boxinfo.onClickEvent = CellBoxClick;
        Game.Instance.PopBox.Show(boxinfo, 0);
    }

    public int CellBoxClick(int type)
    {
        // Only button 0 buys; any other button returns without touching money.
        if (type != 0)
        {
            return 0;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo selfinfo = familyM.SelfInfo;
        long price = selDateInfo.GetPrice();
        // SelfDespotIsEnough is called with its tips flag set, and a short deposit makes this path
        // return 1 instead of 0.
        if (!familyM.SelfDespotIsEnough(price,true))
        {
            return 1;
        }
        bool isbuy = familyM.BuyFangChan(selDateInfo);
        if (isbuy)
        {
            familyM.AddSelfMoney(-price,BillType.BillType_dailylife);
            string des = string.Format(LgManager.GetLgById(439), selDateInfo.GetName());
            Game.Instance.LogTextUI.Show(des, LogType.LogType_good);
        }
        UpdateInfo(false);
        return 0;
    }

    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        Hide();
    }
}
