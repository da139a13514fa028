using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/* 竖向滑动列表：每个数据一个 cell（由 cell 模板实例化并复用），onUpdateDelegate 填充，cell 的点击经 onClickDelegate 报出 */
public class ScroViewList : MonoBehaviour
{
    public delegate void MyUpdateCellDelegate(ScroViewCell cell, CellDataInfo data);
    public delegate void MyClickCellDelegate(CellDataInfo data, int type);

    public MyUpdateCellDelegate onUpdateDelegate;
    public MyClickCellDelegate onClickDelegate;

    [SerializeField]
    private ScroViewCell cellPrefab;/* cell 模板 */

    private ScrollRect scrollRect;
    private List<ScroViewCell> cellList = new List<ScroViewCell>();

    /// <summary>
    /// Must run before UpdateShow. It fetches the ScrollRect and hides the template so only clones
    /// show.
    /// </summary>
    public void InitInfo()
    {
        scrollRect = GetComponent<ScrollRect>();
        cellPrefab.gameObject.SetActive(false);
    }

    /// <summary>
    /// Cells are reused by index and never destroyed. A clone of the hidden template starts
    /// inactive.
    /// </summary>
    private ScroViewCell GetCell(int index)
    {
        if (index < cellList.Count)
        {
            return cellList[index];
        }
        ScroViewCell cell = GameObject.Instantiate(cellPrefab);
        cell.transform.SetParent(scrollRect.content);
        cellList.Add(cell);
        return cell;
    }

    /// <summary>
    /// Cell i shows list[i], and cells past list.Count stay pooled but hidden. SetInfo runs before
    /// onUpdateDelegate, so the cell already holds its data.
    /// </summary>
    public void UpdateShow(List<CellDataInfo> list, bool reset)
    {
        for (int i = 0; i < list.Count; i++)
        {
            ScroViewCell cell = GetCell(i);
            cell.gameObject.SetActive(true);
            cell.SetInfo(this, list[i]);
            if (onUpdateDelegate != null)
            {
                onUpdateDelegate(cell, list[i]);
            }
        }
        for (int i = list.Count; i < cellList.Count; i++)
        {
            cellList[i].gameObject.SetActive(false);
        }
        if (reset)
        {
            // A vertical normalized position of 1 is the top.
            scrollRect.verticalNormalizedPosition = 1f;
        }
    }
}
