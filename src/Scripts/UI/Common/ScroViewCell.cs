using UnityEngine;

/* 列表中的一行：记住自己的数据与所属列表；行上的按钮调用 ClickEvent
 * type: 0 点击本行，-1 升级 / 改名，-2 解锁 / 实验，1 领取 */
public class ScroViewCell : MonoBehaviour
{
    private ScroViewList list;
    private CellDataInfo data;

    public void SetInfo(ScroViewList scroList, CellDataInfo dataInfo)
    {
        list = scroList;
        data = dataInfo;
    }

    /// <summary>
    /// Does nothing before SetInfo has run or when the list has no click handler.
    /// </summary>
    public void ClickEvent(int type)
    {
        if (list != null && list.onClickDelegate != null)
        {
            list.onClickDelegate(data, type);
        }
    }
}
