using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/* 通用列表弹框的内容 */
public class CommonListInfo
{
    public string titleStr;
    public string desstr;
    public List<CellDataInfo> dateInfoList;
    public ScroViewList.MyUpdateCellDelegate onCellUpdate;
    public ScroViewList.MyClickCellDelegate oncellClick;
    /// <summary>
    /// The close callback receives -1 when back is pressed. The refresh callback receives 0, and
    /// setting it makes the refresh button visible.
    /// </summary>
    public SchoolCloseDelegate onCloseEvent;
    public SchoolCloseDelegate onRefreshEvent;
    public ScroViewCell newcell;
}

/* 通用列表弹框：标题、说明、人物列表，刷新与关闭按钮 */
public class CommonListUI001 : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Text desText;
    [SerializeField]
    private GameObject refreshbtn;
    [SerializeField]
    private Image bgnode;

    private ScroViewList dateScroList;
    /// <summary>
    /// Starts non-null, so clicks before the first Show find no callbacks instead of failing.
    /// </summary>
    private CommonListInfo listInfo = new CommonListInfo();

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }

    public void Init()
    {
        dateScroList = transform.Find("list").GetComponent<ScroViewList>();
        dateScroList.InitInfo();
        dateScroList.onUpdateDelegate = this.OnUpdateCellInfo;
        dateScroList.onClickDelegate = this.DateCellClick;
        Hide();
    }

    /// <summary>
    /// Replaces the whole listInfo, dropping earlier callbacks. An empty or null desstr hides the
    /// description.
    /// </summary>
    public void Show(CommonListInfo info)
    {
        listInfo = info;
        titleText.text = info.titleStr;
        bool isShowDes = !string.IsNullOrEmpty(info.desstr);
        desText.gameObject.SetActive(isShowDes);
        desText.text = isShowDes ? info.desstr : string.Empty;
        refreshbtn.SetActive(info.onRefreshEvent != null);
        dateScroList.UpdateShow(info.dateInfoList, true);
        Show();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /* 换一批数据 */
    public void DirUpdateList(List<CellDataInfo> list)
    {
        // Only the data changes; the callbacks from the last Show stay in place.
        listInfo.dateInfoList = list;
        DireUpdate();
    }

    /* 用当前数据重画 */
    public void DireUpdate()
    {
        dateScroList.UpdateShow(listInfo.dateInfoList, false);
    }

    public void RefreshClick()
    {
        if (listInfo.onRefreshEvent != null)
        {
            listInfo.onRefreshEvent(0);
        }
    }

    public void BackClick()
    {
        // Hides before the close callback, so a callback that shows this panel again is not
        // undone.
        Hide();
        if (listInfo.onCloseEvent != null)
        {
            listInfo.onCloseEvent(-1);
        }
    }

    private void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        if (listInfo.onCellUpdate != null)
        {
            listInfo.onCellUpdate(cell, dataInfo);
        }
    }

    private void DateCellClick(CellDataInfo dateInfo, int type)
    {
        if (listInfo.oncellClick != null)
        {
            listInfo.oncellClick(dateInfo, type);
        }
    }
}
