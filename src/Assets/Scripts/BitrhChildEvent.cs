/*
 * Turns a pending pregnancy of the person targetId into born children and announces them. Update
 * checks that the target exists and still carries pregnancy data, then lets PeopleInfo.BirthChild
 * fill childlist. It composes the birth, parent and tips texts into fields so that UpdateDes can
 * rebuild the description later. The box's second button opens a list of the children, and
 * clicking a cell with type -1 opens InputUI for that child. The InputUI confirm callback rebuilds
 * the description and refreshes both the box and the list, so edits show up in place. A failed
 * check sets IsDone and returns false without showing a box.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BitrhChildEvent : GameEvent
{
    public int targetId;

    string birthStr;
    string tipsStr;
    string parentStr;
    /// <summary>
    /// Filled by BirthChild in Update and read by UpdateDes and by the children list built in
    /// BoxClick.
    /// </summary>
    List<PeopleInfo> childlist = new List<PeopleInfo>();

    #region construct
    public BitrhChildEvent(int beginTime)
        : base(beginTime)
    {
        EndYear = -1;
        EventType = GameEventType.event_bitrhChild;
    }

    public BitrhChildEvent()
    {
        EndYear = -1;
        EventType = GameEventType.event_bitrhChild;
    }
    #endregion

    public override bool Update(int year)
    {
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        FamilyManager famm = Game.GameDataManager.FamilyM;
        PeoPleManager peom = Game.GameDataManager.PeopleM;
        base.Update(year);
        PeopleInfo info =Game.GameDataManager.PeopleM.GetPeopleInfo(targetId);
        //天数相同验证
        if (info != null)
        {
            Debug.Log(info.GetName()+"  BitrhChildEvent: endtime " + info.HuaiYunEndTime
             + "; id=" + info.HuaiYunId);
        }
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_10);
        boxinfo.btnTitle[1] = LgManager.GetLgById(StringData.g_string_id_235);
        boxinfo.title = LgManager.GetLgById(StringData.g_string_id_236);
        if (info == null)
        {
            Debug.LogError("why 生了一个寂寞？？");
            IsDone = true;
            return false;
        }

        // A zero HuaiYunId or HuaiYunTime means there is no pregnancy to resolve, so the event
        // ends without a birth.
        if (info.HuaiYunId==0||info.HuaiYunTime==0)
        {
            Debug.LogError("提前出世了？？");
            IsDone = true;
            return false;
        }

        //生小孙子需要拿到自己父亲结束怀孕的天数
        PeopleInfo fainfo = peom.GetPeopleInfo(info.HuaiYunId);
        info.BirthChild(childlist,info.HuaiYunEndTime);
        if (childlist.Count == 0)
        {
            IsDone = true;
            Debug.LogError("why 生了一个寂寞？？222222");
            return false;
        }
        // The clock time only decorates the text and is drawn from UnityEngine.Random, which
        // Game.ReadyToNextYear seeds from the game seed plus the day. hour ranges 00 to 23, while
        // min and sen start at 1 and so range 01 to 59.
        int hour = UnityEngine.Random.Range(0, 24);
        int min = UnityEngine.Random.Range(1, 60);
        int sen = UnityEngine.Random.Range(1, 60);
        string timestr = LgManager.GetTimeInfo(childlist[0].DateOfBirth);
        string backstr = string.Format("{0} {1:D2}:{2:D2}:{3:D2}\n", timestr, hour, min, sen);
        // When the player is the target, the relation is taken between the player and the
        // HuaiYunId person. If no special relation applies, the parent line uses the target's own
        // name.
        if (targetId == selfinfo.PeoPleID)
        {
            birthStr= string.Format(LgManager.GetLgById(StringData.g_string_id_231), 
                backstr ,childlist.Count);
            ChengHuType gxtype = PeopleInfoEnum.GetTeSuGuanXi(selfinfo, fainfo);
            if (gxtype == ChengHuType.ChengHuType_null)
            {
                parentStr = string.Format(LgManager.GetLgById(StringData.g_string_id_289), info.GetName());
            }
            else
            {
                parentStr = string.Format(LgManager.GetLgById(StringData.g_string_id_289), PeopleInfoEnum.GetChengHu(gxtype));
            }
        }
        else
        {
            // For anyone else, the relation is taken between the player and the target.
            birthStr= string.Format(LgManager.GetLgById(StringData.g_string_id_232),
                 backstr ,
                info.GetName(),
                childlist.Count);
            ChengHuType gxtype = PeopleInfoEnum.GetTeSuGuanXi(selfinfo, info);
            parentStr = string.Format(LgManager.GetLgById(StringData.g_string_id_289), PeopleInfoEnum.GetChengHu(gxtype));
        }

        tipsStr = LgManager.GetLgById(StringData.g_string_id_234);
     
        boxinfo.des = UpdateDes();
        boxinfo.onClickEvent = this.BoxClick;
        boxinfo.isReport = false;
        Game.Instance.PopBox.Show(boxinfo, 0);
        return true;
    }

    /// <summary>
    /// Recounts living and dead children on every call. For example, three children with one dead
    /// gives 2 and 1 in the id_285 text. The five parts go on separate lines, with the counts and
    /// parent text in parentheses.
    /// </summary>
    string UpdateDes()
    {
        string childManStr = string.Empty;
        int childlivenum = 0;
        int childdeadnum = 0;
        for (int i = 0; i < childlist.Count; i++)
        {
            PeopleInfo childinfo = childlist[i];
            childManStr = string.Format("{0}<{1}:{2}>   ", childManStr, childinfo.GetName(), LgManager.GetSex(childinfo.Sex));
            if (childinfo.IsDead())
            {
                childdeadnum++;
            }
            else
            {
                childlivenum++;
            }
        }

        string liveDeadStr = string.Format(LgManager.GetLgById(StringData.g_string_id_285), childlivenum, childdeadnum);

        return string.Format("{0}\n{1}\n({2})\n({3})\n{4}",birthStr, childManStr ,liveDeadStr, parentStr , tipsStr );
    }


    /// <summary>
    /// Button 0 finishes the event. Any other button opens the child list and returns g_int_one
    /// while IsDone stays false.
    /// </summary>
    protected int BoxClick(int type)
    {
        if (type == 0)
        {
            IsDone = true;
            Game.Instance.UpdateInfo();
            return StringData.g_int_zero;
        }
        //展示孩子
        CommonListInfo listinfo;
        listinfo = new CommonListInfo();
        listinfo.onCellUpdate = OnUpdateCellInfo;
        listinfo.oncellClick = DateCellClick;
        listinfo.onCloseEvent = null;
        listinfo.newcell = null;
        listinfo.dateInfoList = new List<CellDataInfo>();
        for (int i = 0; i < childlist.Count; i++)
        {
            listinfo.dateInfoList.Add(childlist[i]);
        }

        listinfo.titleStr = LgManager.GetLgById(StringData.g_string_id_235);
        Game.Instance.CommonListUI001.Show(listinfo);
        return StringData.g_int_one;
    }

    // 列表名字更新
    void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo info = (PeopleInfo)dataInfo;
        XiangQinUI.OnPeopleUpdateCell(cell, dataInfo, 1, StringData.g_int_twelve);
    }

    /// <summary>
    /// Only a type -1 click opens the editor, passing the child's father and mother; other click
    /// types are ignored.
    /// </summary>
    void DateCellClick(CellDataInfo dateInfo, int type)
    {
        PeopleInfo info = (PeopleInfo)dateInfo;
        if (info == null)
        {
            return;
        }
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        if (type == StringData.g_int_minus_one)
        {
            Game.Instance.InputUI.Show(info, info.Father(), info.Mother());
            Game.Instance.InputUI.clickEvent = this.EidtCallBack;
        }
    }

    /// <summary>
    /// Type 0 from InputUI rebuilds the description and refreshes the open list; the return value
    /// is always 0.
    /// </summary>
    int EidtCallBack(int type, string inpoutStr)
    {
        if (type == 0)
        {
            string str = UpdateDes();
            Game.Instance.PopBox.UpdateDes(str);
            Game.Instance.CommonListUI001.DireUpdate();
        }
        return 0;
    }
}
