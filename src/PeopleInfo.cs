/*
 * Simulates one person: identity, birth and death days, seven float attributes, a BigInteger
 * deposit with per-type bill totals, and id lists that link spouses, lovers, opposite-sex contacts
 * and children, resolved back to objects through Game.GameDataManager. Birth starts with
 * HuaiYunEvent, which stores the father id and an end day, then BirthChild, which calls
 * DirBirthChild once per child to build it from both parents' attributes and genes.
 * YearEndSettlement is the yearly driver: it wears health down toward death, hands out the estate
 * through DeadHandle, settles school and work, delivers births and moves adult family members from
 * lover to spouse to children. Attributes, cof and learn level are stored with a constant offset
 * that each getter subtracts, so any code writing the raw fields must keep that offset. Save
 * writes one peo XML element and Open reads the same attribute and child names back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

// 人物信息 = 属性 + 装饰效果 + 个人财产 + 抽象的动态信息（经历、关系）

public class PeopleInfo : CellDataInfo
{
    /// <summary>
    /// Starts with id -1 and an empty custom name until a caller or Open fills them in.
    /// </summary>
    public PeopleInfo()
    {
        Reset();
    }

    /// <summary>
    /// PeoPleID has a private setter, so outside the class this constructor and Open are the only
    /// ways to give an instance its id.
    /// </summary>
    public PeopleInfo(int peoId)
    {
        Reset();

        PeoPleID = peoId;
    }

    public int PeoPleID {
        get; private set;
    }

    public int SurnameId {
        get; set;
    }

    public int NameId {
        get; set;
    }

    /// <summary>
    /// Write-only from outside the class; an empty or null value makes GetNamestr fall back to the
    /// generated name from Sex and NameId.
    /// </summary>
    public string NameStr {
        private get; set;
    }

    public bool Sex {
        get; set;
    }

    /// <summary>
    /// Zero means alive and IsDead treats any positive day as dead; it is written by SetDead, by
    /// Open, and by BirthChild when a newborn is marked dead on its birth day.
    /// </summary>
    public int DateOfDead {
        get;
        private set;
    }

    /// <summary>
    /// Day after which YearEndSettlement starts lowering PeoAttr_jk; the DateOfBirth setter rolls
    /// it, AttrToLifeEffect pushes it later and low PeoAttr_jk pulls it earlier.
    /// </summary>
    public int DateOfYuJiDead {
        get;
        set;
    }

    public XueLiType XueLi {
        get; set;
    }

    public int MarryTime {
        get; set;
    }

    public PlaceType PlaceType {
        get; set;
    }

    public bool IsActive {
        get; set;
    }

    public bool IsPlayerFamily {
        get; set;
    }

    /// <summary>
    /// Read by IsPlayerChild: 0 accepts either parent being the player, 1 requires the player to be
    /// the father, 2 the mother.
    /// </summary>
    public int FollowID {
        get; set;
    }

    public int FatherID {
        get; set;
    }

    public int MotherID {
        get; set;
    }

    /// <summary>
    /// Saved and loaded with the rest; Open sets it to 0 when an older save has no fuhuocount
    /// attribute.
    /// </summary>
    public int FuHuoCount {
        get; set;
    }

    public int TempTreeFrontID {
        get; set;
    }

    /// <summary>
    /// Single id used by Spouse() and DeadHandle; it is separate from spouseList, which AddSpouse,
    /// GetSpouseList and IsSiShengZi use.
    /// </summary>
    public int SpouseID {
        get; set;
    }

    /// <summary>
    /// Raised once per child in DirBirthChild and not lowered by RemoveChild, so it can be larger
    /// than GetChildrenNum.
    /// </summary>
    public int TotalChildNum {
        get; private set;
    }

    /// <summary>
    /// Raised only when AddLovers adds a new id and not lowered by RemoveLover, so it counts lovers
    /// ever added rather than current ones.
    /// </summary>
    public int TotalLoverNum {
        get; private set;
    }

    /// <summary>
    /// Day of conception; zero means not pregnant, which is what IsHuaiYun tests.
    /// </summary>
    public int HuaiYunTime {
        get; set;
    }

    /// <summary>
    /// Id of the father, looked up by BirthChild when the child is born.
    /// </summary>
    public int HuaiYunId {
        get; set;
    }

    public bool IsFinishLearn {
        get; set;
    }

    void Reset()
    {
        PeoPleID = -1;
        NameStr = string.Empty;
    }

    /// <summary>
    /// A person stays alive while DateOfDead is zero.
    /// </summary>
    public bool IsDead()
    {
        return 0 < DateOfDead;
    }

    /// <summary>
    /// Records are never deduplicated; they stay in the order added and Save writes them in that
    /// order.
    /// </summary>
    void AddRecord(RecordInfo info)
    {
        recordinfolist.Add(info);
    }

    /// <summary>
    /// Appends to the caller's list rather than replacing it, so the return value is the list's
    /// total, including anything it already held.
    /// </summary>
    public int GetRecordInfo(ref List<RecordInfo> datalist)
    {
        for (var i = 0; i < recordinfolist.Count; ++i)
        {
            datalist.Add(recordinfolist[i]);
        }

        return datalist.Count;
    }

    public void AddOppositeSex(PeopleInfo info) {
        AddOppositeSex(info.PeoPleID);
    }

    /// <summary>
    /// A linear scan keeps the list free of repeats; a repeat id is logged and ignored.
    /// </summary>
    public void AddOppositeSex(int oppositeid)
    {
        int key = oppositeid;

        for (int i = 0; i < oppositeSexlist.Count; ++i)
        {
            if (oppositeSexlist[i] == key) {
                Debug.Log("重复的异性 ？？key:" + key);
                return;
            }
        }

        oppositeSexlist.Add(key);
    }

    /// <summary>
    /// Removes the first matching id and stops; an id that is not present leaves the list
    /// unchanged.
    /// </summary>
    public void RemoveOppsiteSexPeo(PeopleInfo info)
    {
        int key = info.PeoPleID;
		
		for (int i = 0; i < oppositeSexlist.Count; ++i)
		{
			if (oppositeSexlist[i] == key)
			{
				oppositeSexlist.RemoveAt(i);
				break;
			}
		}
    }

    /// <summary>
    /// Ids that PeopleM cannot resolve are skipped, but dead people are still added, unlike
    /// GetLoverList; the count returned includes the list's earlier contents.
    /// </summary>
    public int GetOppositeSexList(ref List<CellDataInfo> datelist)
    {
        PeoPleManager mgr = Game.GameDataManager.PeopleM;

        for (var i = 0; i < oppositeSexlist.Count; ++i)
        {
            PeopleInfo info = mgr.GetPeopleInfo (oppositeSexlist [i]);
            if (info != null) {
                datelist.Add (info);
            }
           
        }

        return datelist.Count;
    }

    public void AddSpouse(PeopleInfo info)
    {
        AddSpouse(info.PeoPleID);
    }

    /// <summary>
    /// Only appends to spouseList and does not touch SpouseID; a repeated id is logged and ignored.
    /// </summary>
    public void AddSpouse(int spouseid)
    {
        int key = spouseid;

        for (int i = 0; i < spouseList.Count; ++i)
        {
            if (spouseList[i] == key)
            {
                Debug.Log("重复的配偶 ？？key:" + key);
                return;
            }
        }

        spouseList.Add(key);
    }

    public int GetSpouseNum()
    {
        return spouseList.Count;
    }

    /// <summary>
    /// Returns 1 for every pair of parents; BirthChild is the only place that raises it to twins or
    /// triplets.
    /// </summary>
    int GetCanBirthNum(PeopleInfo f, PeopleInfo m, bool isplayerchild)
    {
        return 1;
    }

    /// <summary>
    /// Integer Random.Range excludes 100, so values 0..49 give true with exactly even odds; the
    /// parents and the flag are not consulted.
    /// </summary>
    bool GetBirthSex(PeopleInfo f, PeopleInfo m, bool isplayerchild)
    {
        return UnityEngine.Random.Range(0, 100) < 50;
    }

    /// <summary>
    /// Merges both parents' gene types into one list without repeats, father's first and then
    /// mother's, then gives each a 50% roll to pass at level 1, granting at most three. Example:
    /// father {A,B}, mother {B,C,D} make [A,B,C,D]; if A, C and D pass, the child gets all three,
    /// and a fourth passing roll would grant nothing.
    /// </summary>
    void GeneYiChuan(PeopleInfo f, PeopleInfo m, PeopleInfo c)
    {
        // 遗传两个人的属性到子女身上， 遗传基因	
        List<GeneType> fgenelist = new List<GeneType>();
        List<GeneType> mgenelist = new List<GeneType>();

        f.GetGeneList(ref fgenelist);
        m.GetGeneList(ref mgenelist);

        List<GeneType> genelist = new List<GeneType>();

        // 得到他们的基因， 去掉某方重复的基因
        for (int i = 0; i < fgenelist.Count; i++)
        {
            GeneType tmptype = fgenelist[i];

            bool isfind = false;
            for (int j = 0; j < genelist.Count; j++)
            {
                if (genelist[j] == tmptype)
                {
                    isfind = true;
                    break;
                }				
            }

            if (!isfind)
            {
                genelist.Add(tmptype);
            }
        }

        for (int i = 0; i < mgenelist.Count; i++)
        {
            GeneType tmptype = mgenelist[i];

            bool isfind = false;
            for (int j = 0; j < genelist.Count; j++)
            {
                if (genelist[j] == tmptype)
                {
                    isfind = true;
                    break;
                }				
            }

            if (!isfind)
            {
                genelist.Add(tmptype);
            }
        }
			
        // Neither parent has a gene, so nothing is passed on.
        int num = genelist.Count;
        if (num == 0)
            return;

        // 遗传
        int remainNum = 3; // 可遗传基因的数量 
        // 至多遗传3个
        for (int i = 0; i < num; i++)
        {				
            // Rolls run in list order and keep going after the slots are used, so earlier entries
            // (the father's) get the first chance at the three grants.
            if (UnityEngine.Random.Range(0, 100) < 50)
            {
                if (remainNum > 0)
                {
                    c.AddGene(genelist[i], 1);
                    remainNum --;
                }
            }				
        }

		
    }

    /// <summary>
    /// Called on the mother with the father as argument. Creates the child through PeopleM, sets
    /// identity, attributes, genes and lifespan, links it both ways to both parents and gives each
    /// parent a cof toward it, then returns it.
    /// </summary>
    public PeopleInfo DirBirthChild(PeopleInfo boy, int birthday)
    {
        PeopleInfo info = this;
        PeopleInfo father = boy;

        // When either parent is the player, the birth achievement and target are counted before
        // the child is built; selfInfo may be null, in which case nothing is counted.
        var selfInfo = Game.GameDataManager.GetSelfInfo();
        bool isplayer = false;
        if (selfInfo != null)
        {
            if (info.PeoPleID == selfInfo.PeoPleID ||
                father.PeoPleID == selfInfo.PeoPleID)
            {
                Game.GameDataManager.ChengJiuM.BirthChildNum ++;
                Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_birthchild);

                isplayer = true;
            }
        }

        var mgr = Game.GameDataManager.PeopleM;
        PeopleInfo c = mgr.GeneralPeopleInfo(true);
        // Sex is set first because RandomName picks the name by sex; surname and place come from
        // the father.
        c.Sex = GetBirthSex(father, info, isplayer);
        c.SurnameId = father.SurnameId;
        c.NameId = PeopleName.RandomName(c.Sex);
        c.PlaceType = father.PlaceType;
        // Setting DateOfBirth also rolls DateOfYuJiDead through the property setter, which
        // AttrToLifeEffect later extends.
        c.DateOfBirth = birthday;
        c.IsPlayerFamily = false;

        // The child belongs to the player's family if either parent does.
        if (info.IsPlayerFamily || father.IsPlayerFamily)
        {
            c.IsPlayerFamily = true;
        }

        // rand falls in 0..1098, so exactly one value gives every attribute the maximum: a 1 in
        // 1099 chance.
        int rate = 1099;
        int rand = UnityEngine.Random.Range(0, rate);
        int MAX_VALUE = GlobaleData.PeoAttrMax();
        bool isonemax = false;
        if (rand == 77)
        {            
            for (int i = 0; i < (int)PeoAttr.PeoAttr_count; i++)
            {
                PeoAttr type = (PeoAttr)i;
                c.SetPeoAttr(type, MAX_VALUE);
            }
        }
        else
        {         
            for (int i = 0; i < (int)PeoAttr.PeoAttr_count; i++)
            {
                PeoAttr type = (PeoAttr)i;

                // Normal case, per attribute: a weighted mix of both parents where the father's
                // weight is drawn in 0.3..0.7 and the mother's is the rest, then scaled by
                // 0.5..0.7. Example: father 80, mother 60, weight 0.5 gives 70, and a scale of 0.6
                // gives 42.
                float fv = father.GetPeoAttr(type);
                float mv = info.GetPeoAttr(type);

                float f = UnityEngine.Random.Range(0.3f, 0.7f);
                float m = 1 - f;

                float v = fv * f + mv * m;
                v *= UnityEngine.Random.Range(0.5f, 0.7f);// 50% - 70%

                // At most one attribute per child can jump to the maximum: each attribute rolls
                // 0..399, 44 sets the max and isonemax, 88 sets a random value from 200 up to
                // MAX_VALUE - 11. Once the max has been hit, the remaining attributes skip the
                // roll.
                if (!isonemax)
                {
                    int rand2 = UnityEngine.Random.Range(0, 400);
                    if (rand2 == 44)
                    {
                        v = MAX_VALUE;
                        isonemax = true;
                    }
                    else if (rand2 == 88)
                    {
                        v = UnityEngine.Random.Range(200, MAX_VALUE - 10);
                    }
                }

                // Caps the mixed or rolled value at the maximum; SetPeoAttr caps again before
                // adding the storage offset.
                v = Mathf.Min(v, MAX_VALUE);
                c.SetPeoAttr(type, v);
            }
        }

        // For a player's child, the achievement counts every attribute at the maximum under
        // PeoAttr_count; otherwise it counts the last attribute found at the maximum, and nothing
        // when none is.
        if (isplayer)
        {
            bool isall = true;
            PeoAttr maxkey = PeoAttr.PeoAttr_count;// 找最大属性
            for (int i = 0; i < (int)PeoAttr.PeoAttr_count; i++)
            {
                PeoAttr ii = (PeoAttr)i;
                // Each value is truncated to int before being compared with the maximum.
                int eachv = (int)c.GetPeoAttr(ii);

                if (eachv < MAX_VALUE)
                {
                    isall = false;                    
                }

                if (MAX_VALUE <= eachv)
                {
                    maxkey = ii;
                }
            }

            if (isall)
            {
                Game.GameDataManager.ChengJiuM.AddPeoAttrCount(PeoAttr.PeoAttr_count);
            }
            else
            {
                if (maxkey != PeoAttr.PeoAttr_count)
                {
                    Game.GameDataManager.ChengJiuM.AddPeoAttrCount(maxkey);
                }
            }
        }

        // Genes and lifespan come after the attributes because AttrToLifeEffect reads the child's
        // final PeoAttr_jk and PeoAttr_xq.
        GeneYiChuan(father, info, c);

        AttrToLifeEffect(c);

        // The links go both ways: each parent lists the child (AddChildren keeps the list sorted
        // by birth), each parent's counter rises, and the child stores both parent ids.
        father.AddChildren(c);
        father.TotalChildNum ++;
        info.AddChildren(c);
        info.TotalChildNum ++;
        c.FatherID = father.PeoPleID;
        c.MotherID = info.PeoPleID;

        // Each parent starts with a cof of 60..79 toward the child; integer Random.Range excludes
        // 80.
        father.AddCof(c, UnityEngine.Random.Range(60, 80));
        info.AddCof(c, UnityEngine.Random.Range(60, 80));

        return c;
    }

    /// <summary>
    /// Maps PeoAttr_jk and PeoAttr_xq through GlobaleData.LinearFunc from the range 0..max onto
    /// 0..1800 days each (360 * 5) and adds both to DateOfYuJiDead, which the DateOfBirth setter
    /// must already have set.
    /// </summary>
    void AttrToLifeEffect(PeopleInfo peo)
    {
        float jkf = peo.GetPeoAttr(PeoAttr.PeoAttr_jk);
        float xqf = peo.GetPeoAttr(PeoAttr.PeoAttr_xq);

        // 属性的生命效果
        float MAX_VALUE = GlobaleData.PeoAttrMax();

        float lifeMax = 360 * 5f;
        float lifemin = 0;

        float jklife = GlobaleData.LinearFunc(0, MAX_VALUE, lifemin, lifeMax, jkf);
        float xqlife = GlobaleData.LinearFunc(0, MAX_VALUE, lifemin, lifeMax, xqf);

        peo.DateOfYuJiDead += (int)(jklife + xqlife);
    }

    /// <summary>
    /// A nonzero kaixuetime replaces today as the start day; the start year is taken from that day.
    /// </summary>
    public void GotoSchool(SchoolInfo targetschool, int kaixuetime = 0)
    {
        int day = Game.GameDataManager.Day;
        if (kaixuetime != 0)
        {
            day = kaixuetime;
        }

        int year = GlobaleData.GetTimeInfo(day).year;

        // Calls CopyInfo on this person's own SchoolInfo instead of storing the target, then logs
        // a school record with the day, the school type and the level.
        schoolInfo.CopyInfo(targetschool);
        schoolInfo.BeginYear = year;

        RecordInfo record;
        record = new RecordInfo();
        record.recordtype = RecordType.RecordType_school;
        record.data_0 = day;
        record.data_1 = (int)(schoolInfo.SchoolType);
        record.data_2 = schoolInfo.Level;  
        AddRecord(record);
    }

    /// <summary>
    /// Counts a multiple birth of num children for the achievements; values outside 2..8 are
    /// ignored, and BirthChild only passes 2 or 3.
    /// </summary>
    void AddBirthCJ(int num)
    {
        if (num == 2)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_2++;
        }
        else if (num == 3)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_3++;
        }
        else if (num == 4)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_4++;
        }
        else if (num == 5)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_5++;
        }
        else if (num == 6)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_6++;
        }
        else if (num == 7)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_7++;
        }
        else if (num == 8)
        {
            Game.GameDataManager.ChengJiuM.ChildNum_8++;
        }
    }

    /// <summary>
    /// Resolves the father from HuaiYunId, so a HuaiYunEvent must have come first; decides how many
    /// children there are, births each one dated HuaiYunEndTime, then clears the pregnancy state.
    /// </summary>
    public void BirthChild(List<PeopleInfo> childlist, int day)
    {        
        Debug.Log(GetName() + "准备生孩子");
        PeopleInfo info = this;
        int fatherid = info.HuaiYunId;
        PeoPleManager mgr = Game.GameDataManager.PeopleM;
        // The father is dereferenced right below, so HuaiYunId must still resolve through PeopleM.
        PeopleInfo father = mgr.GetPeopleInfo(fatherid);

        var selfInfo = Game.GameDataManager.GetSelfInfo();
        bool isplayer = false;
        if (selfInfo != null)
        {
            if (info.PeoPleID == selfInfo.PeoPleID ||
                father.PeoPleID == selfInfo.PeoPleID)
            {
                isplayer = true;
            }       
        }   

        // A single birth gets one roll in 50..99: 88 makes twins and 66 makes triplets, each a 1
        // in 50 chance.
        int num = GetCanBirthNum(father, info, isplayer);
        if (num == 1)
        {
            int rand = UnityEngine.Random.Range(50, 100);
            if (rand == 88)
            {
                num = 2;
            }
            else if (rand == 66)
            {
                num = 3;
            }
        }

        // Multiple births count toward the achievements only when the player is one of the
        // parents.
        if (2 <= num)
        {            
            if (selfInfo != null)
            {               
                if (info.PeoPleID == selfInfo.PeoPleID ||
                    father.PeoPleID == selfInfo.PeoPleID)
                {
                    AddBirthCJ(num);
                }
            }    
        }

        for (int i = 0; i < num; i++)
        {
            // Each pass calls DirBirthChild on this mother, so every child gets fresh attribute
            // and gene rolls.
            PeopleInfo child = DirBirthChild(father, HuaiYunEndTime);

            if (childlist != null)
            {
                childlist.Add(child);
            }

            // While the player exists and is alive, each newborn has a 9% chance (0..8 out of
            // 0..99) of being marked dead on its birth day.
            if (IsCanUse(selfInfo))
            {
                int rand = UnityEngine.Random.Range(0, 100);
                if (rand < 9)
                {
                   child.DateOfDead = child.DateOfBirth;
                }
            }
        }

        // Cleared only after every child is born, because each DirBirthChild call reads
        // HuaiYunEndTime.
        info.ResetHuaiYun();
    }

    /// <summary>
    /// True when both parents resolve but the mother is not in the father's spouseList; a missing
    /// parent gives false. It checks spouseList, not SpouseID, so any spouse ever added counts.
    /// </summary>
    public bool IsSiShengZi()
    {
        PeopleInfo f = Father();
        PeopleInfo m = Mother();
        if (f == null || m == null)
        {
            return false;
        }

        List<CellDataInfo> splist = new List<CellDataInfo>();
        f.GetSpouseList(ref splist);

        for (var i = 0; i < splist.Count; ++i)
        {
            PeopleInfo tempInfo = (PeopleInfo)splist[i];
            if (tempInfo.PeoPleID == m.PeoPleID)
            {
                return false;
            }
        }

        return true;
    }

    public int HuaiYunEndTime {
        get; set;
    }

    public bool IsHuaiYun()
    {
        return 0 < HuaiYunTime;
    }

    /// <summary>
    /// Whole 30-day months since conception, truncated: 65 days gives 2. It means something only
    /// while IsHuaiYun is true.
    /// </summary>
    public int HaveHuaiYunMonth()
    {
        int day = Game.GameDataManager.Day;
        int tmp = day - HuaiYunTime;
        int time = tmp / 30;
        return time;
    }

    /// <summary>
    /// The end day is conception plus 270 plus an offset in -29..28 (integer upper bound excluded),
    /// so births fall 241..298 days after conception.
    /// </summary>
    public void HuaiYunEvent(PeopleInfo father, int day)
    {
        HuaiYunId = father.PeoPleID;
        HuaiYunTime = day;

        HuaiYunEndTime = HuaiYunTime + 270 + UnityEngine.Random.Range(-29, 29);
    }

    /// <summary>
    /// Zeroing HuaiYunTime makes IsHuaiYun false, which stops YearEndSettlement from calling
    /// BirthChild again.
    /// </summary>
    public void ResetHuaiYun()
    {
        HuaiYunId = 0;
        HuaiYunTime = 0;
        HuaiYunEndTime = 0;
        Debug.Log("ResetHuaiYun");

    }

    /// <summary>
    /// The most recently added lover counts as current; returns null when the list is empty.
    /// </summary>
    public PeopleInfo GetCurLover()
    {
        int cnt = loversList.Count;
        if (loversList.Count == 0)
        {            
            return null;
        }

        return Game.GameDataManager.PeopleM.GetPeopleInfo(loversList[cnt - 1]);
    }

    public int GetCurLoverNum()
    {
        return loversList.Count;
    }

    public void AddLovers(PeopleInfo info)
    {
        AddLovers(info.PeoPleID);
    }

    /// <summary>
    /// A repeat id is logged and returns before TotalLoverNum rises, so only new lovers are
    /// counted.
    /// </summary>
    public void AddLovers(int loversid)
    {
        int key = loversid;
        for (int i = 0; i < loversList.Count; ++i)
        {
            if (loversList[i] == key)
            {
                Debug.Log("重复的情侣 ？？key:" + key);
                return;
            }
        }

        loversList.Add(key);
       
        TotalLoverNum ++;
    }

    /// <summary>
    /// Removes the first match only; TotalLoverNum is left as it was.
    /// </summary>
    public void RemoveLover(int loversid)
    {
        int key = loversid;

        for (var i = 0; i < loversList.Count; ++i)
        {
            if (loversList[i] == key)
            {
                loversList.RemoveAt(i);
                return;
            }
        }
    }

    public bool IsLovers(int loversid)
    {
        // 判断是否在爱人里
        for (var i = 0; i < loversList.Count; ++i)
        {
            if (loversList[i] == loversid)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only lovers that resolve and are alive (IsCanUse) are appended; the return value includes
    /// the list's earlier contents.
    /// </summary>
    public int GetLoverList(ref List<PeopleInfo> datelist)
    {
        PeoPleManager mgr = Game.GameDataManager.PeopleM;

        for (var i = 0; i < loversList.Count; ++i)
        {
            PeopleInfo pe = mgr.GetPeopleInfo(loversList[i]);

            if (IsCanUse(pe))
            {
                datelist.Add(pe);
            }

        }

        return datelist.Count;
    }

    /// <summary>
    /// 0.85 plus up to 0.1 from PeoAttr_zs and 0.05 each from PeoAttr_jk and PeoAttr_xq, each taken
    /// as a fraction of the maximum, so attributes within 0..max give 0.85..1.05. Example: zs at
    /// half the maximum, jk and xq at the maximum give 0.85 + 0.05 + 0.05 + 0.05 = 1.0.
    /// </summary>
    public float GetStudyLevel()
    {
        // 智商 身体 心情 基础分高
        float MAX_VALUE = GlobaleData.PeoAttrMax();
        float zs = GetPeoAttr(PeoAttr.PeoAttr_zs) / MAX_VALUE * 0.1f;
        float jk = GetPeoAttr(PeoAttr.PeoAttr_jk) / MAX_VALUE * 0.05f;
        float xq = GetPeoAttr(PeoAttr.PeoAttr_xq) / MAX_VALUE * 0.05f;
        float award = 0.85f + zs + jk + xq;
        return award;

    }

    public void AddChildren(PeopleInfo info)
    {
        AddChildren(info.PeoPleID);
    }

    /// <summary>
    /// Oldest first by DateOfBirth, then by id when two children share a birth day; the comparer
    /// dereferences both lookups, so every id in the list must resolve.
    /// </summary>
    public void SortChildren()
    {
        childrenList.Sort(delegate (int x, int y) {

            PeopleInfo xPi = Game.GameDataManager.PeopleM.GetPeopleInfo(x);
            PeopleInfo yPi = Game.GameDataManager.PeopleM.GetPeopleInfo(y);

            if (xPi.DateOfBirth != yPi.DateOfBirth)
            {
                return xPi.DateOfBirth.CompareTo(yPi.DateOfBirth);
            }
            else                
                return xPi.PeoPleID.CompareTo(yPi.PeoPleID);

        });    
    }

    public int GetChildrenNum()
    {
        return childrenList.Count;
    }

    /// <summary>
    /// Starts from the full count and subtracts ids that no longer resolve and dead children whose
    /// age at day is 1 or less, so children lost in infancy are not counted.
    /// </summary>
    public int GetChildrenNum2(int day)
    {
        int count = childrenList.Count;
        PeoPleManager mgr = Game.GameDataManager.PeopleM;
        for (int i = 0; i < childrenList.Count; i++)
        {
            PeopleInfo c = mgr.GetPeopleInfo(childrenList[i]);
            if (c == null || (c.IsDead() && c.Age2(day) <= 1))
            {
                count--;
            }            
        }

        return count;
    }

    /// <summary>
    /// A repeat id is logged and ignored; every new id re-sorts the whole list, so the list stays
    /// in birth order.
    /// </summary>
    public void AddChildren(int childid)
    {
        int key = childid;

        for (int i = 0; i < childrenList.Count; ++i)
        {
            if (childrenList[i] == key)
            {
                Debug.Log("重复的孩子 ？？key:" + key);
                return;
            }
        }

        childrenList.Add(key);

        SortChildren();
    }

    /// <summary>
    /// Father, Mother and Spouse resolve the stored ids through GameDataManager on every call.
    /// </summary>
    public PeopleInfo Father()
    {
        return Game.GameDataManager.GetPeoPleInfo(FatherID);
    }

    public PeopleInfo Mother()
    {
        return Game.GameDataManager.GetPeoPleInfo(MotherID);
    }

    public PeopleInfo Spouse()
    {
        return Game.GameDataManager.GetPeoPleInfo(SpouseID);
    }

    /// <summary>
    /// Appends each lookup result with no null or death check, unlike GetChildrenList with
    /// ishandleDeath set.
    /// </summary>
    public int GetSpouseList(ref List<CellDataInfo> spolist)
    {
        for (int i = 0; i < spouseList.Count; i++)
        {
            PeopleInfo info = Game.GameDataManager.GetPeoPleInfo(spouseList[i]);
            spolist.Add(info);
        }

        return spolist.Count;
    }

    /// <summary>
    /// With ishandleDeath, children that do not resolve or are dead are left out; otherwise every
    /// lookup result is appended as it is.
    /// </summary>
    public int GetChildrenList(ref List<CellDataInfo> childlist, bool ishandleDeath = false)
    {
        for (int i = 0; i < childrenList.Count; i++)
        {
            PeopleInfo info = Game.GameDataManager.GetPeoPleInfo(childrenList[i]);

            if (ishandleDeath)
            {
                if (IsCanUse(info))
                {
					childlist.Add(info);
                }
            }
            else
            {
                childlist.Add(info);
            }
        }

        return childlist.Count;
    }

    /// <summary>
    /// RemoveAt keeps the order of the remaining children; TotalChildNum is not lowered.
    /// </summary>
    public void RemoveChild(int peoid)
    {
        for (int i = 0; i < childrenList.Count; i++)
        {
            if (peoid == childrenList[i])
            {
                childrenList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Stored cof values carry this offset: AddCof adds it on first insert and GetCof subtracts it.
    /// </summary>
    const int initcof = 7537;

    /// <summary>
    /// Returns the stored value minus the offset, capped at 100 with no lower bound, or 0 for a
    /// person who was never added. cof is one-way: this person's cof toward info.
    /// </summary>
    public int GetCof(PeopleInfo info)
    {
        int v = initcof;
        int key = info.PeoPleID;
        if (coflist.TryGetValue(key, out v))
        {
            int value = v - initcof;
            value = Mathf.Min(value, 100);
            return value;
        }
        return 0;
    }

    /// <summary>
    /// The first call stores addvalue plus the offset; later calls add to the stored value with no
    /// cap, so the cap applies only in GetCof. Example: AddCof(p, 70) and then AddCof(p, 40) stores
    /// offset + 110, and GetCof(p) returns 100.
    /// </summary>
    public void AddCof(PeopleInfo info, int addvalue)
    {
        int v = addvalue;
        int key = info.PeoPleID;
        if (coflist.TryGetValue(key, out v))
        {
            v += addvalue;
            coflist[key] = v;
        }
        else
        {
            coflist.Add(key, addvalue + initcof);
        }
    }

    /// <summary>
    /// Appends every gene type this person has, in dictionary order, without its level.
    /// </summary>
    public void GetGeneList(ref List<GeneType> datelist)
    {
        foreach (KeyValuePair<GeneType, int> item in genelist)
        {
            datelist.Add(item.Key);			
        }
    }

    /// <summary>
    /// A gene that is already present keeps the higher of its old and new level.
    /// </summary>
    public void AddGene(GeneType type, int v)
    {
        int value = v;
        if (genelist.TryGetValue(type, out value))
        {
            value = Mathf.Max(v, value);
            genelist[type] = value;
        }
        else
        {
            genelist.Add(type, v);
        }
    }

    public bool IsHaveGene(GeneType type)
    {
        return genelist.ContainsKey(type);
    }
		
    /// <summary>
    /// Adding to the raw value keeps the offset, because GetLearnLevel subtracts it again.
    /// </summary>
    public void AddLearnLevel(float v)
    {
        learnlevel += v;
    }

    /// <summary>
    /// learnlevel is stored with this offset; GetLearnLevel and SetLearnLevel convert in each
    /// direction.
    /// </summary>
    const float initlearnlvl = 8643;

    public float GetLearnLevel()
    {		
        return learnlevel - initlearnlvl;
    }

    public void SetLearnLevel(float v)
    {		
        learnlevel = v + initlearnlvl;
    }

    /// <summary>
    /// Usable means present and alive; callers use it to filter both null lookups and the dead.
    /// </summary>
    public static bool IsCanUse(PeopleInfo info)
    {
        if (info != null && !info.IsDead())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True for the player's child when FollowID is 0, or when FollowID names the parent who is the
    /// player. Example: the mother is the player and FollowID is 1, so the result is false.
    /// </summary>
    public bool IsPlayerChild()
    {
        // 玩家的子女, 限保姆
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        if (selfinfo != null)
        {
            if (this.FatherID == selfinfo.PeoPleID ||
                this.MotherID == selfinfo.PeoPleID)
            {
                if (this.FollowID == 0)
                {
                    return true;
                }
                else
                {
                    if ((this.FatherID == selfinfo.PeoPleID && this.FollowID == 1) ||
                        (this.MotherID == selfinfo.PeoPleID && this.FollowID == 2))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Compares the adult age with the age at the given day, which stops rising once the person has
    /// died.
    /// </summary>
    public bool IsAdult(int day)
    {
        return GlobaleData.GetAdultAge() <= Age2(day);
    }

    /// <summary>
    /// Splits the whole Deposit: to a living SpouseID spouse if there is one, otherwise equally
    /// among living children, otherwise equally among the parents given by
    /// FamilyManager.GetParentsList; with no heir nothing is paid. Then the deposit is removed from
    /// this person, PeoAttr_jk is zeroed, and for the player's relatives the player's share is cut
    /// by cof and reported through a RelativesDeathEvent.
    /// </summary>
    public void DeadHandle()
    {
        // selfinfo is dereferenced without a check, so a player must exist when this runs.
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();

        bool isself = (this.PeoPleID == selfinfo.PeoPleID);

        PeopleInfo spou = Spouse();
        BigInteger2.BigInteger quMoney = Deposit;

        // -1:null  1: 玩家的配偶  2:玩家的子女   3: 玩家的父母
        int peotype = -1;


        // Classifies this person relative to the player, in this order: spouse 1, parent 3, child
        // 2, otherwise -1; only positive types reach the share cut and the event below.
        System.Func<PeopleInfo, int> GetPeopleType = (PeopleInfo p1) =>
            {
                int p1id = p1.PeoPleID;

                // 玩家的配偶
                if (selfinfo.SpouseID == p1id)
                {
                    return 1;
                }
                else if (selfinfo.FatherID == p1.PeoPleID || selfinfo.MotherID == p1.PeoPleID)
                {
                    return 3;
                }
                else if (p1.FatherID == selfinfo.PeoPleID || p1.MotherID == selfinfo.PeoPleID)
                {
                    return 2;
                }

                return -1;
            };

        peotype = GetPeopleType(this);

        BigInteger2.BigInteger maybeMoney = 0;
        BigInteger2.BigInteger playermaybeMoney = 0;
        if (IsCanUse(spou))
        {           
            maybeMoney = quMoney;

            spou.AddMoney(quMoney, BillType.BillType_othershouru);

            if (spou.PeoPleID == selfinfo.PeoPleID)
            {
                playermaybeMoney = maybeMoney;
            }
        }
        else
        {
            List<CellDataInfo> childlist = new List<CellDataInfo>();
            GetChildrenList(ref childlist, true);

            int cnt = childlist.Count;

            if (0 < cnt)
            {
                // Shares use BigInteger division: 100 split among 3 children gives each 33.
                maybeMoney = quMoney / cnt;
                for (int i = 0; i < cnt; i++)
                {
                    PeopleInfo n1 = (PeopleInfo)childlist[i];

                    if (n1.PeoPleID == selfinfo.PeoPleID)
                    {
                        playermaybeMoney = maybeMoney;
                    }

                    n1.AddMoney(maybeMoney, BillType.BillType_othershouru);
                }
            }
            else
            {
                List<PeopleInfo> parentlist = new List<PeopleInfo>();
                FamilyManager.GetParentsList(ref parentlist, this, true);

                int num = parentlist.Count;
                if (0 < num)
                {
                    maybeMoney = quMoney / num;
                    for (int i = 0; i < num; i++)
                    {
                        PeopleInfo n1 = parentlist[i];
                        if (n1.PeoPleID == selfinfo.PeoPleID)
                        {
                            playermaybeMoney = maybeMoney;
                        }
                        n1.AddMoney(maybeMoney, BillType.BillType_othershouru);
                    }
                }
            }
        }

        // The whole deposit is taken out with a negative AddMoney, which also records it in the
        // bill totals under BillType_dailylife.
        AddMoney(-quMoney, BillType.BillType_dailylife);

		SetPeoAttr(PeoAttr.PeoAttr_jk, 0f);

        if (0 < peotype)
        {
            int gqcof = GetCof(selfinfo);
            int c = Mathf.Min(gqcof, 100);
            c = Mathf.Max(0, gqcof);

            // Shares of 95 or more round up to the full amount and shares below 10 drop to
            // nothing.
            if (95 <= c)
            {
                c = 100;
            }

            if (c < 10)
            {
                c = 0;
            }

            float v = c / 100.0f;
            // The player keeps c percent of the share already paid above, and the rest is taken
            // back. Example: share 1000 and c 60 give vv 600, and 400 is removed from the player's
            // deposit.
            BigInteger2.BigInteger vv = playermaybeMoney * c / 100;

            BigInteger2.BigInteger tmpvv =  playermaybeMoney - vv;
            selfinfo.AddMoney(-tmpvv, BillType.BillType_dailylife);
            Debug.Log(string.Format("给玩家的遗产：准备资金：{0} ; 好感度：{1} 实际给的:{2}", playermaybeMoney.ToString(), v, vv.ToString()));

            // The event carries who died, how much the player kept and the relation type.
            RelativesDeathEvent re = new RelativesDeathEvent();
            re.targetPeoId = PeoPleID;
            re.getmoney = vv;
            re.peotype = peotype;
            Game.GameDataManager.GameEventM.AddGameEvent(re);            
        }
    }

    public bool IsPlayer() {
        var player = Game.GameDataManager.GetSelfInfo ();
        if (player != null && player.PeoPleID == PeoPleID) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Yearly update for one living person; a dead person returns at once. Health and death come
    /// first, so a person who dies this year hands out the estate (or raises SelfDeathEvent for the
    /// player) and skips everything else; then school and work settle, due births happen, schooling
    /// starts or stops, family adults court, marry or try for children, and people past retirement
    /// age may quit their jobs.
    /// </summary>
    public void YearEndSettlement(int day)
    {
        if (IsDead())
        {
            return;
        }   

        // selfinfo is dereferenced right away, so a player must exist for any yearly settlement.
        var selfinfo = Game.GameDataManager.GetSelfInfo();
        bool isself = (PeoPleID == selfinfo.PeoPleID);

        int age = Age2(day);
        bool isplayerchild = IsPlayerChild();

        int deadtime = DateOfYuJiDead;
        // Past the expected death day, PeoAttr_jk drops 30..49 each year, and reaching zero
        // records death on day.
        if (deadtime < day)
        {
            int deathtime = day - deadtime;
            // 身体下降
            float jkv = GetPeoAttr(PeoAttr.PeoAttr_jk);
            jkv -= UnityEngine.Random.Range(30, 50);
            if (jkv <= 0)
            {
                jkv = 0;
                SetDead(day);
            }
            SetPeoAttr(PeoAttr.PeoAttr_jk, jkv);

        }
        else
        {
            int jkv = (int)GetPeoAttr(PeoAttr.PeoAttr_jk);
            // Before that day, PeoAttr_jk of 10 or less pulls the expected death 200..399 days
            // earlier each year, so poor health shortens life step by step.
            if (jkv <= 10)
            {
                DateOfYuJiDead -= UnityEngine.Random.Range(200, 400);
            }
        }

        if (IsDead())
        {
            if (isself)
            {
                var item = new SelfDeathEvent();
                Game.GameDataManager.GameEventM.AddGameEvent(item);
            }
            else
            {
                // 死亡时候的财产分割
                DeadHandle();
            }
            return;
        }

        // School settles before work; both run only for people still alive after the death check.
        schoolInfo.YearEndSettlement(this, day);

        if (!IsPlayerChild() && !isself)//压岁
        {
            // The chance is 40 - 2 * age percent, so age 5 gives 30% and from age 20 there is
            // none; the gift is 30..299.
            if (UnityEngine.Random.Range(0, 100) < (40 - age * 2))
            {
                AddMoney(UnityEngine.Random.Range(30, 300), BillType.BillType_othershouru);
            }
        }

        workinfo.YearEndSettlement(this, day);

        // Non-players of working age below retirement age: the unemployed find work with 50%
        // chance, the employed change jobs with 8% chance, both through FamilyManager.FindWork.
        if (!isself)
        {
            if (age < GlobaleData.GetTuiXiuAge())
            {
                if (!isself)
                {
                    if (GlobaleData.GetWorkAge() <= age)
                    {
                        if (workinfo.Worktype == WorkType.WorkType_null)
                        {
                            if (UnityEngine.Random.Range(0, 100) < 50)
                            {
                                WorkInfo newWorkinfo = FamilyManager.FindWork(this, false);
                                if (newWorkinfo != null)
                                {
                                    Debug.Log(GetName() + "找到一个工作" + GetWorkTypeName());
                                }
                                else
                                {
                                    Debug.Log(GetName() + "：没有找到工作");
                                }
                            }
                        }
                        else
                        {
                            if (UnityEngine.Random.Range(0, 100) < 8)
                            {
                                WorkInfo newWorkinfo = FamilyManager.FindWork(this, false);
                                if (newWorkinfo != null)
                                {
                                    Debug.Log(GetName() + "换了一个新工作工作" + GetWorkTypeName());
                                }
                            }
                        }
                    }
                } 
            }           
        }     

        TimeInfo nowtimeinfo = GlobaleData.GetTimeInfo(day);

        // 怀孕
		if (IsHuaiYun ()) {
            // A birth is due when the end day's year is not later than this year, so a birth due
            // later this year happens in this settlement, dated HuaiYunEndTime rather than day.
            int birthtime = HuaiYunEndTime;
            TimeInfo birthday = GlobaleData.GetTimeInfo (birthtime);
            TimeInfo nowday = GlobaleData.GetTimeInfo (day);
            if (birthday.year <= nowday.year) {                
                    List<PeopleInfo> childlist = new List<PeopleInfo> ();
                    BirthChild (childlist, birthtime);
			}					
		}

        // 上学

        if (!isself && Age() == GlobaleData.GotoSchoolAgeLimit() &&
            schoolInfo.SchoolType == SchoolType.School_null &&
           isplayerchild)
        {
            // Reached by the player's children whose Age() at today equals the school age limit
            // and who have no school; queues a ChildKaiXueEVent for this year instead of enrolling
            // them directly.
            ChildKaiXueEVent record = new ChildKaiXueEVent(nowtimeinfo.year);
            record.targetid = PeoPleID;
            Game.GameDataManager.GameEventM.AddGameEvent(record);           
        }

        // 上学上的不顺利
        if (!isself && 
            !isplayerchild && GlobaleData.GotoSchoolAgeLimit() <= age && !IsFinishLearn &&
            schoolInfo.SchoolType == SchoolType.School_null &&
            (int)XueLi <= (int)XueLiType.XueLiType_cu)
        {
            // Other people past school age, with no school, not finished and with XueLi at most
            // XueLiType_cu: those at XueLiType_chu or above give up for good with 12% chance,
            // otherwise they enroll in a random school from GetSchoolInfo.
            if ((int)XueLiType.XueLiType_chu <= (int)XueLi && UnityEngine.Random.Range(0, 100) < 12)
            {
                IsFinishLearn = true;
                ResetSchoolInfo();
                Debug.Log (GetName () + "放弃学习了");
            }
            else
            {             
                List<CellDataInfo> targetlist = new List<CellDataInfo>();
                Game.GameDataManager.GetSchoolInfo(this, ref targetlist);
                if (0 < targetlist.Count)
                {
                    int suhshu = UnityEngine.Random.Range(0, targetlist.Count);

                    // People sharing the player's father or mother pick only from the first half
                    // of the list; with a single school Count / 2 is 0 and Random.Range(0, 0)
                    // returns 0.
                    if (FatherID == selfinfo.FatherID ||
                        MotherID == selfinfo.MotherID)
                    {
                        suhshu = UnityEngine.Random.Range(0, targetlist.Count / 2);
                    }

                    SchoolInfo targetScholl = (SchoolInfo)targetlist[suhshu];
                    // day is passed as the start day so the record and start year match this
                    // settlement.
                    GotoSchool(targetScholl, day);
                    Debug.Log(GetName() + "age" + age + ",去了" + targetScholl.GetName ());
                }
            }      
        }

        // 恋爱结婚 生娃
        if (IsPlayerFamily && !isself && IsAdult(day))
        {
            // Family adults other than the player move one step per year: with no spouse and no
            // lover they look for one (80%); with no spouse but a lover they court that lover;
            // with a living spouse and fewer than three children they try for a child when
            // FamilyManager reports the wish.
            bool isHaveSpouce = IsCanUse(Spouse());
            int loverNum = GetCurLoverNum();

            if (!isHaveSpouce && loverNum == 0)
            {
                // 没有配偶，试图谈恋爱
                if (UnityEngine.Random.Range(0, 100) < 80)
                {
                    PeopleInfo info = FamilyManager.GeneralLover(this);
                    if (isplayerchild)
                    {
                        Debug.Log(GetName() + ":找到了对象 " + info.GetName());

                        var record = new ChildGetLoverEvent();
                        record.targetPeoId = PeoPleID;
                        Game.GameDataManager.GameEventM.AddGameEvent(record);
                    }       
                }
            }
            else if (!isHaveSpouce && 0 < loverNum)
            {
                // 试图向情侣求婚
                PeoPleManager mgr = Game.GameDataManager.PeopleM;
                // Courts loversList[0], the earliest lover added, while GetCurLover returns the
                // latest.
                PeopleInfo loverinfo = mgr.GetPeopleInfo(loversList[0]);
                if (loverinfo != null)
                {
                    if (UnityEngine.Random.Range(0, 100) < 75)
                    {
                        // With 75% chance both sides gain the same NormalRand(8, 2) amount of cof
                        // toward each other.
                        int addk = (int)GlobaleData.NormalRand(8, 2);
                        AddCof(loverinfo, addk);
                        loverinfo.AddCof(this, addk);
                    }

					if (UnityEngine.Random.Range(0, 100) < 85)
					{
                        // Marriage depends on the lover's cof toward this person reaching the
                        // limit, not the other way round.
                        int cofvalue = loverinfo.GetCof(this);
                        int limit = XiangQinUI.GetCofQiuHunLimit();
                        if (limit <= cofvalue)
						{
							FamilyManager.JieHun(this, loverinfo, day);

                            if (isplayerchild)
                            {
                                Debug.Log(GetName() + ":结婚： " + loverinfo.GetName());

                                var record2 = new ChildGetSpouceEvent();
                                record2.targetPeoId = PeoPleID;
                                Game.GameDataManager.GameEventM.AddGameEvent(record2);

                            }                          

						}
					}
                }        

            }
            else if (isHaveSpouce)
            {
                // 意愿强烈： 生娃
                if (FamilyManager.IsHaveBirthWish(this, Spouse(), day))
                {
                    if (GetChildrenNum() < 3)
                    {
                        FamilyManager.Qinmi(this, Spouse(), day);
                    }
                }
            }
        }

        if (!isself)
        {
            // Uses Age() at today rather than age at day; someone past retirement age who still
            // holds a job quits with 80% chance each year.
            if (GlobaleData.GetTuiXiuAge() < Age())//退休的时候辞职
            {
                if (workinfo.Worktype != WorkType.WorkType_null)
                {
                    if (UnityEngine.Random.Range(0,100) < 80)
                    {
                        ResetWorkInfo();
                    }
                }
            }
        }
    }

    public string GetWorkTypeName()
    {
        return workinfo.GetName();
    }

    /// <summary>
    /// Clears both the work type and BeginWorkTime, while ResetWorkInfo clears only the type.
    /// </summary>
    public void LeaveJob() {
        workinfo.Worktype = WorkType.WorkType_null;
        workinfo.BeginWorkTime = 0;
    }

    public WorkInfo GetWorkInfo()
    {
        return workinfo;
    }

    public SchoolInfo GetSchoolInfo()
    {
        return schoolInfo;
    }

    public bool IsStudent()
    {
        return schoolInfo.SchoolType != SchoolType.School_null;
    }

    /// <summary>
    /// Clears the type and the opened flag and removes all students from this person's own
    /// SchoolInfo object, which is reset in place rather than replaced.
    /// </summary>
    public void ResetSchoolInfo()
    {
        schoolInfo.SchoolType = SchoolType.School_null;
        schoolInfo.IsHaveOpened = false;
        schoolInfo.DelAllStudent();
    }

    public void ResetWorkInfo()
    {
        // 离职，改变工作类型
        workinfo.Worktype = WorkType.WorkType_null;
    } 

    /// <summary>
    /// The bill totals cover everything since the last call, so whatever drives the monthly cycle
    /// must call this to start a new month.
    /// </summary>
    public void ResetMonthInfo()
    {
        billinfoList.Clear();
    }

    /// <summary>
    /// Stores magnitudes, so income and spending under one type both add up, and each update puts a
    /// new BillInfo into the dictionary. Example: +200 and then -50 under one type leave 250.
    /// </summary>
    void AddBillInfo(BillType type, long v)
    {
        v = Math.Abs(v);
        BillInfo info;
        if (!billinfoList.TryGetValue(type, out info))
        {
            info = new BillInfo();
            info.billtype = type;
            info.money = v;
            billinfoList.Add(type, info);
        }
        else
        {
            BillInfo newinfo;
            newinfo = new BillInfo();
            newinfo.billtype = type;
            newinfo.money = info.money + v;
            billinfoList[type] = newinfo;
        }
    }

    public Dictionary<BillType, BillInfo> GetBillinfoList()
    {
        return billinfoList;
    }

    public void AddPeoAttr(PeoAttrInfo info)
    {
        AddPeoAttr(info.peoAttr, info.num);
    }

    public void AddPeoAttr(List<PeoAttrInfo> infolist)
    {
        for (int i = 0; i < infolist.Count; i++)
        {
            AddPeoAttr(infolist[i]);
        }
    }

    /// <summary>
    /// Adds to the raw field and caps it at offset plus maximum, so the attribute never reads above
    /// the maximum; there is no floor, and unknown types are ignored.
    /// </summary>
    public void AddPeoAttr(PeoAttr type, float v)
    {
        float initvalue = initAttrValue + GlobaleData.PeoAttrMax();

        if (type == PeoAttr.PeoAttr_qs)
        {
            qingshang += v;
            qingshang = Mathf.Min(qingshang, initvalue);
        }
        else if (type == PeoAttr.PeoAttr_zs)
        {
            zhishang += v;
            zhishang = Mathf.Min(zhishang, initvalue);
        }
        else if (type == PeoAttr.PeoAttr_yz)
        {
            yanzhi += v;
            yanzhi = Mathf.Min(yanzhi, initvalue);
        }
        else if (type == PeoAttr.PeoAttr_lx)
        {
            liangxin += v;
            liangxin = Mathf.Min(liangxin, initvalue);
        }
        else if (type == PeoAttr.PeoAttr_jk)
        {
            jiankang += v;
            jiankang = Mathf.Min(jiankang, initvalue);
        }
        else if (type == PeoAttr.PeoAttr_ms)
        {
            mingsheng += v;
            mingsheng = Mathf.Min(mingsheng, initvalue);
        }
        else if (type == PeoAttr.PeoAttr_xq)
        {
            xinqing += v;
            xinqing = Mathf.Min(xinqing, initvalue);
        }
    }

    /// <summary>
    /// Caps v at the maximum, then adds the offset; types outside the seven handled, including
    /// PeoAttr_count, are ignored.
    /// </summary>
    public void SetPeoAttr(PeoAttr type, float v)
    {
        float initvalue = GlobaleData.PeoAttrMax();
        v = Mathf.Min(v, initvalue);
        v += initAttrValue;

        if (type == PeoAttr.PeoAttr_qs)
        {
            qingshang = v;
        }
        else if (type == PeoAttr.PeoAttr_zs)
        {
            zhishang = v;
        }
        else if (type == PeoAttr.PeoAttr_yz)
        {
            yanzhi = v;
        }
        else if (type == PeoAttr.PeoAttr_lx)
        {
            liangxin = v;
        }
        else if (type == PeoAttr.PeoAttr_jk)
        {
            jiankang = v;
        }
        else if (type == PeoAttr.PeoAttr_ms)
        {
            mingsheng = v;
        }
        else if (type == PeoAttr.PeoAttr_xq)
        {
            xinqing = v;
        }
    }

    /// <summary>
    /// Returns the raw value minus the offset, or 0 for an unknown type; because every field starts
    /// at the offset, a new person reads 0 for each attribute.
    /// </summary>
    public float GetPeoAttr(PeoAttr type)
    {
        if (type == PeoAttr.PeoAttr_qs)
        {
            return qingshang - initAttrValue;
        }
        else if (type == PeoAttr.PeoAttr_zs)
        {
            return zhishang - initAttrValue;
        }
        else if (type == PeoAttr.PeoAttr_yz)
        {
            return yanzhi - initAttrValue;
        }
        else if (type == PeoAttr.PeoAttr_lx)
        {
            return liangxin - initAttrValue;
        }
        else if (type == PeoAttr.PeoAttr_jk)
        {
            return jiankang - initAttrValue;
        }
        else if (type == PeoAttr.PeoAttr_ms)
        {
            return mingsheng - initAttrValue;
        }
        else if (type == PeoAttr.PeoAttr_xq)
        {
            return xinqing - initAttrValue;
        }

        return 0;
    }

    //////////////////////////////  个人相关经济 start
    BigInteger2.BigInteger deposit = new BigInteger2.BigInteger(0); // 存款

    /// <summary>
    /// Only SetInitDeposit, AddMoney and Open change it; Save writes it as a decimal string.
    /// </summary>
    public BigInteger2.BigInteger Deposit     // 存款
    {
        get {
            return deposit;
        }

        private set {
            deposit = value;
        }
    }      

    public void SetInitDeposit(BigInteger2.BigInteger money)
    {
        Deposit = money;
    }

    /// <summary>
    /// Amounts outside the long range are recorded in the bills as long.MaxValue; the deposit
    /// itself takes the full BigInteger amount.
    /// </summary>
    public void AddMoney(BigInteger2.BigInteger money, BillType type)
    {
        Deposit += money;
        AddBillInfo(type, -long.MaxValue <= money && money <= long.MaxValue ? long.Parse(money.ToString()) : long.MaxValue);
    }
    //////////////////////////////  个人相关经济 end

    public string GetSurName() {
            return PeopleName.GetSurName(SurnameId);
        }

    /// <summary>
    /// A custom name set through NameStr wins over the generated one.
    /// </summary>
    public string GetNamestr() {
        if (NameStr == null || NameStr == string.Empty)
        {
            return PeopleName.GetName(Sex, NameId);
        }
        else
        {
            return NameStr;
        }
        }

    /// <summary>
    /// English puts the name first with a space before the surname; otherwise the surname comes
    /// first with no space.
    /// </summary>
    public override string GetName() {
        if (Game.Instance.IsEnglish()) {
            return GetNamestr() + " " + GetSurName();
        } else {
            return GetSurName() + GetNamestr();
        }
    }

    public string GetPlaceName() {
        return PeopleInfoEnum.PlaceName(PlaceType);
    }

    public XingZuo GetXingZuo() {
        return PeopleInfoEnum.GetXingZuo(DateOfBirth);
    }

    public string GetXingZuoName() {
        return PeopleInfoEnum.XingZuoName(GetXingZuo());
    }

    public int Age()
    {
        return Age2(Game.GameDataManager.Day);
    }

    /// <summary>
    /// Once dead, the death day replaces day, so age stops rising. Days lived are counted
    /// inclusively and floored at 1 before GlobaleData.GetTimeInfo turns them into a year, from
    /// which 1 is taken.
    /// </summary>
    public int Age2(int day)
    {
        if (DateOfDead != 0)
        {
            day = DateOfDead;
        }

        day = day - DateOfBirth + 1;
        day = Mathf.Max(1, day);
        return GlobaleData.GetTimeInfo(day).year - 1;
    }

    /// <summary>
    /// Each set, not only the first, rolls DateOfYuJiDead again: NormalRand(70, 5) truncated and
    /// clamped to 20..99 years of 360 days, plus PeopleInfoEnum.RandomBirthday(). Example: a roll
    /// of 72 on birth day 1000 gives 1000 + 25920 plus that extra.
    /// </summary>
    public int DateOfBirth {
        get {
            return dateofBirth;
        }
        set {
            dateofBirth = value;

            int age = (int)GlobaleData.NormalRand(70f, 5.0f);// 均值70 方差5

            age = Mathf.Max(20, age);
            age = Mathf.Min(99, age);

            DateOfYuJiDead = dateofBirth + age * 360 + PeopleInfoEnum.RandomBirthday();
		}
	}

    public TimeInfo GetBirthInfo() {
			TimeInfo timeinfo = GlobaleData.GetTimeInfo (DateOfBirth);
			return timeinfo;
		}

    public int BirthMonth() {
			return GetBirthInfo().month;
		}

    /// <summary>
    /// True only when the birth day is strictly before today.
    /// </summary>
    public bool IsBirth()
    {
        int todayDay = Game.GameDataManager.Day;
        int deathday = DateOfBirth;
        return deathday < todayDay;
    }

    /// <summary>
    /// Days since birth, and 0 for a birth day on or after day.
    /// </summary>
    public int GetBirthTotalDay(int day)
    {        
        int todayDay = day;
        int birthday = DateOfBirth;
        int ret = todayDay - birthday;
        if (ret <= 0)
        {
            return 0;
        }
        else
        {
            return ret;
        }
    }

    /// <summary>
    /// Records only the death day; the estate is shared out by DeadHandle, which YearEndSettlement
    /// calls.
    /// </summary>
    public void SetDead(int day)
    {        
        DateOfDead = day; 
        PeopleInfo spouce = Spouse();
    }

    public long GetWages() {
			return workinfo.GetWages();
		}

    /// <summary>
    /// Text 20 from LgManager is used as the format string, with the month as {0} and the day as
    /// {1}.
    /// </summary>
    public string GetBirthStr() {
        TimeInfo info = GetBirthInfo();
        string str = string.Format(LgManager.GetLgById(20), info.month, info.day);

        return str;

    }

    // 以下是基础属性
    int dateofBirth = 0;
    /// <summary>
    /// Every attribute field, current and base, starts at this offset, and the getters subtract it,
    /// so a new person reads 0.
    /// </summary>
    const float initAttrValue = 78423f;
    float qingshang = initAttrValue;
    float zhishang = initAttrValue;
    float yanzhi = initAttrValue;
    float liangxin = initAttrValue;
    float jiankang = initAttrValue;
    float mingsheng = initAttrValue;
    float xinqing = initAttrValue;
    float qingshang_base = initAttrValue;
    float zhishang_base = initAttrValue;
    float yanzhi_base = initAttrValue;
    float liangxin_base = initAttrValue;
    float jiankang_base = initAttrValue;
    float mingsheng_base = initAttrValue;
    float xinqing_base = initAttrValue;
    int xiangxing = 0;

    /// <summary>
    /// Starts at the offset so GetLearnLevel returns 0 for a new person.
    /// </summary>
    float learnlevel = initlearnlvl;

    // 以下是new属性
    List<int> spouseList = new List<int>();
    /// <summary>
    /// Lover ids in the order added: GetCurLover reads the last one and YearEndSettlement courts
    /// the first.
    /// </summary>
    List<int> loversList = new List<int>();
    List<int> oppositeSexlist = new List<int>();

    /// <summary>
    /// Kept sorted by birth day through AddChildren, which sorts after each insert.
    /// </summary>
    List<int> childrenList = new List<int>();
    /// <summary>
    /// Gene type to level; AddGene keeps the higher level for a gene already present.
    /// </summary>
    Dictionary<GeneType, int> genelist = new Dictionary<GeneType, int>();

    /// <summary>
    /// Other person's id to this person's cof toward them, stored with the initcof offset.
    /// </summary>
    Dictionary<int, int> coflist = new Dictionary<int, int>();
    List<RecordInfo> recordinfolist = new List<RecordInfo>();

    // 月列表信息
    Dictionary<BillType, BillInfo> billinfoList = new Dictionary<BillType, BillInfo>();

    /// <summary>
    /// Each person has its own WorkInfo and SchoolInfo; the reset methods change them in place and
    /// Open loads into them.
    /// </summary>
    WorkInfo workinfo = new WorkInfo();
    SchoolInfo schoolInfo = new SchoolInfo();

    /// <summary>
    /// Writes &lt;key&gt;1,2,3&lt;/key&gt; with no trailing comma; an empty list gives
    /// &lt;key&gt;&lt;/key&gt;, which StringToList reads back as empty.
    /// </summary>
    public static string ListToString(string keystr, List<int> datelist)
    {        
        string ret = string.Format("<{0}>", keystr);

        int cnt = datelist.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (i < cnt - 1)
            {
                ret = string.Format("{0}{1},", ret, datelist[i]);
            }
            else
            {
                 ret = string.Format("{0}{1}", ret, datelist[i]);
            }
        }

        ret = string.Format("{0}</{1}>", ret, keystr);

        return ret;

    }

    /// <summary>
    /// Clears the target first, so a repeat load replaces the list; empty text leaves it empty, and
    /// a non-integer entry makes int.Parse throw.
    /// </summary>
    public static void StringToList(XmlNode nodeinfo, ref List<int> datelist)
    {
        datelist.Clear();
        XmlElement listnodes = (XmlElement)nodeinfo;
        string listString = listnodes.InnerText;

        if (listString == string.Empty)
        {
            return;
        }

        string[] list = null;
        list = listString.Split(',');
        int cntlist = list.Length;
        for (int j = 0; j < cntlist; j++)
        {
            datelist.Add(int.Parse(list[j]));
        }
    }

    /// <summary>
    /// Writes scalars as attributes of a peo element, with attributes, cof and learn level in their
    /// raw offset form so Open can restore them without conversion; the id lists, coflist,
    /// genelist2, records and the school and work output follow as child elements.
    /// </summary>
    public override string Save()
    {
        string peostr = string.Format("id=\"{0}\" surnameid=\"{1}\" nameid=\"{2}\" namestr=\"{3}\" sex=\"{4}\" birth=\"{5}\" death=\"{6}\" yujideath=\"{7}\" xueli=\"{8}\" marrttime=\"{9}\" place=\"{10}\" isactive=\"{11}\" isplayerfamily=\"{12}\" follow=\"{13}\" father=\"{14}\" mother=\"{15}\" deposit=\"{16}\" qs=\"{17}\" zs=\"{18}\" yz=\"{19}\" lx=\"{20}\" jk=\"{21}\" ms=\"{22}\" xq=\"{23}\" qs_b=\"{24}\" zs_b=\"{25}\" yz_b=\"{26}\" lx_b=\"{27}\" jk_b=\"{28}\" ms_b=\"{29}\" xq_b=\"{30}\" xiangxin=\"{31}\" spouse=\"{32}\" totalchild=\"{33}\" totallover=\"{34}\" huaiyuntime=\"{35}\" huaiyunid=\"{36}\" learnlevel=\"{37}\"  isfinishlearn=\"{38}\" fuhuocount=\"{39}\" huaiyunendtime=\"{40}\" baomu=\"{41}\" >",
            PeoPleID, SurnameId, NameId, NameStr, Sex ? 1 : 0, DateOfBirth, DateOfDead, DateOfYuJiDead, (int)XueLi, MarryTime, (int)PlaceType, IsActive ? 1 : 0, IsPlayerFamily ? 1 : 0, FollowID, FatherID, MotherID, deposit.ToString(), qingshang, zhishang, yanzhi, liangxin, jiankang, mingsheng, xinqing, qingshang_base, zhishang_base, yanzhi_base, liangxin_base, jiankang_base, mingsheng_base, xinqing_base, xiangxing, SpouseID, TotalChildNum, TotalLoverNum, HuaiYunTime, HuaiYunId, learnlevel, IsFinishLearn ? 1 : 0, FuHuoCount, HuaiYunEndTime, 0);

        string spoucestr = ListToString("spoucelist", spouseList);
        string loverstr = ListToString("loverlist", loversList);
        string oppositesexstr = ListToString("oppositesexlist", oppositeSexlist);
        string childrenliststr = ListToString("childlist", childrenList);

        string cofliststr = string.Empty;
        foreach (KeyValuePair<int, int> item in coflist)
        {
            cofliststr = string.Format("{0}\n<cof id=\"{1}\" v=\"{2}\"></cof>", cofliststr, item.Key, item.Value);
        }

        string cofliststr2 = string.Format("<coflist>{0}\n</coflist>", cofliststr);


        string genelist2str = string.Empty;
        foreach (KeyValuePair<GeneType, int> item in genelist)
        {
            // Gene entries reuse the cof tag; Open reads the children of genelist2 by their id and
            // v attributes only, so the tag name does not matter.
            genelist2str = string.Format("{0}\n<cof id=\"{1}\" v=\"{2}\"></cof>", genelist2str, (int)item.Key, item.Value);
        }

        string genelist2str2 = string.Format("<genelist2>{0}\n</genelist2>", genelist2str);


        string recordinfostr = string.Empty;

        for (int i = 0; i < recordinfolist.Count; i++)
        {
            recordinfostr = string.Format("{0}\n{1}", recordinfostr, recordinfolist[i].Save());
        }

        string recordliststr = string.Format("<recordlist>{0}\n</recordlist>", recordinfostr);

        string workinfostr = GetWorkInfo().Save();
        string schinfostr = GetSchoolInfo().Save();

        // The child elements come in a fixed order, but Open finds each one by name with
        // SelectSingleNode.
        string inner = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n{6}\n{7}\n{8}",
            spoucestr,
            loverstr,
            oppositesexstr,
            childrenliststr,
            cofliststr2,
            genelist2str2,
            recordliststr,
            schinfostr,
            workinfostr);

       


        string end = string.Format("<peo {0}\n{1}\n</peo>", peostr, inner);

        return end;
    }

    /// <summary>
    /// Reads the names Save writes. A missing numeric attribute makes int.Parse throw, except
    /// fuhuocount, which defaults to 0, and a missing genelist2 is only logged. The id lists are
    /// cleared first, but coflist, genelist and recordinfolist are added to, so loading into a used
    /// instance keeps old records and Dictionary.Add throws on a repeated key.
    /// </summary>
    public override void Open(XmlElement peoElm)
    {
        PeoPleID = int.Parse(peoElm.GetAttribute("id"));
        SurnameId = int.Parse(peoElm.GetAttribute("surnameid"));
        NameId = int.Parse(peoElm.GetAttribute("nameid"));
        NameStr = peoElm.GetAttribute("namestr");
        Sex = int.Parse(peoElm.GetAttribute("sex")) == 1 ? true : false;
        // Writes dateofBirth directly so the setter does not roll a new lifespan over the saved
        // yujideath read next.
        dateofBirth = int.Parse(peoElm.GetAttribute("birth"));
        DateOfDead = int.Parse(peoElm.GetAttribute("death"));
        DateOfYuJiDead = int.Parse(peoElm.GetAttribute("yujideath"));
        XueLi = (XueLiType)int.Parse(peoElm.GetAttribute("xueli"));
        MarryTime = int.Parse(peoElm.GetAttribute("marrttime"));
        PlaceType = (PlaceType)int.Parse(peoElm.GetAttribute("place"));
        IsActive = int.Parse(peoElm.GetAttribute("isactive")) == 1 ? true : false;
        IsPlayerFamily = int.Parse(peoElm.GetAttribute("isplayerfamily")) == 1 ? true : false;
        FollowID = int.Parse(peoElm.GetAttribute("follow"));
        FatherID = int.Parse(peoElm.GetAttribute("father"));
        MotherID = int.Parse(peoElm.GetAttribute("mother"));
        deposit = new BigInteger2.BigInteger(peoElm.GetAttribute("deposit"), 10);

        qingshang = float.Parse(peoElm.GetAttribute("qs"));
        zhishang = float.Parse(peoElm.GetAttribute("zs"));
        yanzhi = float.Parse(peoElm.GetAttribute("yz"));
        liangxin = float.Parse(peoElm.GetAttribute("lx"));
        jiankang = float.Parse(peoElm.GetAttribute("jk"));
        mingsheng = float.Parse(peoElm.GetAttribute("ms"));
        xinqing = float.Parse(peoElm.GetAttribute("xq"));
        qingshang_base = float.Parse(peoElm.GetAttribute("qs_b"));
        zhishang_base = float.Parse(peoElm.GetAttribute("zs_b"));
        yanzhi_base = float.Parse(peoElm.GetAttribute("yz_b"));
        liangxin_base = float.Parse(peoElm.GetAttribute("lx_b"));
        jiankang_base = float.Parse(peoElm.GetAttribute("jk_b"));
        mingsheng_base = float.Parse(peoElm.GetAttribute("ms_b"));
        xinqing_base = float.Parse(peoElm.GetAttribute("xq_b"));
        xiangxing = int.Parse(peoElm.GetAttribute("xiangxin"));
        SpouseID = int.Parse(peoElm.GetAttribute("spouse"));
        TotalChildNum = int.Parse(peoElm.GetAttribute("totalchild"));
        TotalLoverNum = int.Parse(peoElm.GetAttribute("totallover"));

        HuaiYunTime = int.Parse(peoElm.GetAttribute("huaiyuntime"));
        HuaiYunId = int.Parse(peoElm.GetAttribute("huaiyunid"));
        learnlevel = float.Parse(peoElm.GetAttribute("learnlevel"));        
        IsFinishLearn = int.Parse(peoElm.GetAttribute("isfinishlearn")) == 1 ? true : false;
        FuHuoCount = 0;
        if (peoElm.HasAttribute("fuhuocount")) {
            FuHuoCount = int.Parse(peoElm.GetAttribute("fuhuocount"));
        }
        HuaiYunEndTime = int.Parse(peoElm.GetAttribute("huaiyunendtime"));

        StringToList(peoElm.SelectSingleNode("spoucelist"), ref spouseList);
        StringToList(peoElm.SelectSingleNode("loverlist"), ref loversList);
        StringToList(peoElm.SelectSingleNode("oppositesexlist"), ref oppositeSexlist);
        StringToList(peoElm.SelectSingleNode("childlist"), ref childrenList);

        XmlNodeList allgeneclist1info = peoElm.SelectSingleNode("coflist").ChildNodes;
        foreach (XmlElement e in allgeneclist1info)
        {
            int key = int.Parse(e.GetAttribute("id"));
            int v = int.Parse(e.GetAttribute("v"));
            coflist.Add(key, v);
        }

        if (peoElm.SelectSingleNode("genelist2") != null)
        {
            XmlNodeList allgeneclist1info2 = peoElm.SelectSingleNode("genelist2").ChildNodes;
            foreach (XmlElement e in allgeneclist1info2)
            {
                GeneType key = (GeneType)int.Parse(e.GetAttribute("id"));
                int v = int.Parse(e.GetAttribute("v"));
                genelist.Add(key, v);
            }
        }
        else
        {
            Debug.Log("not find genelist2 ");
        }

        XmlNodeList recinfodatalist = peoElm.SelectSingleNode("recordlist").ChildNodes;
        foreach (XmlElement e in recinfodatalist)
        {
            RecordInfo record;
            record = new RecordInfo();
            record.Open(e);
            recordinfolist.Add(record);
        }

        // Work and school are loaded into the existing objects from their child elements, after
        // everything else.
        workinfo.Open((XmlElement)peoElm.SelectSingleNode("work"));
        schoolInfo.Open((XmlElement)peoElm.SelectSingleNode("school"));
    }
}
