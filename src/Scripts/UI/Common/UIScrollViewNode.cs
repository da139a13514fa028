/*
 * Wraps a ScrollRect whose content holds the family tree. A lazy lookup caches the ScrollRect, its
 * RectTransform and the content's RectTransform, and it registers the scroll listener. Every
 * public method runs that lookup first, so any of them can be called first. UpdateShow sizes the
 * content, moves the tree root and scrolls to the left edge at mid-height.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


/* 横向滑动的 ScroView 脚本 */
public class UIScrollViewNode : MonoBehaviour {

    private RectTransform _scroviewRect;/* scroview 的 大小 */
    private RectTransform _contentRect;/* conten 的 大小 */
    private ScrollRect scrollRect;

    [SerializeField]
    private RectTransform treeRootNode = null;/* 树，通过pos的变化自动滑动 */

    private ScrollRect GetScrollRect() {
        // The listener is added only once, because scrollRect is non-null on later calls.
        if (!scrollRect) {
            scrollRect = this.GetComponent<ScrollRect>();
            _scroviewRect = scrollRect.GetComponent<RectTransform>();
            _contentRect = scrollRect.content.GetComponent<RectTransform>();

            scrollRect.onValueChanged.AddListener(this.OnScrollRectValueChange);

        }
        return scrollRect;
    }

    /* 滑动之后的变化 */
    private void OnScrollRectValueChange(Vector2 vect) {
        float y = _contentRect.anchoredPosition.y;
        UpdateScroView(y);
    }

    public void UpdateScroView(float y) {
    }

    /* 缩放并实时更新 */
    public void ScaleView(float factor) {
        GetScrollRect();
        // Scales x and y only, keeping z at 1.
        _contentRect.transform.localScale = new Vector3(factor,factor,1.0f);
        LayoutRebuilder.ForceRebuildLayoutImmediate(_contentRect);
    }

    /* 获取 ScrollView 的大小 */
    public Vector2 GetViewSize() {
        GetScrollRect();
        return new Vector2(this._scroviewRect.rect.width, this._scroviewRect.rect.height);
    }

    /* 更新展示节点 */
    public void UpdateShow(Vector2 startPos, float w, float h) {
        GetScrollRect();
        Vector2 showsize = GetViewSize();
        float showwidth = showsize.x;
        float showheight = showsize.y;

        // Content is never smaller than the viewport in either direction.
        w = Mathf.Max(showwidth, w);
        h = Mathf.Max(showheight, h);
        _contentRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, w);
        _contentRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, h);
        /* 重建插件 */
        LayoutRebuilder.ForceRebuildLayoutImmediate(_contentRect);

        treeRootNode.anchoredPosition = startPos;

        // (0, 0.5) means left edge, vertically centred; the handler is then called directly with
        // the new content position.
        GetScrollRect().normalizedPosition = new Vector2(0, 0.5f);
        OnScrollRectValueChange(Vector2.zero);
    }
}
