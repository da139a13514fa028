/*
 * Draws a radar chart as a UI Graphic: attrPoint spokes of length radius from the centre, rings at
 * a quarter, half, three quarters and full radius, and for each data set added through AddDatas a
 * filled polygon with an outline. OnPopulateMesh fills two buffers through DrawBgLine and
 * DrawDataLine and then hands them to the VertexHelper. Every line segment becomes a quad that
 * GetRect builds around it. AddDatas and Clear mark the vertices dirty so the mesh is rebuilt.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
//雷达图
public class RadarMap : Graphic
{
    [Header("坐标轴显示属性")]
    public float bglineWidth = 2f;
    public float datalineWidth = 3f;
    /// <summary>
    /// Each array is one data set; only the x of element i is read, as the value on spoke i.
    /// </summary>
    List<Vector2[]> datas = new List<Vector2[]>();
    public Color axleColor = Color.white;
    [Space]
    [Header("背景线")]
    public Color bglineColor = Color.black;
    [Header("数据线")]
    public Color datelineColor = Color.blue;

    [Header("属性点")]
    public int attrPoint = 5;//属性点数量

    [Header("半径")]
    public int radius = 100;

    List<UIVertex> tTriangleList = new List<UIVertex>();
    List<UIVertex[]> tQuadList = new List<UIVertex[]>();
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // The helper and both buffers are emptied on each rebuild, so the mesh is made anew from
        // datas every time.
        vh.Clear();
        tTriangleList.Clear();
        tQuadList.Clear();
        //绘制背景线
        DrawBgLine(vh);
        //绘制数据线
        DrawDataLine(vh);
        //绘制填充
        vh.AddUIVertexTriangleStream(tTriangleList);
        
        // Quads go in after the fill triangles, so within this mesh the lines come later and lie
        // over the fills.
        for (int i = 0; i < tQuadList.Count; i++)
        {
            vh.AddUIVertexQuad(tQuadList[i]);
        }
    }

    /// <summary>
    /// 绘制背景网格线
    /// </summary>
    /// <param name="vh"></param>
    private void DrawBgLine(VertexHelper vh)
    {
        // Spokes from the centre to each vertex, at full colour and width.
        for (int i = 0; i < attrPoint; i++)
        {
            UIVertex[] verts = new UIVertex[4];
            for (int j = 0; j < verts.Length; j++)
            {
                verts[j].color = bglineColor;
            }

            SetVerts(Vector2.zero, GetPosbyIndex(i), bglineWidth, verts);
            tQuadList.Add(verts);
        }

        // The inner rings use half width and the colour times 0.5, which halves alpha as well as
        // RGB; the last loop draws the outer ring at full colour and width.
        for (int i = 0; i < attrPoint; i++)
        {
            UIVertex[] verts = new UIVertex[4];
            for (int j = 0; j < verts.Length; j++)
            {
                verts[j].color = bglineColor * 0.5f;
            }

            SetVerts(GetPosbyIndex(i) * 0.25f, GetPosbyIndex((i + 1) % attrPoint) * 0.25f, bglineWidth * 0.5f, verts);
            tQuadList.Add(verts);
        }

        for (int i = 0; i < attrPoint; i++)
        {
            UIVertex[] verts = new UIVertex[4];
            for (int j = 0; j < verts.Length; j++)
            {
                verts[j].color = bglineColor * 0.5f;
            }

            SetVerts(GetPosbyIndex(i) * 0.5f, GetPosbyIndex((i + 1) % attrPoint) * 0.5f, bglineWidth * 0.5f, verts);
            tQuadList.Add(verts);
        }

        for (int i = 0; i < attrPoint; i++)
        {
            UIVertex[] verts = new UIVertex[4];
            for (int j = 0; j < verts.Length; j++)
            {
                verts[j].color = bglineColor * 0.5f;
            }

            SetVerts(GetPosbyIndex(i) * 0.75f, GetPosbyIndex((i + 1) % attrPoint) * 0.75f, bglineWidth * 0.5f, verts);
            tQuadList.Add(verts);
        }

        for (int i = 0; i < attrPoint; i++)
        {
            UIVertex[] verts = new UIVertex[4];
            for (int j = 0; j < verts.Length; j++)
            {
                verts[j].color = bglineColor;
            }

            SetVerts(GetPosbyIndex(i), GetPosbyIndex((i + 1) % attrPoint), bglineWidth, verts);
            tQuadList.Add(verts);
        }
    }

    /// <summary>
    /// 绘制数据折线
    /// </summary>
    /// <param name="vh"></param>
    private void DrawDataLine(VertexHelper vh)
    {
        int total = GlobaleData.PeoAttrMax();

        foreach (var data in datas)
        {
            Vector2[] datavectors = new Vector2[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                float num = data[i].x;
                // Values are clamped to 0..total and scaled: with total 100, x 40 sits at 0.4 of
                // the radius and x 150 at the full radius.
                num = Mathf.Max(0, num);
                num = Mathf.Min(total, num);
                float t = (float)num / total;
                datavectors[i] = GetPosbyIndex(i) * t;
            }


            int count = datavectors.Length;
            //绘制填充三角形
            UIVertex[] triangle = new UIVertex[3];
            for (int i = 0; i < count; i++)
            {
                Color color = new Color(datelineColor.r, datelineColor.g, datelineColor.b, datelineColor.a * 0.95f);
                triangle[0].color = color;
                triangle[1].color = color;
                triangle[2].color = color;

                // A fan of centre, next point and current point, one triangle per data point,
                // fills the polygon; the modulo closes it back to the first point.
                triangle[0].position = Vector2.zero;
                triangle[1].position = datavectors[(i + 1) % count];
                triangle[2].position = datavectors[i];

                tTriangleList.Add(triangle[0]);
                tTriangleList.Add(triangle[1]);
                tTriangleList.Add(triangle[2]);
            }

            //绘制数据线
            for (int i = 0; i < count; i++)
            {
                UIVertex[] verts = new UIVertex[4];
                for (int j = 0; j < verts.Length; j++)
                {
                    Color color = new Color(datelineColor.r, datelineColor.g, datelineColor.b, datelineColor.a * 0.99f);
                    verts[j].color = color;
                }

                SetVerts(datavectors[i], datavectors[(i + 1) % count], datalineWidth, verts);
                tQuadList.Add(verts);
            }
        }
    }

    //通过属性点索引返回定点坐标
    private Vector2 GetPosbyIndex(int index)
    {
        // With 5 points the step is 72 degrees and the negative z rotation turns clockwise from
        // up, so index 0 sits 72 degrees clockwise and index 4 at 360, straight up.
        float angel = 360f / attrPoint;
        return Quaternion.Euler(0, 0, -angel * (index + 1)) * Vector3.up * radius;
    }

    //设置顶点
    static void SetVerts(Vector2 _start, Vector2 _end, float _width, UIVertex[] _verts)
    {
        // GetRect gives start plus, start minus, end plus, end minus; the 0, 1, 3, 2 order walks
        // around the quad's edge, which AddUIVertexQuad needs.
        Vector2[] pos = GetRect(_start, _end, _width);
        _verts[0].position = pos[0];
        _verts[1].position = pos[1];
        _verts[2].position = pos[3];
        _verts[3].position = pos[2];
    }

    public void AddDatas(Vector2[] datas)
    {
        this.datas.Add(datas);
        SetVerticesDirty();
    }

    public void Clear()
    {
        datas.Clear();
        SetVerticesDirty();
    }

    public void Refresh()
    {
        // Unlike AddDatas and Clear, this also marks layout and material dirty.
        this.SetAllDirty();
    }


    //获取一个矩形的四个顶点坐标,参数为矩形中垂线的两点和中垂线的宽度
    public static Vector2[] GetRect(Vector2 _start, Vector2 _end, float _width)
    {
        Vector2[] pos = new Vector2[4];
        //横向向量
        Vector2 dir;

        dir = GetHorizontalDir(_end - _start);

        pos[0] = _start + dir * _width;
        pos[1] = _start - dir * _width;

        pos[2] = _end + dir * _width;
        pos[3] = _end - dir * _width;

        return pos;
    }
    static Vector2 GetHorizontalDir(Vector2 _dir)
    {
        // Turns the direction by 90 degrees and normalizes it: a segment along (0,100) gives
        // (1,0). A zero-length segment gives a zero vector, so its quad collapses to a point.
        return new Vector2(_dir.y, -_dir.x).normalized;
    }
}
