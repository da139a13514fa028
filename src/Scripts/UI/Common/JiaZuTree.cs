/*
 * Builds the scrollable family tree view. UpdateInfo destroys the previous nodes and reads the
 * generations from GetJiaZuList. It places each generation as a column with its player-family
 * members spread vertically around row 0, then draws lines from each drawn parent to each drawn
 * child. It also records the family age, generation count and head count in public fields. Finally
 * it sizes the scroll content from the extreme positions, resets the zoom to 1 and positions the
 * tree root through UIScrollViewNode.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/* 对应家族树的构建脚本 */

public class JiaZuTree : MonoBehaviour
{

    [SerializeField]
    private Transform linerootNode = null;/* 连线根节点 */
    [SerializeField]
    private Transform headrootNode = null;/*  头像根节点 */

    [SerializeField]
    private HeadNode headNodePrefab = null;/*  头像预制件 */
    [SerializeField]
    private RectTransform linePrefab = null;/*  连线预制件 */

    [SerializeField]
    private UIScrollViewNode scroviewnode = null;/* 滑动视图的节点 */
    [SerializeField]
    private Slider scaleSlider = null;/* 缩放的UI */
    [SerializeField]
    private Text sliderValue = null;/* 缩放的数值 */

    /* 上下左右间隔 */
    private int headw = 130;
    private int headh = 170;
    private int rowSpace = 40;/* 行 */
    private int colSpace = 100; /* 列 */

    /// <summary>
    /// Both lists track every instantiated node; HideAllData destroys them all and empties the
    /// lists.
    /// </summary>
    private List<HeadNode> headnodelist = new List<HeadNode>();
    private List<RectTransform> linelist = new List<RectTransform>();

    /// <summary>
    /// Whole years between the first generation's first person's birth and the current day.
    /// </summary>
    public int jiazuage; /* 家族岁数 */

    public int totallayernum; /* 家族树的 总层数 */
    public int totalpeonum; /* 家族树的 总人数 */

    public void Init() {

    }

    /* ========== 寻找节点 开始 ========== */

    /* 获取可用的 头像节点 */
    private HeadNode GetHeadNode() {
        HeadNode res = null;
        for(int i = 0; i < headnodelist.Count; ++i) {
            if(headnodelist[i].gameObject.activeSelf == false) {/* 隐藏的 */
                res = headnodelist[i];
                return res;
            }
        }
        res = GameObject.Instantiate(headNodePrefab);
        res.transform.SetParent(headrootNode);
        res.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        headnodelist.Add(res);
        return res;
    }

    /* 获取可用的 连线节点 */
    private RectTransform GetLine() {
        RectTransform res = null;
        for (int i = 0; i < linelist.Count; ++i) {
            if (linelist[i].gameObject.activeSelf == false) {/* 隐藏的 */
                res = linelist[i];
                return res;
            }
        }
        res = GameObject.Instantiate(linePrefab);
        res.SetParent(linerootNode);
        res.localScale = new Vector3(1, 1, 1);
        res.gameObject.SetActive(false);
        linelist.Add(res);
        return res;
    }

    /* 获取 指定行列的位置 */
    private Vector2 GetPos(float row,float col) {
        // Columns run right and rows run downward; for example row 1.5, column 2 gives (460,
        // -315).
        return new Vector2(col * (headw + colSpace),-row*(headh + rowSpace));
    }
    /* ========== 寻找节点 结束 ========== */

    public void OnSliderValueChange(float value) {
        // Reads the slider directly, not the value argument.
        scroviewnode.ScaleView(scaleSlider.value);
    }

