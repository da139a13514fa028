/*
 * Draws a line chart as a UI mesh. AddDatas swaps in the points and the buy and sell flag lists,
 * holding the caller's own objects rather than copies, and marks the vertices dirty so that Unity
 * rebuilds them through OnPopulateMesh. That method maps each point into the rect with GetPos and
 * emits one quad per segment. It then adds a short thick tick upward for each buy flag equal to 1
 * and downward for each sell flag equal to 1. Clear empties those same lists and redraws blank.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//折线图：横轴为年份，纵轴为涨跌幅(%)，另标出买入与卖出的年份
public class LineChat : Graphic
{
    public Vector2 axleMinValue = new Vector2(0, 0);
    public Vector2 axleMaxValue = new Vector2(100, 100);
    public float datalineWidth = 3f;
    public Color datelineColor = Color.blue;
    public Color buyColor = Color.red;
    public Color sellColor = Color.black;

    [SerializeField]
    private Text xTitleText;
    [SerializeField]
    private Text yTitleText;

    Vector2[] datas = new Vector2[0];
    List<int> buyFlags = new List<int>();
    List<int> sellFlags = new List<int>();

    public void UpdateTitle(List<string> xTitles, List<string> yTitles)
    {
        xTitleText.text = string.Join("  ", xTitles);
        yTitleText.text = string.Join("  ", yTitles);
    }

    public void Clear()
    {
        datas = new Vector2[0];
        buyFlags.Clear();
        sellFlags.Clear();
        SetVerticesDirty();
    }

    public void AddDatas(Vector2[] points, List<int> buydatas, List<int> selldatas)
    {
        datas = points;
        buyFlags = buydatas;
        sellFlags = selldatas;
        SetVerticesDirty();
    }

    //数据点在图中的位置
    Vector2 GetPos(Vector2 data)
    {
        Rect rect = rectTransform.rect;
        float xrange = axleMaxValue.x - axleMinValue.x;
        // Maps min..max onto 0..1 of the rect size; for example, an axis of 0..100 with x = 25 on
        // a rect 200 wide gives 50. A zero range puts every point at 0 instead of dividing by
        // zero. No rect.x or rect.y is added, so 0 lands at the pivot.
        float x = xrange == 0 ? 0 : (data.x - axleMinValue.x) / xrange;
        float yrange = axleMaxValue.y - axleMinValue.y;
        float y = yrange == 0 ? 0 : (data.y - axleMinValue.y) / yrange;
        return new Vector2(x * rect.width, y * rect.height);
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear();
        // The condition i + 1 < Length keeps datas[i + 1] in range, so fewer than two points draw
        // no segment.
        for (int i = 0; i + 1 < datas.Length; i++)
        {
            vh.AddUIVertexQuad(GetLine(GetPos(datas[i]), GetPos(datas[i + 1]), datalineWidth, datelineColor));
        }
        for (int i = 0; i < datas.Length; i++)
        {
            Vector2 pos = GetPos(datas[i]);
            // The Count checks let the flag lists be shorter than the points; a point without an
            // entry gets no mark.
            if (i < buyFlags.Count && buyFlags[i] == 1)
            {
                vh.AddUIVertexQuad(GetLine(pos, pos + new Vector2(0, 10), datalineWidth * 2, buyColor));
            }
            if (i < sellFlags.Count && sellFlags[i] == 1)
            {
                vh.AddUIVertexQuad(GetLine(pos, pos - new Vector2(0, 10), datalineWidth * 2, sellColor));
            }
        }
    }

    static UIVertex[] GetLine(Vector2 start, Vector2 end, float width, Color color)
    {
        Vector2 dir = end - start;
        float len = Mathf.Sqrt(dir.x * dir.x + dir.y * dir.y);
        // The perpendicular (-dy, dx) scaled to half the width gives the side offset; for example,
        // a horizontal segment 10 long with width 3 offsets by (0, 1.5). A zero-length line falls
        // back to a horizontal offset instead of dividing by zero.
        Vector2 offset = len == 0 ? new Vector2(width / 2, 0) : new Vector2(-dir.y, dir.x) * (width / 2 / len);
        UIVertex[] verts = new UIVertex[4];
        verts[0].position = start - offset;
        verts[1].position = end - offset;
        verts[2].position = end + offset;
        verts[3].position = start + offset;
        for (int i = 0; i < 4; i++)
        {
            verts[i].color = color;
        }
        return verts;
    }
}
