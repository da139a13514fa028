/*
 * Tracks which achievement targets are finished and whether their reward has been claimed, keeping
 * only finished entries in a private list. FinishTargetEvent adds an entry the first time a type
 * completes, and GetTargetRewardEvent forwards a claim to that stored entry. GetTargetCellInfoList
 * builds a fresh cell for every target type in range and copies the finished and claimed flags
 * from any matching stored entry. GetTargetProcess counts finished cells over that same list.
 */
using System.Collections.Generic;
using UnityEngine;

/*
 * 目标成就管理器
 */
public class TargetInfoManager :IGameManager {

    /// <summary>
    /// Holds at most one entry per TargetType, because FinishTargetEvent skips types already
    /// present; every entry here is finished.
    /// </summary>
    private List<TargetCellInfo> finishedtargetlist = new List<TargetCellInfo>();

    public void InitInfo() {

    }

    /* 获取 目标成就的进度 
     * 已完成 / 总共的
     */
    public void GetTargetProcess(ref int havenum,ref int totalnum) {
        // A fresh list is used so the total is exactly the number of target types, since
        // GetTargetCellInfoList appends without clearing.
        List<CellDataInfo> targetlist = new List<CellDataInfo>();
        GetTargetCellInfoList(ref targetlist);
        havenum = 0;
        totalnum = targetlist.Count;
        int num = targetlist.Count;
        for(int i = 0; i < num; ++i) {
            // The cast holds because GetTargetCellInfoList only adds TargetCellInfo objects.
            TargetCellInfo cellInfo = (TargetCellInfo)targetlist[i];
            if (cellInfo.IsFinish){
                havenum++;
            }
        }
    }

    public void GetTargetCellInfoList(ref List<CellDataInfo> datalist) {

        // Covers each TargetType value from TargetType_yuehui up to 9, producing one cell per
        // value.
        for(TargetType type = TargetType.TargetType_yuehui; (int)type < 10; type++) {

            TargetCellInfo data = NewTargetCellInfo(type);
            data.IsFinish = false;
            data.IsGet = false;

            // A linear search of the finished list; if no entry matches, the cell stays unfinished
            // and unclaimed.
            for(int i = 0; i < finishedtargetlist.Count; ++i) {

                TargetCellInfo  finishcell = finishedtargetlist[i];
                if (finishcell.TargetType == type) {
                    data.IsFinish = true;
                    data.IsGet = finishcell.IsGet;
                    break;
                }

            }
            // Appends to the caller's list rather than replacing it, so anything the caller
            // already put in stays.
            datalist.Add(data);
        }
    }

    public TargetCellInfo NewTargetCellInfo(TargetType type) {
        TargetCellInfo cellInfo = new TargetCellInfo();
        cellInfo.TargetType = type;
        // TargetType is assigned before InitData, so InitData can read the type.
        cellInfo.InitData();
        return cellInfo;
    }

    public void GetTargetRewardEvent(TargetType type) {
        // Only finished targets can be claimed: a type missing from the list is silently ignored.
        for(int i = 0;i < finishedtargetlist.Count; ++i) {
            TargetCellInfo cellInfo = finishedtargetlist[i];
            if (cellInfo.TargetType == type) {
                cellInfo.GetReward();
                break;
            }
        }
    }

    public void FinishTargetEvent(TargetType type) {

        for(int i = 0; i < finishedtargetlist.Count; ++i) {
            TargetCellInfo cellInfo = finishedtargetlist[i];
            if (cellInfo.TargetType == type) {
                return;/* 已经存在了 */
            }
        }
        // A newly finished target starts unclaimed until GetTargetRewardEvent is called for it.
        TargetCellInfo cell = NewTargetCellInfo(type);
        cell.IsFinish = true;
        cell.IsGet = false;
        finishedtargetlist.Add(cell);

    }

    private void Reset() {
        finishedtargetlist.Clear();
    }

    public void DeleteAllData() {
        finishedtargetlist.Clear();
    }

    public void Save() {

    }

    public void Open() {

    }




}
