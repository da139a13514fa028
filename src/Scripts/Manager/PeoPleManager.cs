/*
 * Keeps every person in a dictionary keyed by id and issues ids by incrementing maxPeoId, which is
 * saved and restored so that ids stay unique across loads. Save writes maxid and then each
 * person's own Save text inside a pm element. Open resets, restores maxid and rebuilds from each
 * peo child, skipping other nodes. Year-end settlement runs each person's own settlement.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

/* 人物管理：所有人物按 id 登记；id 从 1 起且不复用，0 表示没有这个人 */
public class PeoPleManager : IGameManager
{
    private Dictionary<int, PeopleInfo> peopleDic = new Dictionary<int, PeopleInfo>();
    private int maxPeoId = 0;

    public void InitInfo()
    {
        Reset();
    }

    public void Reset()
    {
        peopleDic.Clear();
        maxPeoId = 0;
    }

    /* 生成一个新人物并登记 */
    public PeopleInfo GeneralPeopleInfo(bool isActive)
    {
        // maxPeoId is increased before use, so the first id is 1 and 0 is never issued; Add throws
        // if the id is already present.
        maxPeoId++;
        PeopleInfo info = new PeopleInfo(maxPeoId);
        info.IsActive = isActive;
        peopleDic.Add(maxPeoId, info);
        return info;
    }

    public PeopleInfo GetPeopleInfo(int peoId)
    {
        PeopleInfo info;
        // TryGetValue leaves null for an unknown id, so 0 or a removed id returns null.
        peopleDic.TryGetValue(peoId, out info);
        return info;
    }

    public void RemovePeoPle(int peoId)
    {
        peopleDic.Remove(peoId);
    }

    public void RemovePeople(PeopleInfo info)
    {
        if (info != null)
        {
            RemovePeoPle(info.PeoPleID);
        }
    }

    public void YearBeginSettlement()
    {
    }

    /* 年底结算：结算中会有新人物出生，所以遍历一份快照 */
    public void YearEndSettlement(int day)
    {
        List<PeopleInfo> list = new List<PeopleInfo>(peopleDic.Values);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].YearEndSettlement(day);
        }
    }

    /* 今年要生产的、与玩家有关的怀孕人物（玩家自己，或孩子的父亲是玩家） */
    public int CheckPlayerBirthChildList(ref List<PeopleInfo> list, int curyear)
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        foreach (PeopleInfo info in peopleDic.Values)
        {
            // Skips anyone not pregnant or whose due year is after curyear; for example, end day
            // 400 is year 2, so it counts from curyear 2.
            if (!info.IsHuaiYun() || curyear < GlobaleData.GetTimeInfo(info.HuaiYunEndTime).year)
            {
                continue;
            }
            if (info == player || info.HuaiYunId == player.PeoPleID)
            {
                list.Add(info);
            }
        }
        // Returns the list's whole count, including any entries the caller had already added.
        return list.Count;
    }

    /* 调试按钮用，不加数据 */
    public void AddTestData()
    {
    }

    public string Save()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("<pm maxid=\"{0}\">\n", maxPeoId);
        foreach (PeopleInfo info in peopleDic.Values)
        {
            sb.Append(info.Save());
            sb.Append("\n");
        }
        sb.Append("</pm>");
        return sb.ToString();
    }

    public void Open(XmlElement pmElm)
    {
        Reset();
        maxPeoId = int.Parse(pmElm.GetAttribute("maxid"));
        foreach (XmlNode node in pmElm.ChildNodes)
        {
            XmlElement peoElm = node as XmlElement;
            if (peoElm == null || peoElm.Name != "peo")
            {
                continue;
            }
            PeopleInfo info = new PeopleInfo();
            info.Open(peoElm);
            // The indexer is used, so a repeated id overwrites the earlier person instead of
            // throwing.
            peopleDic[info.PeoPleID] = info;
        }
    }
}
