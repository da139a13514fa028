/*
 * Keeps a pool of Text cells under a ScrollRect's content and reacts to scrolling. Init must run
 * first: it caches the ScrollRect and the content RectTransform and registers
 * OnScrollRectValueChange, which passes the content's anchored y to UpdateScroView. UpdateReport
 * reloads through InintData, jumps to the bottom-left end and pushes one update at once. GetCell
 * reuses an inactive cell, and HideAllCell returns every cell to the pool.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ReportList : MonoBehaviour
{
    ScrollRect scroview;
    RectTransform _scroviewRect;
    RectTransform _contentRect;

    int spaceY = 25;//日志之间的高度

    float totalHeight;//可显示高度
    List<float> posyList = new List<float>();

    [SerializeField]
    Text celltextPrefab;//聊天条目文本预制
    RectTransform celltextPrefabRect;//聊天条目文本
    List<Text> cellList = new List<Text>();

    public void UpdateReport()
    {
        int nupdateSize=InintData();
        scroview.normalizedPosition = new Vector2(0, 0);
        // Calling the handler directly updates the view for the new position without waiting for a
        // scroll event.
        this.OnScrollRectValueChange(Vector2.zero);
    }

    public void Init()
    {
        scroview = transform.GetComponent<ScrollRect>();

        scroview.onValueChanged.AddListener(this.OnScrollRectValueChange);
        _scroviewRect = scroview.GetComponent<RectTransform>();
        _contentRect = scroview.content.GetComponent<RectTransform>();
        celltextPrefabRect = celltextPrefab.GetComponent<RectTransform>();
    }
    void HideAllCell()
    {
        for (int i = 0; i < cellList.Count; i++)
        {
            cellList[i].gameObject.SetActive(false);
        }
    }
    Text GetCell()
    {
        Text ret = null;
        for (int i = 0; i < cellList.Count; i++)
        {
            var cell=cellList[i];
            if(!cell.gameObject.activeSelf)
            {
                ret=cellList[i];
                return ret;
            }
        }
        // With no free cell a new one is made; SetParent keeps world placement by default, so
        // local scale is set back to one.
        ret = GameObject.Instantiate(celltextPrefab);
        ret.transform.SetParent(scroview.content.transform);
        ret.GetComponent<RectTransform>().localScale=(Vector3.one);
        
        cellList.Add(ret);
        ret.gameObject.SetActive(true);
        return ret;
    }
    int InintData()
    {
        int ret=0;

        
        return ret;
    }
 
    //显示修改回调
    void OnScrollRectValueChange(Vector2 vect)
    {
        float y = _contentRect.anchoredPosition.y;
        UpdateScroView(y);
    }

    public void UpdateScroView(float y)
    {
    }
    
    //逻辑实现
    void HandleText(Text text,int style)
    {
        if (style == 0)
        {
            // Color takes 0 to 1 components, so 0 to 255 values are divided by 255, e.g. 54
            // becomes about 0.21 with alpha 1; any style but 0 gives the darker bold look.
            text.color = new Color(54, 54, 54, 255) / 255;
            text.fontStyle = FontStyle.Normal;
        }
        else
        {
            text.color = new Color(44, 44, 44, 255) / 255;
            text.fontStyle = FontStyle.Bold;
        }
    }
}
