/*
 * Shows a person's attributes as labelled values plus a radar chart. Init must run first to bind
 * the seven labels; each update then clears the chart, relabels the texts and feeds in (value,
 * maximum) pairs.
 */
using UnityEngine;
using UnityEngine.UI;


/* 显示属性的 脚本 */
public class PeoAttrNode : MonoBehaviour {

    [SerializeField]
    private Transform attrNodeText = null;/* 文字属性 */
    [SerializeField]
    private RadarMap radarmap = null;

    private Text[] peoAttrTextarr = new Text[7];



    public void Init() {

        // Looks up children attrtext_0 to attrtext_6 under attrNodeText.
        for(int i = 0;i < peoAttrTextarr.Length; ++i) {
            Text text = attrNodeText.Find("attrtext_" + i).GetComponent<Text>();
            peoAttrTextarr[i] = text;
        }
    }

    /* 更新属性 传进来 
     * x 数值
     * y 最大值
     */
    public void UpdateInfo(Vector2[] vArr) {
        radarmap.Clear();
        // vArr needs at least seven entries; labels show the value truncated to an int.
        for(int i = 0; i < peoAttrTextarr.Length; i++) {
            PeoAttr type = (PeoAttr)i;
            string peoattrname = PeopleInfoEnum.PeoAttrName(type);
            peoAttrTextarr[i].text = string.Format("{0}({1})", peoattrname, (int)vArr[i].x);
        }
        radarmap.AddDatas(vArr);
    }

    /* 更新属性 传进来整个人 */
    public void UpdatePeoAttr(PeopleInfo peo) {

        int allnum = (int)PeoAttr.PeoAttr_max;
        Vector2[] arr = new Vector2[allnum];/* x 数值 y 最大值 */

        for(int i = 0; i < arr.Length; ++i) {
            PeoAttr type = (PeoAttr)i;
            float realnum = peo.GetPeoAttr(type);
            arr[i].x = realnum;

            // Every attribute is charted against a fixed maximum of 100.
            arr[i].y = 100.0f;

        }
        UpdateInfo(arr);

    }

}