    /* 绘制 两个点的连线 */
    private RectTransform DrawLine(Vector2 pos0,Vector2 pos1) {
        Vector2 centerpos = (pos0 + pos1) / 2.0f;
        float deltax = Mathf.Abs(pos1.x - pos0.x);
        float deltay = Mathf.Abs(pos1.y - pos0.y);
        float sqdis = Mathf.Sqrt(deltax * deltax + deltay * deltay);

        RectTransform res = GetLine();
        res.gameObject.SetActive(true);

        Vector3 rota = res.localEulerAngles;

        // A horizontal pair needs the bar turned 90 degrees, which also avoids dividing by a zero
        // deltay.
        if((int)deltay == 0) { /* 水平 */
            rota.z = 90;
        }
        else {
            // For example (65, 0) to (165, -100) gives atan(1), so 45 degrees, a centre of (115,
            // -50) and a length of about 141.4.
            float rad = Mathf.Atan(deltax / deltay);/* 弧度 */
            int flag = 1;
            // The angle's sign flips when the first point is lower than the second.
            if(pos0.y < pos1.y) {
                flag = -1;
            }
            rota.z = flag * rad * Mathf.Rad2Deg;
        }

        res.localEulerAngles = rota;
        res.anchoredPosition = centerpos;
        res.sizeDelta = new Vector2(3, sqdis);

        return res;
    }

    /* 绘制 头像节点 */
    private HeadNode DrawHeadNode(PeopleInfo info,Vector2 pos) {
        HeadNode res = GetHeadNode();
        res.transform.gameObject.SetActive(true);
        RectTransform rect = res.GetComponent<RectTransform>();
        rect.anchoredPosition = pos;
        res.UpdateInfo(info,true);
        return res;
    }

