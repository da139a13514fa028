/*
 * Unity component for one portrait in the family tree. UpdateInfo fills the name, age, status
 * icon, portrait and an optional spouse count from a PeopleInfo, or hides the node for null.
 * HeadClickEvent opens a shared list window with the person and their parents, or their spouse. It
 * records the parents' IDs so that OnUpdateCellInfo can append a kinship label to each row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/* 家族树中 头像的挂载脚本 */
public class HeadNode : MonoBehaviour {

    /// <summary>
    /// Set by UpdateInfo, including to null; HeadClickEvent does nothing while it is null.
    /// </summary>
    public PeopleInfo Peopleinfo {
        get;
        set;
    }

    /* 更新 */
    public void UpdateInfo(PeopleInfo info, bool isShowFuqi = false) {
        
        this.Peopleinfo = info;
        // A null person hides the whole node and skips all child lookups.
        if (info == null) {
            this.transform.gameObject.SetActive(false);
            return;
        }
        this.transform.gameObject.SetActive(true);

        // Relies on the prefab having children named name, age, state, headicon and fuqi, the last
        // with a num child.
        Text nametext = this.transform.Find("name").GetComponent<Text>();/* 名字 */
        Text agetext = this.transform.Find("age").GetComponent<Text>();/* 年龄 */
        Image stateimg = this.transform.Find("state").GetComponent<Image>();/* 存活状态 */
        Image headimg = this.transform.Find("headicon").GetComponent<Image>();/* 头像 */

        Transform fuqiTrans = this.transform.Find("fuqi");
        Text fuqi_num_txt = fuqiTrans.Find("num").GetComponent<Text>();
        fuqiTrans.gameObject.SetActive(isShowFuqi);
        // The spouse badge shows only when requested and the count is positive; for example three
        // spouses show "x3".
        if (isShowFuqi) { 
            int num = info.GetSpouseNum();
            if (num <= 0) {
                fuqiTrans.gameObject.SetActive(false);
            }
            else {
                fuqiTrans.gameObject.SetActive(true);
                fuqi_num_txt.text = string.Format("x{0}",num);
            }
        }

        nametext.text = info.GetName();
        agetext.text = info.Age().ToString();

        int age = info.Age();
        // An age of 200 or more takes precedence over the dead check, so such a person gets the
        // shen_en icon whether alive or not.
        if(200 <= age) {
            string iconfile0 = "newui/shen_en";
            Sprite sp0 = Resources.Load(iconfile0, typeof(Sprite)) as Sprite;
            stateimg.sprite = sp0;
            stateimg.gameObject.SetActive(true);
        }
        else if (info.IsDead()) {
            string iconfile = "newui/headnode-2";
            Sprite sp = Resources.Load(iconfile, typeof(Sprite)) as Sprite;
            stateimg.sprite = sp;
            stateimg.gameObject.SetActive(true);

        }
        else {
            stateimg.gameObject.SetActive(false);

        }
        
        string icon_file = GetIconFile(info);
        Sprite icon_sp = Resources.Load(icon_file, typeof(Sprite)) as Sprite;
        headimg.sprite = icon_sp;

    }

    /// <summary>
    /// Chooses a portrait path by sex and age band; Sex true selects the _girl set.
    /// </summary>
    public string GetIconFile(PeopleInfo info) {
        int age = info.Age();
        if (info.Sex) {

            // Bands are 0–2, 3–18, 19–29, 30–59 and 60 or over; for example age 18 gives ertong
            // and age 19 gives shaonian.
            if(age <= 2) {
                return "headicon/yinger_girl";
            }
            else if (age <= 18) {
                return "headicon/ertong_girl";
            }
            else if (age <= 29) {
                return "headicon/shaonian_girl";
            }
            else if (age <= 59) {
                return "headicon/zhongnian_girl";
            }
            else {
                return "headicon/laoren_girl";
            }
        }
        if (age <= 2) {
            return "headicon/yinger_boy";
        }
        else if (age <= 18) {
            return "headicon/ertong_boy";
        }
        else if (age <= 29) {
            return "headicon/shaonian_boy";
        }
        else if (age <= 59) {
            return "headicon/zhongnian_boy";
        }
        else {
            return "headicon/laoren_boy";
        }

    }

    /* 头像的点击事件 */
    public void HeadClickEvent(int type) {
        // type 0 lists the person with their parents; any other value lists the spouse.
        if(Peopleinfo == null) {
            return;
        }
        CommonListInfo cl_info = new CommonListInfo();
        // Only the per-row update callback is set; click, close and cell creation are left null.
        cl_info.onCellUpdate = this.OnUpdateCellInfo;
        cl_info.oncellClick = null;
        cl_info.onCloseEvent = null;
        cl_info.newcell = null;
        cl_info.dateInfoList = new List<CellDataInfo>();

        if (type == 0) {

            // The clicked person is listed first, followed by father and mother when they exist.
            cl_info.dateInfoList.Add(Peopleinfo);
            PeopleInfo father = Peopleinfo.Father();
            if(father != null) {
                // Saved so OnUpdateCellInfo can tell which row is the father.
                fatherid = father.PeoPleID;
                cl_info.dateInfoList.Add(father);
            }
            PeopleInfo mother = Peopleinfo.Mother();
            if(mother != null) {
                motherid = mother.PeoPleID;
                cl_info.dateInfoList.Add(mother);
            }


            cl_info.titleStr = LgManager.GetLgById(434);
            Game.Instance.CommonListUI001.Show(cl_info);
        }
        else { /* 配偶 */

            PeopleInfo sp = Peopleinfo.Spouse();
            // With no spouse, no window opens.
            if(sp != null) {
                cl_info.dateInfoList.Add(sp);
                cl_info.titleStr = LgManager.GetLgById(435);
                Game.Instance.CommonListUI001.Show(cl_info);
            }
        }
    }

    private int fatherid = 0;
    private int motherid = 0;
    /* list 里的数据更新 */
    private void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo) {
        
        PeopleInfo info = (PeopleInfo)dataInfo;
        // The shared people-cell renderer fills the row first; the lines below then overwrite
        // text1 for the player, father or mother.
        XiangQinUI.OnPeopleUpdateCell(cell, dataInfo, 1, 0);

        Text nametext = cell.transform.Find("text1").GetComponent<Text>();

        // The player is matched by ID against GetSelfInfo, so this label does not depend on which
        // node was clicked.
        if(info.PeoPleID == Game.GameDataManager.GetSelfInfo().PeoPleID) {
            nametext.text = string.Format("{0}({1})", info.GetName(), PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_self));
        } else
        if (info.PeoPleID == fatherid) {
            nametext.text = string.Format("{0}({1})", info.GetName(), PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_father));
        }
        else
        if(info.PeoPleID == motherid) {
            nametext.text = string.Format("{0}({1})", info.GetName(), PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_mother));
        }
    }
}
