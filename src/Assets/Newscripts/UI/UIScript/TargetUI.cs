/*
 * Goals screen: lists targets from TargetInfoM with their rewards and an overall done/total count.
 * The player can claim the reward for any finished target. Opening the screen also checks two
 * goals: reaching age 99, and holding a deposit of at least NeedMoeny(). Init must run before Show
 * to find the list and wire its delegates. DateCellClick stores the clicked entry in selDateInfo
 * before acting on it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TargetUI : MonoBehaviour,IUIManager
{
    ScroViewList dateScroList;
    [SerializeField] private Image bgnode;
    [SerializeField] private Text numText;
    TargetCellInfo selDateInfo;
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }
    public void Init()
    {
        dateScroList = transform.Find("list").GetComponent<ScroViewList>();
        dateScroList.InitInfo();
        dateScroList.onUpdateDelegate = new ScroViewList.MyUpdateCellDelegate(this.OnUpdateCellInfo);
        dateScroList.onClickDelegate = new ScroViewList.MyClickCellDelegate(this.DateCellClick);
        Hide();
    }

    /// <summary>
    /// Deposit threshold for the money goal, checked in Show.
    /// </summary>
    public static long NeedMoeny()
    {
        return 100000000000 ;
    }
    public void Show()
    {
        // Both goal checks run before UpdateInfo, so any change they make appears in the list
        // built below.
        FamilyManager mM = Game.GameDataManager.FamilyM;
        PeopleInfo selfinfo = mM.SelfInfo;
        if (99 <= selfinfo.Age())
        {
            Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_life99);
        }
        long needmoeny = NeedMoeny();
        if (needmoeny <= selfinfo.Deposit)
        {
            Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_zhuanqian100);
        }
        this.transform.gameObject.SetActive(true);
        this.transform.SetAsLastSibling();
        UpdateInfo(true);
    }
    public void Hide()
    {
        this.transform.gameObject.SetActive(false);
    }
    private void UpdateInfo(bool b)
    {
        List<CellDataInfo> dateList = new List<CellDataInfo>();
        Game.GameDataManager.TargetInfoM.GetTargetCellInfoList(ref dateList);
        dateScroList.UpdateShow(dateList, b);

        int proce = 0;
        int all =0;

        // GetTargetProcess fills both counters, which are shown as "label:done/all".
        Game.GameDataManager.TargetInfoM.GetTargetProcess(ref proce,ref all);
        numText.text = string.Format("{0}:{1}/{2}", LgManager.GetLgById(
            387),proce,all);
    }
    /// <summary>
    /// A finished target shows the finish marker. The claim button appears only when the target is
    /// finished and its reward has not yet been taken.
    /// </summary>
    private void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        TargetCellInfo info = (TargetCellInfo)dataInfo;

        Text fulName = cell.transform.Find("name").GetComponent<Text>();
        Text date = cell.transform.Find("des").GetComponent<Text>();
        GameObject fintext = cell.transform.Find("finish").gameObject;
        bool isfin = info.IsFinish;
        fintext.SetActive(isfin);

        string name = info.GetName();
        fulName.text = name;
        date.text = info.GetDes();

        GameObject getnode = cell.transform.Find("get").gameObject;
        if (isfin && !info.IsGet)
        {
            getnode.SetActive(true);
            Text title = getnode.transform.Find("title").GetComponent<Text>();
            title.text = LgManager.GetLgById(590);
        }
        else
        {
            getnode.SetActive(false);
        }

        Text rewardtext = cell.transform.Find("reward").GetComponent<Text>();
        rewardtext.text = LgManager.GetKeyValue(LgManager.GetLgById(391), info.GetRewardStr());
    }
    private void DateCellClick(CellDataInfo dateInfo, int type)
    {
        selDateInfo = (TargetCellInfo)dateInfo;
        if (selDateInfo == null)
        {
            return;
        }
        FamilyManager mM = Game.GameDataManager.FamilyM;
        if (mM.IsCanClick(true) == false)
        {
            return;
        }
        // Type 1 is the claim button. It acts only for a finished target whose reward has not been
        // taken, then rebuilds the list and the count.
        if (type == 1)
        {
            if (selDateInfo.IsFinish && !selDateInfo.IsGet)
            {
                string str = string.Format(LgManager.GetLgById(392), selDateInfo.GetName());
                Game.Instance.LogTextUI.Show(str, LogType.LogType_good);
                Game.GameDataManager.TargetInfoM.GetTargetRewardEvent(selDateInfo.TargetType);
                UpdateInfo(false);
            }
            return;
        }
    }

    public void SortClick(int type)
    {

    }
    /// <summary>
    /// Refreshes main game info before hiding, so rewards claimed here show on the main screen.
    /// </summary>
    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        Hide();
        Game.Instance.IsShowFlyUI(false);
    }
}