    /* 更新滑动页面的 尺寸 */
    public void UpdateInfo() {
        // Earlier nodes are destroyed, not hidden, so every node drawn below is newly
        // instantiated.
        HideAllData();

        // Pool sizes before and after the rebuild are logged together at the end.
        string oldstr = string.Format("old:headsize & linesize = <{0},{1}>", headnodelist.Count, linelist.Count);

        Vector2 startPos = new Vector2(0, 0);

        List<CellDataInfo> listdata = new List<CellDataInfo>();
        Game.GameDataManager.GetJiaZuList(ref listdata);

        float minrol = 0;
        float maxcol = 0;
        float maxrow = 0;
        float minrow = 0;
        totalpeonum = 0;

        jiazuage = 0;

        List<DrawNode> drawlist = new List<DrawNode>();

        /* 先展示各个节点 和 头像 */
        for (int i = 0; i < listdata.Count; ++i) {

            /* 每个格子 和 每世的人数有关 ，应该 自适应分布 ，以这行中的中心为0行开始*/
            JiaZuCellInfo cellinfo = (JiaZuCellInfo)listdata[i];
            List<PeopleInfo> plist = new List<PeopleInfo>();
            cellinfo.GetPeopleList(ref plist);

            /* 获取家族岁数 */
            if(jiazuage == 0 && 0 < plist.Count) {
                int birthday = plist[0].DateOfBirth;
                int deltaday = Game.GameDataManager.Day - birthday;
                jiazuage = GlobaleData.GetTimeInfo(deltaday).year;
            }

            // The first pass counts only player-family members, so outsiders neither take a row
            // nor shift the centring.
            int drawnum = 0;
            for (int j = 0; j < plist.Count; ++j) {

                PeopleInfo info = plist[j];
                if (info.IsPlayerFamily == false) {/* 不是玩家的家族的 调过去 */
                    continue;
                }
                else {
                    drawnum++;
                }
            }

            // Centres the column on row 0: three people get rows -1, 0, 1; four get -1.5, -0.5,
            // 0.5, 1.5.
            int startrow = -(drawnum / 2);
            float heargrow = startrow;
            if (drawnum % 2 == 0) {
                heargrow += 0.5f;
            }
            Debug.Log(string.Format("drawnum={0} ; startrow={1}", drawnum, heargrow));

            float cuttentrow = heargrow;
            for (int j = 0; j < plist.Count; ++j) {
                PeopleInfo info = plist[j];
                if (info.IsPlayerFamily == false) {/* 不是玩家的家族的 调过去 */
                    continue;
                }

                // Generation index i is the column.
                Vector2 pos = GetPos(cuttentrow, i);
                HeadNode headnode = DrawHeadNode(info, pos);
                cuttentrow++;
                totalpeonum++;

                DrawNode node = new DrawNode {
                    headnode = headnode,
                    pos = pos
                };
                drawlist.Add(node);

                // Extremes start at 0, so the origin always lies within the measured span.
                if (maxcol < pos.x) {
                    maxcol = pos.x;
                }
                if (maxrow < pos.y) {
                    maxrow = pos.y;
                }
                if (pos.y < minrow) {
                    minrow = pos.y;
                }
            }
        }
        // Counts every generation returned, even one with no drawn members.
        totallayernum = listdata.Count;
        


        PeoPleManager pm = Game.GameDataManager.PeopleM;
        /* 开始连线 直接拿 children 去 包含的 连线 ，坐标用pos核对 */
        for(int i = 0; i < drawlist.Count; ++i) {
            DrawNode dn = drawlist[i];
            PeopleInfo info = dn.headnode.Peopleinfo;
            List<CellDataInfo> children =  new List<CellDataInfo>();
            // Lines are drawn only to children that also have a node in this tree; the first
            // matching node ends the search.
            info.GetChildrenList(ref children,false);

            for(int j = 0; j < children.Count; ++j) {
                PeopleInfo pinfo = (PeopleInfo)children[j];
                int peopleid = pinfo.PeoPleID;
                for (int n = 0; n < drawlist.Count; ++n) {
                    DrawNode dn2 = drawlist[n];
                    if(dn2.headnode.Peopleinfo.PeoPleID == peopleid){

                        // The line leaves half a head width right of the parent and ends half a
                        // head width left of the child.
                        Vector2 linepos0 = dn.pos + new Vector2(headw * 0.5f, 0);
                        Vector2 linepos1 = dn2.pos - new Vector2(headw * 0.5f, 0);
                        DrawLine(linepos0, linepos1);
                        break;
                    }
                }
            }
        }

        /* 计算整体的宽和高 */
        float showwidth = headw;
        float showheight = headh;

        // Adds one head size on each side; for example three generations give 460 + 260 = 720 wide
        // before comparison with the view.
        float totalwidth = Mathf.Abs(maxcol - minrol) + 2 * showwidth;
        float totalheight = Mathf.Abs(minrow - maxrow) + 2 * showheight;

        Vector2 scrovsize = scroviewnode.GetViewSize();
        totalwidth = Mathf.Max(totalwidth, scrovsize.x);/* 要和scrollview的大小比较 */
        totalheight = Mathf.Max(totalheight, scrovsize.y);

        // Puts the tree root one head width in from the left and halfway down the content height,
        // so row 0 sits in the vertical middle.
        Vector2 stpos = new Vector2(showwidth, -totalheight * 0.5f);

        /* 自动调整 缩放比例 */
        float factor = 1.0f;
        // Every rebuild resets the zoom to 1, both on the slider and on the view.
        scaleSlider.value = factor;
        scroviewnode.ScaleView(factor);// 缩放比例 是会 影响 自身大小的

        scroviewnode.UpdateShow(stpos, totalwidth, totalheight);

        string newstr = string.Format("new:headsize & linesize = <{0},{1}>", headnodelist.Count, linelist.Count);
        Debug.Log(oldstr + " ------- " + newstr);
    }

    private void HideAllData() {
        for (int i = 0; i < headnodelist.Count; ++i) {
            headnodelist[i].gameObject.SetActive(false);
            // Destroys both the GameObject and the component.
            GameObject.Destroy(headnodelist[i].gameObject);
            GameObject.Destroy(headnodelist[i]);
        }
        headnodelist.Clear();
        for (int i = 0; i < linelist.Count; ++i) {
            linelist[i].gameObject.SetActive(false);
            GameObject.Destroy(linelist[i].gameObject);
            GameObject.Destroy(linelist[i]);
        }
        linelist.Clear();
    }

    /* 切换家族地区的时候 清空数据 */
    public void ClearData() {
        HideAllData();
    }
}
