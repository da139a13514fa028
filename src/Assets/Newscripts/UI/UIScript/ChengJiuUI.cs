/*
 * Shows the achievement list in a scrolling list. Init finds the list child, wires the cell-fill
 * and click callbacks, then hides the panel, so Init must run before Show. Show activates the
 * panel, brings it to the front and rebuilds the data through UpdateInfo, which asks
 * GameDataManager to fill the list and return the finished count for the header. Each cell shows
 * progress and a claim button that is visible only for finished, unclaimed entries. A click of
 * type 1 on such an entry shows a message, grants the reward, saves and refreshes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/* 成就界面：列出全部成就与进度，完成的可领取一次奖励（领取后存档） */
public class ChengJiuUI : MonoBehaviour, IUIManager
{
    ScroViewList dateScroList;
    [SerializeField] private Image bgnode;
    [SerializeField] private Text numText;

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

    public void Show()
    {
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
        int finishnum = Game.GameDataManager.GetChengJiuList(dateList);
        dateScroList.UpdateShow(dateList, b);
        // The header reads label:finished/total; for example, 3 finished out of 28 entries gives
        // "label:3/28".
        numText.text = string.Format("{0}:{1}/{2}", LgManager.GetLgById(387), finishnum, dateList.Count);
    }

    private void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        ChengJiuInfo info = (ChengJiuInfo)dataInfo;
        cell.transform.Find("name").GetComponent<Text>().text = info.GetName();
        cell.transform.Find("des").GetComponent<Text>().text = info.GetDes();

        long cur = 0;
        long max = 0;
        info.GetCurValue(ref cur, ref max);
        Text processtext = cell.transform.Find("process").GetComponent<Text>();
        // Progress is clamped to max, so a value past the target, such as 12 of 10, shows as
        // 10/10.
        processtext.text = LgManager.GetKeyValue(LgManager.GetLgById(389), string.Format("{0}/{1}", System.Math.Min(cur, max), max));

        bool isfin = info.IsFinish();
        cell.transform.Find("finish").gameObject.SetActive(isfin);
        GameObject getnode = cell.transform.Find("get").gameObject;
        getnode.SetActive(isfin && !info.IsGet);
        getnode.transform.Find("title").GetComponent<Text>().text = LgManager.GetLgById(590);

        Text rewardtext = cell.transform.Find("reward").GetComponent<Text>();
        rewardtext.text = LgManager.GetKeyValue(LgManager.GetLgById(391), info.GetRewardStr());
    }

    private void DateCellClick(CellDataInfo dateInfo, int type)
    {
        ChengJiuInfo info = (ChengJiuInfo)dateInfo;
        if (info == null || type != 1)
        {
            return;
        }
        if (Game.GameDataManager.FamilyM.IsCanClick(true) == false)
        {
            return;
        }
        // The IsGet check stops the reward from being granted twice when the cell is clicked
        // again.
        if (info.IsFinish() && !info.IsGet)
        {
            Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(392), info.GetName()), LogType.LogType_good);
            info.GetReward();
            Game.GameDataManager.SaveChengJiu();
            // The refresh passes false, where Show passes true; what the flag changes is decided
            // inside ScroViewList.UpdateShow.
            UpdateInfo(false);
        }
    }

    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        Hide();
    }
}
