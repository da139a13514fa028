/*
 * Holds one save's family state: root and self person keys, counters stored with constant offsets,
 * and five lists of per-type records. Save and Open write and read these as a <family> XML
 * element, using matching names. Instance methods mostly act on SelfInfo and its cached parents,
 * so Open, ChangeSelfInfoKey or GeneralBaseInfo must set it first. Static methods create and link
 * PeopleInfo objects (parents, lovers, marriages, divorces, births, jobs, savings) and compute
 * birth odds from ages. Open resets daily counters on a new network date. The market GuPiao list
 * is built lazily and opened by a random draw sized by VIP level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using BigInteger2;
using DG.Tweening;

public class FamilyManager {
    public FamilyManager(){}
    int rootinfoKey;
    int selfInfoKey;

    /// <summary>
    /// Switches which person is self. Besides the key, it refreshes SelfInfo and the cached
    /// fatherInfo and motherInfo, which GetParentsCofMid, AddFatherMoney and AddMotherMoney read
    /// directly. Changing self without this call would leave those caches on the previous person's
    /// parents. A null newselfInfo throws on the first line.
    /// </summary>
    public void ChangeSelfInfoKey(PeopleInfo newselfInfo) {
        selfInfoKey = newselfInfo.PeoPleID;
        SelfInfo = newselfInfo;
        fatherInfo = SelfInfo.Father();
        motherInfo = SelfInfo.Mother();
    }
    

    //保存部分
    public string Save() {
        // Builds the attributes of the opening family tag; the trailing "> " closes it after
        // finalstr prepends "<family ". Counters are written in their stored, offset form, so Open
        // parses them back without adding or removing any offset. These attribute names are the
        // ones Open looks up, so renaming one side breaks loading.
        string p1 = string.Format("root=\"{0}\" " +
            "self=\"{1}\" " +
            "tili=\"{2}\" " +
            "addtiliday=\"{3}\"  " +
            "todaydate=\"{4}\"  " +
            "viplvl=\"{5}\" " +
            "vipexp=\"{6}\" "+
            "vipplayadssize=\"{7}\" "+
            "signsize=\"{8}\" "+
            "playergupiaosize=\"{9}\" "+
            "canuserefreshgpsize=\"{10}\" " +
            "> ",
            rootinfoKey,
            selfInfoKey,
            tili,
            addtiliday,
            todaydate,
            viplvl,
            vipexp,
            vipplayadssize,
            signsize,
            playergupiaosize,
            CanUseRefreshGPSize
            );
        //房产
        string p2 = string.Empty;
        // Each record's own Save output goes on its own line inside the wrapper element. An empty
        // list still writes an empty wrapper, which Open relies on because it uses
        // SelectSingleNode's result without a null check.
        for (int i = 0; i < fangchanList.Count; i++)
        {
            p2 = string.Format("{0}\n{1}", p2, fangchanList[i].Save());
        }
        string p2_1 = string.Format("<fangchanlist>{0}\n</fangchanlist>",p2);

        //产业
        string p3 = string.Empty;
        for (int i = 0; i < produceinfolist.Count; i++)
        {
            p3 = string.Format("{0}\n{1}", p3, produceinfolist[i].Save());
        }
        string p3_1 = string.Format("<producelist>{0}\n</producelist>", p3);

        //研究列表存储
        string p4 = string.Empty;
        for (int i = 0; i < shiyancellinfolist.Count; i++)
        {
            p4 = string.Format("{0}\n{1}", p4, shiyancellinfolist[i].Save());
        }
        string p4_1 = string.Format("<shiyancellinfolist>{0}\n</shiyancellinfolist>",p4);

        //市场股票列表
        string p5 = string.Empty;
        for (int i = 0; i < shichanggupiaolist.Count; i++)
        {
            p5 = string.Format("{0}\n{1}",p5,  shichanggupiaolist[i].Save());
        }
        string p5_1 = string.Format("<shichanggupiaolist>{0}\n</shichanggupiaolist>",p5);
        
        //玩家持有股票列表
        string p6 = string.Empty; 
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            p6 = string.Format("{0}\n{1}",p6, playergupiaolist[i].Save());
        }
        string p6_1 = string.Format("<playergupiaolist>{0}\n</playergupiaolist>",p6);
        
        // Open finds each wrapper by name, so the order of the five wrappers here does not matter
        // to loading.
        string p99 = string.Format("{0}\n{1}\n{2}\n{3}\n{4}",p2_1,
            p3_1,p4_1,
            p5_1,p6_1);

        string finalstr = string.Format("<family {0}\n{1}\n</family>", p1, p99);
        return finalstr;
    }

    /// <summary>
    /// Restores the state written by Save. The self key is resolved through PeopleM straight away,
    /// so people data must already be loaded; ChangeSelfInfoKey then also fills the parent caches.
    /// </summary>
    public void Open(XmlElement peoElm)
    {
        // A missing or non-numeric attribute makes Parse throw, leaving the fields read so far
        // already overwritten.
        rootinfoKey = int.Parse(peoElm.GetAttribute("root"));
        selfInfoKey = int.Parse(peoElm.GetAttribute("self"));
        PeoPleManager peoplem = Game.GameDataManager.PeopleM;
        ChangeSelfInfoKey(peoplem.GetPeopleInfo(selfInfoKey));
        tili = int.Parse(peoElm.GetAttribute("tili"));
        addtiliday = int.Parse(peoElm.GetAttribute("addtiliday"));

        // Each list is cleared before refilling, so opening over existing state replaces it
        // instead of appending. SelectSingleNode gives null when the child element is missing, and
        // the ChildNodes access after it then throws.
        fangchanList.Clear();
        var p0 = peoElm.SelectSingleNode("fangchanlist");
        var nodelist = p0.ChildNodes;
        // The foreach casts every child to XmlElement, so any non-element child node, such as a
        // comment, throws InvalidCastException.
        foreach (XmlElement node in nodelist)
        {
            FangChanInfo info = new FangChanInfo();
            info.Open(node);
            fangchanList.Add(info);
        }

        produceinfolist.Clear();
        var p1 = peoElm.SelectSingleNode("producelist");
        var nodelist1 = p1.ChildNodes;
        foreach (XmlElement node in nodelist1)
        {
            ProduceInfo info = new ProduceInfo();
            info.Open(node);
            produceinfolist.Add(info);
        }

        shiyancellinfolist.Clear();
        var p2 = peoElm.SelectSingleNode("shiyancellinfolist");
        var nodelist2 = p2.ChildNodes;
        foreach (XmlElement node in nodelist2)
        {
            ShiYanCellInfo info = new ShiYanCellInfo();
            info.Open(node);
            shiyancellinfolist.Add(info);
        }
        
        shichanggupiaolist.Clear();
        var sp0 = peoElm.SelectSingleNode("shichanggupiaolist");
        var snodelist0 = sp0.ChildNodes;
        foreach (XmlElement node in snodelist0)
        {
            GuPiaoCellInfo info = new GuPiaoCellInfo();
            info.Open(node);
            shichanggupiaolist.Add(info);
        }
        // Market and held records share the GuPiaoCellInfo type and are told apart only by the
        // wrapper element they were read from.
        playergupiaolist.Clear();
        var sp1 = peoElm.SelectSingleNode("playergupiaolist");
        var snodelist1 = sp1.ChildNodes;
        foreach (XmlElement node in snodelist1)
        {
            GuPiaoCellInfo info = new GuPiaoCellInfo();
            info.Open(node);
            playergupiaolist.Add(info);
        }
     
        // todaydate must be read before the date check below compares it with the current network
        // date.
        todaydate = int.Parse(peoElm.GetAttribute("todaydate"));
        viplvl = long.Parse(peoElm.GetAttribute("viplvl"));
        vipexp = long.Parse(peoElm.GetAttribute("vipexp"));
        vipplayadssize = int.Parse(peoElm.GetAttribute("vipplayadssize"));
        signsize = int.Parse(peoElm.GetAttribute("signsize"));
        playergupiaosize = long.Parse(peoElm.GetAttribute("playergupiaosize"));
        CanUseRefreshGPSize = int.Parse(peoElm.GetAttribute("canuserefreshgpsize"));
        // Today comes from the network time source rather than the device clock.
        DateTime curtime = Game.Instance.NetWorkTime.GetCurrentTime();
        int curdatetoday = GlobaleData.ConverTodayDate(curtime.Month,curtime.Day);
        // When the saved day key differs from today's, the per-day counters start over: VIP ad
        // plays return to zero and the sign flag clears. Example: a save from one day loaded on
        // the next makes GetTodayVipAdsSize 0 and GetIsHaveSign false.
        if (curdatetoday != todaydate) {//如果不一样 说明是新的一天了，需要重置重数据哦
            todaydate = curdatetoday;
            ResetVIPPlayAdsSize();
            SetIsHaveSign(false);
        }
    }
    //保存部分结束

    public int CanUseRefreshGPSize{
        get;
        set;
    }

    /// <summary>
    /// Number of market entries RefreshIsOpenState may open: 6 plus the VIP bonus. VIP level 0
    /// gives 6; level 3 gives 6 + (1 + 3) = 10.
    /// </summary>
    public long GetShiChangShowGuPiaoSize() {
        //6只稳定的股票+vip大于0级给予额外的数量
        VIPBUffInfo buffinfo = GetVIPBuffInfo();
        return 6 + buffinfo.shichanggupiaosize;
    }

    //股票开始
    public long GetPlayerShowGuPiaoSize() {
        // playergupiaosize is stored offset by initplayergupiaonum, so this subtraction gives the
        // real allowance. It starts at 1000 because the field is initialised to that constant plus
        // 1000.
        return playergupiaosize - initplayergupiaonum;
    }

    /// <summary>
    /// Allowance left after the shares currently held. Example: allowance 1000 with holdings of 300
    /// and 200 gives 500. Nothing here clamps the result, so it goes negative if holdings exceed
    /// the allowance.
    /// </summary>
    public long GetCanUseGuPiaoSize() {
        long sum = GetPlayerShowGuPiaoSize();
        long useNum = sum - GetHaveUseGuPiaoSize();
        return useNum;
    }
    /// <summary>
    /// The offset is additive, so adding to the stored value raises the shown allowance by the same
    /// amount.
    /// </summary>
    public void AddPlayerGuPiaoSize(long addnum) {
        playergupiaosize += addnum;
    }
    /// <summary>
    /// Sums GetShowNum over every held entry, the same total GetCurPlayerGuPiaoNum returns.
    /// </summary>
    public long GetHaveUseGuPiaoSize() {
        long shiyanItemUseNum = 0;
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            shiyanItemUseNum += playergupiaolist[i].GetShowNum();
        }
        return shiyanItemUseNum;
    }
    //股票结束

    public bool GetIsHaveSign() {
        // signsize is kept as 0 or 1; any nonzero value counts as signed.
        if(signsize == 0) {
            return false;
        }
        return true;
    }
    public void SetIsHaveSign(bool b) {
        signsize = b == true ? 1:0;
    }
    /// <summary>
    /// Puts the stored counter back to its offset, so GetTodayVipAdsSize reads 0; Open calls it on
    /// a day change.
    /// </summary>
    private void ResetVIPPlayAdsSize() {
        vipplayadssize = initvipadssize;
    }
    
    /// <summary>
    /// Ads played today, with the stored offset removed.
    /// </summary>
    public int GetTodayVipAdsSize() {
        return vipplayadssize - initvipadssize;
    }

    /// <summary>
    /// Increments without checking GetVipPlayAdsLimit; that limit is a separate static value for
    /// callers to compare against.
    /// </summary>
    public void AddTodayVipAdsSize() {
       vipplayadssize++;
    }
    /// <summary>
    /// Stored tili and playergupiaosize carry these offsets. Getters subtract them and setters add
    /// them, so callers see tili starting at 0 and the allowance at 1000. Example: SetTiLi(100)
    /// stores 100 + inittili, and GetTiLi returns 100.
    /// </summary>
    const int inittili = 3624;
    const long initplayergupiaonum = 6750;
    public int GetTiLi() {
        return tili-inittili;
    }
    /// <summary>
    /// Adds v, then caps the stored value at the stored form of GetTiLiMax, so this call never
    /// lifts the shown value above the max. A negative v is not floored. Example: max 170, current
    /// 160, AddTiLi(30) gives 170.
    /// </summary>
    public void AddTiLi(int v) {
        tili += v;
        tili = Mathf.Min(GetTiLiMax()+inittili,tili);
    }
    /// <summary>
    /// Sets without a cap; YearBeginSettlement passes GetTiLiMax and GeneralBaseInfo passes 100.
    /// </summary>
    public void SetTiLi(int v) {
        this.tili = v+inittili;
    }
    /// <summary>
    /// Used by AddVipExp on level-up; puts stored exp back to its offset, so GetVipExp reads 0.
    /// </summary>
    private void ResetVipExp() {
        vipexp = initvipexp;
    }
    public long GetVipExp() {
        return vipexp-initvipexp;
    }

    /// <summary>
    /// viplvl is stored offset by initviplvl, and the field starts equal to that offset, so a new
    /// state is level 0.
    /// </summary>
    public long GetVipLvl() {
        return (viplvl - initviplvl);
    }

    public int GetPlayadsAddVipExp() {
        return 11;
    }
    public int GetSignAddVipScore() {
        return 1;
    }
    public static int GetVipPlayAdsLimit() {
        return 10;
    }

    /// <summary>
    /// Adds v to the current level's exp. If the sum reaches the level's cap from
    /// GetCurLvlMaxVIPExp and the level is at most GetMaxVIPLvl() − 1, the level rises by one and
    /// exp restarts at 0; any overflow is discarded. Otherwise the sum is kept. isuplvl is only
    /// ever set to true, so the caller must initialise it. Example: level 0 (cap 49) with 40 exp
    /// and v = 11 gives sum 51, then level 1 with exp 0. One call raises at most one level.
    /// </summary>
    public void AddVipExp(int v,ref bool isuplvl) { 
       long  curmaxvipexp = GetCurLvlMaxVIPExp();
       long  curvipexp = GetVipExp();
       long  sum = curvipexp+v;
       long  theremindexp = sum - curmaxvipexp;
       int  maxviplvl = GetMaxVIPLvl() -1;
  
        if(0 <= theremindexp && GetVipLvl()<=maxviplvl) {
            viplvl += 1;
            ResetVipExp();
            isuplvl = true;
        } else {
            vipexp = sum + initvipexp;
        }
    }

    /// <summary>
    /// Exp cap for the current level, read from a 16-entry table covering levels 0 to 15. The clamp
    /// to [0, GetMaxVIPLvl()] keeps the index inside the table. Example: level 3 gives 80.
    /// </summary>
    public long GetCurLvlMaxVIPExp() {
        int[] lvlexpdata = new int[]{49,60,70,
        80,90,100,
        120,140,160,
        180,250,400,
        500,600,700,
        800}; 
        int viplvl = (int)GetVipLvl();
        viplvl = Mathf.Min(viplvl,GetMaxVIPLvl());
        viplvl = Mathf.Max(0,viplvl);
        return lvlexpdata[viplvl];
    }

    /// <summary>
    /// Highest VIP level. The exp table and GetVIPBuffInfo clamp to it, and AddVipExp stops
    /// level-ups once it is reached.
    /// </summary>
    public int GetMaxVIPLvl() {
        return 15;
    }
    //VIP积分逻辑结束

    //初始化
    private const int initviplvl = 4179;
    /// <summary>
    /// Offsets for stored VIP level, VIP exp and the daily ad counter. Their fields below start at
    /// the same values, so each reads zero in a new state.
    /// </summary>
    private const int initvipexp = 2241;
    private const int initvipadssize = 482;
    public void Reset() {
        
    }

    /// <summary>
    /// The fields below hold stored forms. tili, viplvl, vipexp, vipplayadssize and
    /// playergupiaosize include the offsets above, so read them through their getters.
    /// </summary>
    int tili = inittili;
    /// <summary>
    /// Owned fangchan records, at most one per FangchanType, because BuyFangChan and
    /// AddFangChanInfo reject duplicates.
    /// </summary>
    List<FangChanInfo> fangchanList = new List<FangChanInfo>();
    /// <summary>
    /// Game day of the last tili add; IsCanAddTiLi compares its year with the current one.
    /// </summary>
    int addtiliday = 0;
    List<ProduceInfo> produceinfolist = new List<ProduceInfo>();
    List<ShiYanCellInfo> shiyancellinfolist = new List<ShiYanCellInfo>();
    
    /// <summary>
    /// Market entries, one per GuPiaoType after RefreshShiChangGuPiaoList. Their IsOpen flags
    /// decide what GetCanUseShiChangGuPiaoList shows and how GetPlayerGuPiaoMoney values held
    /// shares.
    /// </summary>
    List<GuPiaoCellInfo> shichanggupiaolist = new List<GuPiaoCellInfo>();
    /// <summary>
    /// Player holdings, at most one per GuPiaoType since BuyGuPiao merges into an existing entry.
    /// </summary>
    List<GuPiaoCellInfo> playergupiaolist = new List<GuPiaoCellInfo>();
    /// <summary>
    /// Day key from GlobaleData.ConverTodayDate; Open compares it with today's to detect a new day.
    /// </summary>
    int todaydate = 0;
    long playergupiaosize = 6750 +1000;//玩家可以分期购买,自带1000当初始金额，这些金额只能购买股票
    long viplvl = 4179;
    long vipexp = 2241;
    int vipplayadssize = 482;
    int signsize = 0;

    /// <summary>
    /// Start-of-year reset: tili is refilled to its current maximum and the refresh count to
    /// GetCanUseRefreshGPSizeMax.
    /// </summary>
    public void YearBeginSettlement() {
        SetTiLi(GetTiLiMax());
        CanUseRefreshGPSize = GetCanUseRefreshGPSizeMax();
    }

    public int GetCanUseRefreshGPSizeMax() {
        return 3;
    }
    public void YearEndSettlementt() {
         //计算家庭产业
        for (int i = 0; i < produceinfolist.Count; i++)
        {
            // End-of-year pass: unlocked produce entries are settled first. Then, if SelfInfo is
            // usable, close relatives' affection toward SelfInfo may drop at random.
            ProduceInfo info = produceinfolist[i];
            if(info.IsUnLock) {
                info.JiDuEndSettlementt();
            }
        }
        if(PeopleInfo.IsCanUse(SelfInfo)) {
            // Gathers the spouse, opposite-sex contacts, parents and children. Entries failing
            // PeopleInfo.IsCanUse are dropped below. The list is not de-duplicated, so someone
            // returned by two of these calls is rolled twice.
            List<CellDataInfo> tempList = new List<CellDataInfo>();
            tempList.Add(SelfInfo.Spouse());
            SelfInfo.GetOppositeSexList(ref tempList);
            tempList.Add(SelfInfo.Father());
            tempList.Add(SelfInfo.Mother());
            SelfInfo.GetChildrenList(ref tempList);
            int spouseID = SelfInfo.SpouseID;

            List<PeopleInfo> prarlist = new List<PeopleInfo>();
            for (int i = 0;i<tempList.Count;i++) {
                // The cast expects each entry to be a PeopleInfo or null; any other CellDataInfo
                // subtype throws InvalidCastException.
                PeopleInfo peo = (PeopleInfo)tempList[i];
                if(PeopleInfo.IsCanUse(peo)) {
                    prarlist.Add(peo);
                }
            }
            for (int i = 0; i < prarlist.Count; i++)//年末好感概率下降
            {
                PeopleInfo peo = prarlist[i];
                int curcof = peo.GetCof(SelfInfo);
                // Only positive affection can drop. The chance of −3 is 25% for the spouse and 35%
                // for others, but 20% for the father or mother, since that check comes last. A
                // separate 1-in-100 roll takes off 2 more, so both drops can land in one year.
                if(0 < curcof) {
                    int rate = 25;
                    if(spouseID != peo.PeoPleID) {
                        rate = 35;
                    }
                    if(peo.PeoPleID == SelfInfo.FatherID || peo.PeoPleID == SelfInfo.MotherID) {
                        rate = 20;
                    }
                    if(UnityEngine.Random.Range(0,100) < rate) {
                        peo.AddCof(SelfInfo,-3);
                    }
                    if(UnityEngine.Random.Range(0,100)  == 88) {
                        peo.AddCof(SelfInfo,-2);
                    }
                }

            }
        }
    }
    /// <summary>
    /// Allows one tili add per game year: it returns false when the recorded add day falls in the
    /// current year. SetAddTiLiTime records that day, and nothing here calls it, so callers must do
    /// so after adding.
    /// </summary>
    public bool IsCanAddTiLi() {
        TimeInfo addtilitimeinfo = GlobaleData.GetTimeInfo(addtiliday);
        TimeInfo curtimeinfo = Game.GameDataManager.GetTimeInfo();
        if(addtilitimeinfo.year == curtimeinfo.year) {
            return false;
        }
        return true;
    }
    public void SetAddTiLiTime(int day) {
        addtiliday = day;
    }
    

    /// <summary>
    /// Current self person. The private setter is used by ChangeSelfInfoKey and GeneralBaseInfo;
    /// Open goes through ChangeSelfInfoKey.
    /// </summary>
    public PeopleInfo SelfInfo {get; private set;}
    /// <summary>
    /// Cached parents of SelfInfo, refreshed only by ChangeSelfInfoKey and GeneralBaseInfo.
    /// AddFatherMoney and AddMotherMoney null-check them.
    /// </summary>
    PeopleInfo fatherInfo;
    PeopleInfo motherInfo;
    
    /// <summary>
    /// rootinfoKey is the father's ID when set by GeneralBaseInfo, or the saved value after Open.
    /// </summary>
    public PeopleInfo GetRootPeopleInfo() {
        return Game.GameDataManager.PeopleM.GetPeopleInfo(rootinfoKey);
    }


    /// <summary>
    /// Tili cap is 150, plus 20 per VIP level, plus GetAddTili of each owned fangchan record.
    /// Example: VIP 2 with one owned record adding 30 gives 150 + 40 + 30 = 220. Calling it also
    /// rewrites IsHaveTemp through GetFangChanList.
    /// </summary>
    public int GetTiLiMax() {
        int val = 150;
        VIPBUffInfo vipbuffinfo = GetVIPBuffInfo();
        val += vipbuffinfo.addtilivalue;
        List<CellDataInfo> fclist = new List<CellDataInfo>();
        GetFangChanList(ref fclist);
        for(int i = 0;i<fclist.Count;i++){
            FangChanInfo info = (FangChanInfo)fclist[i];
            if(info.IsHaveTemp) {
                val += info.GetAddTili();
            }
        }
        return val;
    }

    /// <summary>
    /// Bonuses come from the VIP level clamped to 0..15. Level 0 gets no extra market entries and
    /// no starting money. Level n &gt; 0 gets n + 1 extra market entries, 300000 + 100000n starting
    /// money, and n for the two rates. Tili is 20n at every level. Example: level 2 gives 3
    /// entries, 40 tili and 500000 money.
    /// </summary>
    public VIPBUffInfo GetVIPBuffInfo() {
        VIPBUffInfo info = new VIPBUffInfo();
        int viplvl = (int)GetVipLvl();
        viplvl = Mathf.Min(viplvl,GetMaxVIPLvl());
        viplvl = Mathf.Max(0,viplvl);
        int lvl = viplvl;
        info.shichanggupiaosize = 1 + viplvl;
        if(viplvl==0) {
            info.shichanggupiaosize = 0;
        }
        info.addtilivalue = viplvl * 20;
        info.begingameaddmoney = 300000 + viplvl * 100000;
        if(viplvl == 0) {
            info.begingameaddmoney = 0;
        }
        info.shiyanshirate = lvl*1;
        info.sellgupiaoprice = lvl*1;
        return info;
    }
    /// <summary>
    /// True when SelfInfo is usable. Otherwise it shows error text 416, unless istips is false, and
    /// returns false.
    /// </summary>
    public bool IsCanClick(bool istips = true) {
        if(PeopleInfo.IsCanUse(SelfInfo)) {
            return true;
        } else {
            if(istips) {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(416),LogType.LogType_error);
            }
        }
        return false;
    }
    /// <summary>
    /// Appends new entries, one per GanHuoType from xiwan up to but not including max; nothing is
    /// stored here.
    /// </summary>
    public void GetGanHuoList(ref List<CellDataInfo> datalist) {
        for (GanHuoType i = GanHuoType.GanHuoType_xiwan; i < GanHuoType.GanHuoType_max; i++)
        {
            GanHuoCellInfo info = new GanHuoCellInfo();
            info.GanHUoType = i;
            datalist.Add(info);
        }
    }
    /// <summary>
    /// Appends one entry per FangChanType from taoer up to max. An owned type appends its stored
    /// record, flagged IsHaveTemp true. An unowned type appends a new record flagged false. These
    /// placeholders are not stored, so a type only becomes owned through BuyFangChan.
    /// </summary>
    public void GetFangChanList(ref List<CellDataInfo> datalist) {
        for (FangChanType i = FangChanType.FangChanType_taoer; i < FangChanType.FangChanType_max; i++) 
        {
            FangChanInfo fcinfo = null;
            for (int j = 0; j < fangchanList.Count; j++)
            {
                FangChanInfo d = fangchanList[j];
                if(d.FangchanType == i) {
                    fcinfo =  d;
                    break;
                }
            }
            if(fcinfo == null){
                FangChanInfo info = new FangChanInfo();
                info.FangchanType = i;
                info.IsHaveTemp = false;
                datalist.Add(info);
            } else {
                fcinfo.IsHaveTemp = true;
                datalist.Add(fcinfo);
            }
        }
    }

    /// <summary>
    /// Counts owned records; with one record per type this is also the number of owned types.
    /// </summary>
    public int GetPlayerFhangChanSize() {
        return fangchanList.Count;
    }

    /// <summary>
    /// Returns false for a type already owned, before firing any target. On success it fires the
    /// buyroom001 target, plus buyroom002 for any type at or after zhubao in enum order, then
    /// stores the record.
    /// </summary>
    public bool BuyFangChan(FangChanInfo info) {
        for (int j = 0; j < fangchanList.Count; j++)
        {
            FangChanInfo d = fangchanList[j];
            if(d.FangchanType == info.FangchanType) {
                return false;
            }
        }
        Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_buyroom001);
        if(FangChanType.FangChanType_zhubao <= info.FangchanType) {
            Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_buyroom002);
        }
        AddFangChanInfo(info);
        return true;
    }

    /// <summary>
    /// Repeats the duplicate check, so direct calls also keep one record per type.
    /// </summary>
    private void AddFangChanInfo(FangChanInfo info) {
        for (int j = 0; j < fangchanList.Count; j++)
        {
            FangChanInfo d = fangchanList[j];
            if(d.FangchanType == info.FangchanType) {
                return;
            }
        }
        fangchanList.Add(info);
    }

    /// <summary>
    /// Same pattern as GetFangChanList without a flag: the stored record if present, else an
    /// unstored placeholder of that type.
    /// </summary>
    public void GetShiYanList(ref List<CellDataInfo> datalist) {
        for (ShiYanType i = ShiYanType.ShiYan_qs; i < ShiYanType.ShiYan_max; i++)
        {
            ShiYanCellInfo scinfo = null;
            for (int j = 0; j < shiyancellinfolist.Count; j++)
            {
                ShiYanCellInfo d = shiyancellinfolist[j];
                if(d.SHIYanType == i) {
                    scinfo =  d;
                    break;
                }
            }
            if(scinfo == null){
                ShiYanCellInfo info = new ShiYanCellInfo();
                info.SHIYanType = i;
                datalist.Add(info);
            } else {
                datalist.Add(scinfo);
            }
        }
    }

    /// <summary>
    /// Ignores a record whose type is already stored, keeping the earlier one.
    /// </summary>
    public void AddShiYanCellInfo(ShiYanCellInfo info) {
        for (int j = 0; j < shiyancellinfolist.Count; j++)
        {
            ShiYanCellInfo d = shiyancellinfolist[j];
            if(d.SHIYanType == info.SHIYanType) {
                return;
            }
        }
        shiyancellinfolist.Add(info);
    }

    /// <summary>
    /// Same pattern as GetShiYanList over ProduceType from ProduceType_0 up to max.
    /// </summary>
    public void GetProduceList(ref List<CellDataInfo> datalist) {
        for (ProduceType i = ProduceType.ProduceType_0; i < ProduceType.ProduceType_max; i++) 
        {
            ProduceInfo info = null;
            for (int j = 0; j < produceinfolist.Count; j++)
            {
                ProduceInfo d = produceinfolist[j];
                if(d.Producetype == i) {
                    info =  d;
                    break;
                }
            }
            if(info == null){
                ProduceInfo ppinfo = new ProduceInfo();
                ppinfo.Producetype = i;
                datalist.Add(ppinfo);
            } else {
                datalist.Add(info);
            }
        }
    }

    public void AddProduceInfo(ProduceInfo info) {
        for (int j = 0; j < produceinfolist.Count; j++)
        {
            ProduceInfo d = produceinfolist[j];
            if(d.Producetype == info.Producetype) {
                return;
            }
        }
        // The openproduce target fires only when a new type is actually added.
        produceinfolist.Add(info);
        Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_openproduce);
    }

    public void DelAllShiChangGuPiao() {
        shichanggupiaolist.Clear();
    }

    public void DelAllPlayerGuPiao() {
        playergupiaolist.Clear();
    }

    /// <summary>
    /// Creates an entry without storing it; the caller decides which list, if any, it joins.
    /// </summary>
    public GuPiaoCellInfo CreateGuPiaoCellInfo(GuPiaoType gptype) {
        GuPiaoCellInfo info = new GuPiaoCellInfo();
        info.GupiaoType = gptype;
        return info;
    }

    //刷新股票开市情况
    public void RefreshIsOpenState() {
        
        // Closes every market entry first, so entries that fail IsCanOpen end up closed.
        for(int i = 0;i<shichanggupiaolist.Count;i++) {
            GuPiaoCellInfo info = shichanggupiaolist[i];
            info.IsOpen = false;
        }
        // Candidates are entries whose type SelfInfo's age allows, kept in list order.
        List<GuPiaoCellInfo> shichanggupiaolist0 = new List<GuPiaoCellInfo>();
        for(int i = 0;i<shichanggupiaolist.Count;i++) {
            GuPiaoCellInfo info = shichanggupiaolist[i];
            if(IsCanOpen(info.GupiaoType)) {
                shichanggupiaolist0.Add(info);
            }
        }
        int limitshowsize = (int)GetShiChangShowGuPiaoSize();
        int showsize = 0;
        // Opens candidates by sequential selection. Each opens with probability (slots left) /
        // (candidates left), and the loop stops once limitshowsize are open. Example: limit 6 with
        // 10 candidates gives a 6/10 first chance, then 5/9 if it opened or 6/9 if not. When slots
        // left equal candidates left the rate reaches 1. A limit above the candidate count makes
        // every rate exceed 1.
        for(int i = 0,max = shichanggupiaolist0.Count;i<max;i++) {
            GuPiaoCellInfo info = shichanggupiaolist0[i];
            float rate = (limitshowsize - showsize)*1.0f /(max - i);
            info.IsOpen = false;
            if(UnityEngine.Random.Range(0.0f,1.0f) < rate) {
                info.IsOpen = true;
                showsize++;
            }
            if(limitshowsize <= showsize) {
                break;
            }
        }
        Debug.Log(string.Format("本轮开市股票数量:{0} , 实际开市数量：{1}",limitshowsize,showsize));
    }

    //是否可以上架市场
    public bool IsCanOpen(GuPiaoType type) {
        // Unlocks GuPiaoType values by how many years SelfInfo is past adult age. At or under
        // adult age, types up to 6 (as ints) are allowed. The cut-off then grows in steps (≤1 year
        // → 7, ≤4 → 8, … ≤35 → 18), and after 35 years every type is allowed. Example: adult age
        // plus 3 years gives chengnianage 3, so types up to 8. Throws if SelfInfo is null.
        int playerage = SelfInfo.Age();
        int chengnianage = playerage - GlobaleData.GetAdultAge(); 
        if(chengnianage <= 0) {
            if((int)type <= 6) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 1) {
            if((int)type <= 7) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 4) {
            if((int)type <= 8) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 6) {
            if((int)type <= 9) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 8) {
            if((int)type <= 10) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 12) {
            if((int)type <= 11) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 14) {
            if((int)type <= 12) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 18) {
            if((int)type <= 13) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 22) {
            if((int)type <= 14) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 25) {
            if((int)type <= 15) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 28) {
            if((int)type <= 16) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 32) {
            if((int)type <= 17) {
                return true;
            }
            return false;
        }
        if(chengnianage <= 35) {
            if((int)type <= 18) {
                return true;
            }
            return false;
        }
        return true;
    }

    //刷新市场股票
    public void RefreshShiChangGuPiaoList(bool isfirst) {
        // Ensures one market entry per GuPiaoType from GuPiao_001 to max, keeping existing entries
        // and their data. It then closes all entries, sets sell rates, and reopens a random
        // subset. With isfirst, a rate is stored for every year from GlobaleData.GetBeginYear() to
        // the current year and the init events are added. Otherwise only the current year gets a
        // rate.
        GlobaleData.ResetRandSeed();
        for(GuPiaoType i = GuPiaoType.GuPiao_001;i<GuPiaoType.GuPiao_max;i++) {
            bool ishase = false; 
            for(int j = 0;j<shichanggupiaolist.Count;j++) {
                GuPiaoCellInfo info = shichanggupiaolist[j];
                if(info.GupiaoType == i) {
                    ishase = true;
                    break;
                }
            }
            if(!ishase) {
                GuPiaoCellInfo info = new GuPiaoCellInfo();
                info.GupiaoType = i;
                shichanggupiaolist.Add(info);
            }
        }
        for(int j = 0;j<shichanggupiaolist.Count;j++) {
            GuPiaoCellInfo info = shichanggupiaolist[j];
            info.IsOpen = false;
        }
        TimeInfo curtime = Game.GameDataManager.GetTimeInfo();
        int curyaar = GlobaleData.GetTimeInfo(Game.GameDataManager.Day).year;
        for(int j = 0;j<shichanggupiaolist.Count;j++) {
            GuPiaoCellInfo info = shichanggupiaolist[j];
            int beginYear = curtime.year;
            int endYear = beginYear;
            if(isfirst) {
                beginYear = GlobaleData.GetBeginYear();
                endYear = curtime.year;
            }
        
            for(int i = beginYear;i<=endYear;i++) {
              float rate = Game.GameDataManager.GameEventM.HandleGuPiaoPrice(info,curyaar,!isfirst);
              info.SetSellRate(i,rate);
            }
        }
        // Opening is decided after prices are set, so closed entries still receive rates.
        RefreshIsOpenState();
        if(isfirst) {
            Game.GameDataManager.GameEventM.AddInitEvent();
        }
    }


    //获得玩家当前持有的股票上的总金额
    public BigInteger GetPlayerGuPiaoMoney() {
        // Values each holding at the market's current sell price when its type is open, and at its
        // own buy price otherwise. Example: 100 shares open at 12 gives 1200; if closed with buy
        // price 10 it gives 1000.
        BigInteger sum = 0;
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            GuPiaoCellInfo gninfo = playergupiaolist[i];
            GuPiaoCellInfo shichangguninfo = GetCanUseShiChangGuPiaoInfo(gninfo.GupiaoType); 
            if(shichangguninfo != null) {
                sum += gninfo.GetShowNum() * shichangguninfo.GetCurSellPrice() ;
            } else {
                sum += gninfo.GetShowNum() * gninfo.GetBuyPrice(); 
            }
        }
        return sum;
    }
    //获得玩家当前持有的股票总数量
    public long  GetCurPlayerGuPiaoNum() {
        // Total shares held across all types.
        long  sum = 0;
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            sum += playergupiaolist[i].GetShowNum();
        }
        return sum;
    }

    /// <summary>
    /// Per-member cost breakdown filled by GetHomeKaiXiao; total_cost is the sum of the other five
    /// fields.
    /// </summary>
    public struct KaiXiaoInfo
    {
        public long f_cost;
        public long m_cost;
        public long s_cost;
        public long self_cost;
        public long c_cost;
        public long total_cost;
    }

    //家庭开销
    public long GetHomeKaiXiao(ref KaiXiaoInfo kaixiaoinfo) {

        // Every field is zeroed first, so absent or unusable members contribute 0 and a reused
        // struct keeps no old values.
        kaixiaoinfo.f_cost = 0;
        kaixiaoinfo.m_cost = 0;
        kaixiaoinfo.s_cost = 0;
        kaixiaoinfo.self_cost = 0;
        kaixiaoinfo.c_cost = 0;
        kaixiaoinfo.total_cost = 0;
        PeopleInfo f_info = SelfInfo.Father();
        PeopleInfo m_info = SelfInfo.Mother();
        PeopleInfo son_daughter_info = SelfInfo.Spouse();
        List<CellDataInfo>  children_list = new List<CellDataInfo>();
        SelfInfo.GetChildrenList(ref children_list);
        // Father costs a tenth of wages with a floor of 500, or 500 when wages are not positive.
        // Mother below costs a ninth with a floor of 600. Example: father wages 8000 gives 800;
        // 3000 gives 500.
        if(PeopleInfo.IsCanUse(f_info)) {
            long money = f_info.GetWages();
            if(0 < money) {
                long cost = money/10;
                cost = (long)Mathf.Max(500,cost);
                kaixiaoinfo.f_cost = cost;
            } else {
                kaixiaoinfo.f_cost = 500;
            }
        }
        if(PeopleInfo.IsCanUse(m_info)) {
            long money = m_info.GetWages();
            if(0 < money) {
                long cost = money/9;
                cost = (long)Mathf.Max(600,cost);
                kaixiaoinfo.m_cost = cost;
            } else {
                kaixiaoinfo.m_cost = 600;
            }
        }
        // For the spouse, Sex true means an eighth of wages with a floor of 1600, plus 10 per yz
        // point. Otherwise it is a ninth with a floor of 1100, plus 3 per point. SelfInfo's own
        // cost also depends on having a usable spouse: 2000 or 1500 with one, 2500 or 2000
        // without, chosen by SelfInfo.Sex.
        if(PeopleInfo.IsCanUse(son_daughter_info)) {
            long money = son_daughter_info.GetWages();
            float yzval = son_daughter_info.GetPeoAttr(PeoAttr.PeoAttr_yz);
            if(0 < money) {
                //男孩大概是1500+元  女孩1000+ + 颜值影响  
                if(son_daughter_info.Sex) {
                    long cost = money/8;
                    cost = (long)Mathf.Max(1600,cost);
                    kaixiaoinfo.s_cost = cost + (long)(yzval*10);
                } else {
                    long cost = money/9;
                    cost = (long)Mathf.Max(1100,cost);
                    kaixiaoinfo.s_cost = cost + (long)(yzval*3);
                }

            } else {
                if(son_daughter_info.Sex) {
                    kaixiaoinfo.s_cost = 1600 + (long)(yzval*10);
                } else {
                    kaixiaoinfo.s_cost = 1100 + (long)(yzval*3);
                }
            }
            if(SelfInfo.Sex) {
                kaixiaoinfo.self_cost = 2000;
            } else {
                kaixiaoinfo.self_cost = 1500;
            }


        } else {
            if(SelfInfo.Sex) {
                kaixiaoinfo.self_cost = 2500;
            } else {
                kaixiaoinfo.self_cost = 2000;
            }
        }


        // Each child not adult on the current day adds 1500 (Sex true) or 1300. Adult children add
        // nothing here but count as income in GetHomeShouRu.
        int curday = Game.GameDataManager.Day;
        for(int i = 0;i<children_list.Count;i++) {
            PeopleInfo pinfo = (PeopleInfo)children_list[i];
            if(pinfo.IsAdult(curday) == false) {
                //cost计算
                if(pinfo.Sex) {
                    kaixiaoinfo.c_cost += 1500;
                } else {
                    kaixiaoinfo.c_cost += 1300;
                }
            }
        }
        // x*12/10*10 in long arithmetic gives about twelve times x, rounded down to a multiple of
        // 10, applied to each part before totalling. Example: 505 → 6060/10 = 606 → 6060; 507 →
        // 6084/10 = 608 → 6080.
        kaixiaoinfo.f_cost = kaixiaoinfo.f_cost*12/10 * 10;
        kaixiaoinfo.m_cost = kaixiaoinfo.m_cost*12/10 * 10;
        kaixiaoinfo.s_cost = kaixiaoinfo.s_cost*12/10 * 10;
        kaixiaoinfo.self_cost = kaixiaoinfo.self_cost*12/10 * 10;
        kaixiaoinfo.c_cost = kaixiaoinfo.c_cost*12/10 * 10;
    


        kaixiaoinfo.total_cost = kaixiaoinfo.f_cost+kaixiaoinfo.m_cost+
        kaixiaoinfo.s_cost+kaixiaoinfo.self_cost+kaixiaoinfo.c_cost;
        return kaixiaoinfo.total_cost;

    }

    /// <summary>
    /// Income comes from adult children only. Each with positive wages gives wages/15 (Sex true) or
    /// wages/11, and the sum gets the same ×12 rounding as GetHomeKaiXiao. Example: one Sex-true
    /// child with wages 3000 gives 200, then 2400.
    /// </summary>
    public long GetHomeShouRu() {
        long shouru = 0;
        List<CellDataInfo>  children_list = new List<CellDataInfo>();
        SelfInfo.GetChildrenList(ref children_list);
        int curday = Game.GameDataManager.Day;
        for(int i = 0;i<children_list.Count;i++) {
            PeopleInfo pinfo = (PeopleInfo)children_list[i];
            if(pinfo.IsAdult(curday)) {
                long money = pinfo.GetWages();
                if(0 < money) {
                    int pass = 11;
                    if(pinfo.Sex) {
                        pass = 15;
                    }
                    long everymonthsend_aim = money/pass;
                    shouru += everymonthsend_aim;
                }
            }
        }
        return shouru * 12/10 * 10;
    }
    //获得玩家当前持有的某类股票数量
    public long  GetPlayerCurGuPiaoNumByType(GuPiaoType type) {
        // Returns the count of the first held entry of that type, or 0 when none; BuyGuPiao keeps
        // at most one per type.
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            GuPiaoCellInfo guInfo = playergupiaolist[i];
            if(guInfo.GupiaoType == type) {
                return guInfo.GetShowNum();
            }
        }
        return 0;
    }
    //获得市场股票列表中开市的股票数量
    public int GetCurCanUseShiChangGuPiaoNum() {
        int size = 0;
        for (int i = 0; i < shichanggupiaolist.Count; i++)
        {
            GuPiaoCellInfo gpinfo = shichanggupiaolist[i];
            if(gpinfo.IsOpen) {
                size++;
            }
        }
        return size;
    }
    //获得市场该股票当前最新的信息
    public GuPiaoCellInfo GetCanUseShiChangGuPiaoInfo(GuPiaoType gptype) {
        
        // Returns null both when the type is absent and when it is closed, so callers cannot tell
        // the two apart. GetPlayerGuPiaoMoney falls back to the buy price in either case.
        for (int i = 0; i < shichanggupiaolist.Count; i++)
        {
            GuPiaoCellInfo gpinfo = shichanggupiaolist[i];
            if(gpinfo.GupiaoType == gptype) {
                if(!gpinfo.IsOpen) {
                    return null;
                }
                return gpinfo;
            }
        }
        return null;
    }
    //获得市场股票列表 上架的
    public void GetCanUseShiChangGuPiaoList(ref List<CellDataInfo> datalist) {
        // An empty market is built on first use with isfirst true, which back-fills prices from
        // the begin year and adds the init events.
        if(shichanggupiaolist.Count == 0) {
            RefreshShiChangGuPiaoList(true);
        }
        for (int i = 0; i < shichanggupiaolist.Count; i++)
        {
            GuPiaoCellInfo gpinfo = shichanggupiaolist[i];
            if(gpinfo.IsOpen) {
                datalist.Add(shichanggupiaolist[i]);
            }
        }
    }

    //获得玩家持有的股票列表
    public void GetPlayerGuPiaoList(ref List<CellDataInfo> datalist) {
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            datalist.Add(playergupiaolist[i]);
        } 
    }
    //购买之后加个记录
    public void BuyGuPiao(long buynum,GuPiaoCellInfo buygupiaoinfo) {
        // Merges into an existing holding of the same type, or creates one, calls InitHaveNum and
        // stores it. BuyEvent then gets the count and the market entry's GetSellRate. History
        // records one buy per call, not per share.
        GuPiaoCellInfo oldgpinfo = null;
        for (int i = 0; i < playergupiaolist.Count; i++)
        {
            GuPiaoCellInfo gupinfo = playergupiaolist[i];
            if(gupinfo.GupiaoType == buygupiaoinfo.GupiaoType) {
                oldgpinfo = gupinfo;
                break;
            }
        }
        if(oldgpinfo == null) {
            oldgpinfo = new GuPiaoCellInfo();
            oldgpinfo.GupiaoType = buygupiaoinfo.GupiaoType;
            oldgpinfo.InitHaveNum();
            playergupiaolist.Add(oldgpinfo);
        }
        oldgpinfo.BuyEvent(buynum,buygupiaoinfo.GetSellRate());
        AddBuyOrSellHistoryData(GuPiaoOpeType.GuPiaoOpeType_buy,buygupiaoinfo.GupiaoType);
    }
    //卖股票之后加个记录
    public void SellGuPiao(long sellnum,GuPiaoCellInfo sellgupoiaoinfo) {
        // If the sale leaves zero or fewer shares, the player's entry of that type is removed
        // outright, so selling more than held also just removes it. Otherwise sellnum is
        // subtracted from the passed entry, which must be the player's holding for the count to
        // change there.
        long shengyushuliang = sellgupoiaoinfo.GetShowNum() - sellnum;
        if(shengyushuliang <= 0) {
            for (int i = 0; i < playergupiaolist.Count;i++)
            {
                GuPiaoCellInfo info = playergupiaolist[i];
                if(info.GupiaoType == sellgupoiaoinfo.GupiaoType) {
                    playergupiaolist.RemoveAt(i);
                    break;
                }
            }
        } else {
            sellgupoiaoinfo.AddHaveNum(-sellnum);
        }
        AddBuyOrSellHistoryData(GuPiaoOpeType.GuPiaoOpeType_sell,sellgupoiaoinfo.GupiaoType);
    }

    public void AddBuyOrSellHistoryData(GuPiaoOpeType opetype,GuPiaoType type) {
        
        // Logs one buy or sell against the market entry of that type for the current game year;
        // nothing happens when the market has no such entry.
        int y = Game.GameDataManager.GetTimeInfo().year;
        for (int i = 0; i < shichanggupiaolist.Count; i++)
        {
            GuPiaoCellInfo gpinfo = shichanggupiaolist[i];
            if(gpinfo.GupiaoType == type) {
                if(opetype == GuPiaoOpeType.GuPiaoOpeType_buy) {
                    gpinfo.PushBuyData(y,1);
                } else {
                    gpinfo.PushSellData(y,1);
                }
                return;
            }
        } 
    }

    /// <summary>
    /// Clears the buy/sell history on every market entry.
    /// </summary>
    public void ResetAllShiChangBuySell() {
        for (int i = 0; i < shichanggupiaolist.Count; i++)
        {
            GuPiaoCellInfo gpinfo = shichanggupiaolist[i];
            gpinfo.ResetBuySellInfo();
        } 
    }
    /// <summary>
    /// Full wipe for a new life: market, holdings, produce, fangchan and shiyan records, and all
    /// target data. Market history is reset before the market list is cleared.
    /// </summary>
    public void DelOldPlayerData_newlife() {
      ResetAllShiChangBuySell();
      shichanggupiaolist.Clear();//市场股票列表
      playergupiaolist.Clear();//玩家股票
      produceinfolist.Clear();
      fangchanList.Clear();
      shiyancellinfolist.Clear();
      Game.GameDataManager.TargetInfoM.DeleteAllData();
    }

    /// <summary>
    /// Lighter wipe: holdings, produce and targets are cleared. Market entries (with history
    /// reset), fangchan and shiyan records are kept.
    /// </summary>
    public void DelOldPlayerData_jicheng() {
      ResetAllShiChangBuySell();
      playergupiaolist.Clear();//玩家股票
      produceinfolist.Clear();
      Game.GameDataManager.TargetInfoM.DeleteAllData();
    }

    /// <summary>
    /// Builds a new family. It wipes old data, creates random parents, marries them in the past and
    /// gives them children over time. It then creates SelfInfo, born on dateofbirth, with savings,
    /// education, attributes and the chaogu job. Finally it replays yearly settlement for the
    /// siblings. The current game day is "now", with 360 days per year.
    /// </summary>
    public void GeneralBaseInfo(int dateofbirth) {
        DelOldPlayerData_newlife();
        GlobaleData.ResetRandSeed();
        Debug.Log("init familyinfo");
        int everyyear_gameday = 360;
        int curtimeday = Game.GameDataManager.Day;
        PeoPleManager people_mana = Game.GameDataManager.PeopleM;
        fatherInfo = people_mana.GeneralPeopleInfo(true);
        int beginage = 20;
        // Father is 20 to 34, since int Range excludes its max. Mother is drawn from a normal
        // distribution around the father's age with spread 3, then clamped to 20..40.
        int fatherage = UnityEngine.Random.Range(beginage,35);
        int motherage = (int)GlobaleData.NormalRand(fatherage,3);
        motherage = Mathf.Max(beginage,motherage);
        motherage = Mathf.Min(40,motherage);
        DateTime curtime = Game.Instance.NetWorkTime.GetCurrentTime();
        // Stores today's key, so the next Open on the same day does not reset the daily counters.
        todaydate = GlobaleData.ConverTodayDate(curtime.Month,curtime.Day);
        //爸爸妈妈学历随机
        XueLiType fatherXueli = XueLiType.XueLi_null;
        // Father education: 50% daxue, 25% gaozhong, 10% chuzhong, 7% xiaoxue, 5% youeryuan; the
        // last 3% stay XueLi_null.
        int fxuelirand = UnityEngine.Random.Range(0,100);
        if(fxuelirand < 50) {
            fatherXueli  = XueLiType.XueLi_daxue;
        } else if(fxuelirand < 75) {
            fatherXueli  = XueLiType.XueLi_gaozhong;
        } else if(fxuelirand < 85) {
            fatherXueli  = XueLiType.XueLi_chuzhong;
        } else if(fxuelirand < 92) {
            fatherXueli  = XueLiType.XueLi_xiaoxue;
        } else if(fxuelirand < 97) {
            fatherXueli  = XueLiType.XueLi_youeryuan;
        }
        // Mother starts from a uniform random value. Then 70% set her one step below the father
        // (floored at 0), 18% equal to him, and 7% one step above (capped at daxue). The remaining
        // 5% keep the uniform value.
        XueLiType motherXueli = (XueLiType)UnityEngine.Random.Range(0,(int)XueLiType.XueLi_max);
        fxuelirand = UnityEngine.Random.Range(0,100);
        if(fxuelirand < 70) {
            int f = ((int)fatherXueli)-1;
            f = Mathf.Max(0,f);
            motherXueli = (XueLiType)f;
        } else if(fxuelirand < 88){
            motherXueli = fatherXueli;
        } else if(fxuelirand < 95) {
            int m = ((int)fatherXueli)+1;
            m = Mathf.Min(m,(int)XueLiType.XueLi_daxue);
            motherXueli = (XueLiType)m;
        }

        SetTiLi(100);
        fatherInfo.IsFinishLearn = true;
        fatherInfo.Sex = false;
        fatherInfo.XueLi = fatherXueli;
        fatherInfo.SetLearnLevel(GetLearnLvlByXueLi(fatherInfo.XueLi,UnityEngine.Random.Range(0,PeopleInfoEnum.GetSchoolMaxLvl()),UnityEngine.Random.Range(0.1f,0.4f)));
        for(PeoAttr i = PeoAttr.PeoAttr_qs;i<PeoAttr.PeoAttr_max;i++) {
            // Each attribute is drawn from [90+5x, 160+5x) for the father and [80+5x, 150+5x) for
            // the mother, x being the XueLi value.
            int val = UnityEngine.Random.Range(90+((int)fatherInfo.XueLi)*5,160+((int)fatherInfo.XueLi)*5);
            fatherInfo.SetPeoAttr(i,val);
        }
        fatherInfo.SurnameId = PeopleName.RandomSurName();
        fatherInfo.NameId = PeopleName.RandomName(fatherInfo.Sex);
        // Birth day is now minus age×360, plus a random birthday offset.
        fatherInfo.DateOfBirth = GlobaleData.GetDaysByOffset(curtimeday,-fatherage*everyyear_gameday+PeopleInfoEnum.RandomBirthday());
        fatherInfo.PlaceType = PeopleInfoEnum.RandomPlace();
        FindWork(fatherInfo,false);
        // SetInitDespot runs after FindWork because savings are based on the job's wages.
        SetInitDespot(fatherInfo);
        fatherInfo.IsPlayerFamily = true;
        motherInfo = people_mana.GeneralPeopleInfo(true);
        motherInfo.IsFinishLearn = true;
        motherInfo.Sex = true;
        motherInfo.XueLi = motherXueli;
        motherInfo.SetLearnLevel(GetLearnLvlByXueLi(motherInfo.XueLi,UnityEngine.Random.Range(0,PeopleInfoEnum.GetSchoolMaxLvl()),UnityEngine.Random.Range(0.08f,0.41f)));
        for(PeoAttr i = PeoAttr.PeoAttr_qs;i<PeoAttr.PeoAttr_max;i++) {
            int val = UnityEngine.Random.Range(80+((int)motherInfo.XueLi)*5,150+((int)motherInfo.XueLi)*5);
            motherInfo.SetPeoAttr(i,val);
        }
        motherInfo.SurnameId = PeopleName.RandomSurName();
        motherInfo.NameId = PeopleName.RandomName(motherInfo.Sex);
        motherInfo.DateOfBirth = GlobaleData.GetDaysByOffset(curtimeday,-motherage*everyyear_gameday+PeopleInfoEnum.RandomBirthday());
        motherInfo.PlaceType = fatherInfo.PlaceType;
        FindWork(motherInfo,false);
        SetInitDespot(motherInfo);
        // The mother's place is copied from the father and then, with 15% chance, re-rolled; her
        // savings are already set by then.
        if(UnityEngine.Random.Range(0,100) < 15) {
            motherInfo.PlaceType = PeopleInfoEnum.RandomPlace();
        }
        //开始结婚
        rootinfoKey = fatherInfo.PeoPleID;
        
        int fatherbirthday = fatherInfo.DateOfBirth;
        int motherbirthday = motherInfo.DateOfBirth;

        // Marriage may start once the later-born parent is 19 (beginage − 1 years) and must be at
        // least a year before now; the clamp keeps it no later than that day. Example: now 36000
        // and later birth 20000 give lovestart 26840, and the marriage day is drawn from [26840,
        // 35640).
        int limitbirthoffset = (beginage-1)*everyyear_gameday;

        int lovestart = Mathf.Max(fatherbirthday+limitbirthoffset,motherbirthday+limitbirthoffset);
        int todaytimeday = curtimeday - everyyear_gameday;
        int marrydaytime = UnityEngine.Random.Range(lovestart,todaytimeday);
        marrydaytime = Mathf.Min(todaytimeday,marrydaytime);

        //------开始结婚
        JieHun(fatherInfo,motherInfo,marrydaytime);

        
        //----检查父母生小孩,可能玩家自动出生大排期
        
        int bigxueli = Mathf.Max((int)fatherInfo.XueLi,(int)motherInfo.XueLi);
        // Sibling pass: from 300 days after marriage until 16 years past now, each step rolls
        // GetAutoBitrhChildWish for that day. A birth moves the next try 750..899 days on, and a
        // miss moves it one year. SelfInfo is born separately below.
        int childdalta = marrydaytime+300;
        while(childdalta < todaytimeday+everyyear_gameday*17) {
            if(GetAutoBitrhChildWish(fatherInfo,motherInfo,childdalta)) {
                PeopleInfo child = BirthChild(fatherInfo,motherInfo,childdalta);
                childdalta =childdalta+ UnityEngine.Random.Range(everyyear_gameday*2+30,everyyear_gameday*2+180); 
                
            } else {
                childdalta += everyyear_gameday;
            }
        }

        //---生小孩结束
             
        SelfInfo = BirthChild(fatherInfo,motherInfo,dateofbirth);
        SelfInfo.SetInitDeposit(2000000);
        selfInfoKey = SelfInfo.PeoPleID;
        XueLiType selfxueli = XueLiType.XueLi_youeryuan;
        // Self education: 50% daxue, 38% gaozhong, 7% chuzhong, 3% xiaoxue, else the default
        // youeryuan.
        fxuelirand = UnityEngine.Random.Range(0,100);
        if(fxuelirand < 50) {
            selfxueli  = XueLiType.XueLi_daxue;
        } else if(fxuelirand < 88) {
            selfxueli  = XueLiType.XueLi_gaozhong;
        } else if(fxuelirand < 95) {
            selfxueli  = XueLiType.XueLi_chuzhong;
        } else if(fxuelirand < 98) {
            selfxueli  = XueLiType.XueLi_xiaoxue;
        } 
        SelfInfo.XueLi = selfxueli;
        // A total drawn from [260+20x, 450) is split by FenValue into one value per PeoAttr, and
        // only positive parts are added.
        int totalPeoAttr = UnityEngine.Random.Range(260+((int)SelfInfo.XueLi)*20,450);
        List<int> values = new List<int>();
        GlobaleData.FenValue(ref values,totalPeoAttr,(int)PeoAttr.PeoAttr_max);
        for(PeoAttr i = PeoAttr.PeoAttr_qs;i<PeoAttr.PeoAttr_max;i++) 
        {
            int val = values[(int)i];
            if(0 < val) {
                SelfInfo.AddPeoAttr(i,val);
            }
        }
        SelfInfo.SetLearnLevel(GetLearnLvlByXueLi(SelfInfo.XueLi,UnityEngine.Random.Range(0,PeopleInfoEnum.GetSchoolMaxLvl()),UnityEngine.Random.Range(0.1f,0.4f)));
        Game.GameDataManager.AdultEvent();
        WorkInfo workInfo = SelfInfo.GetWorkInfo();
        workInfo.Worktype = WorkType.workType_chaogu;
        // Siblings are the father's children other than self; each gets yearly settlement replayed
        // up to today.
        List<CellDataInfo> childrenlist = new List<CellDataInfo>();
        fatherInfo.GetChildrenList(ref childrenlist);
		for (int i = 0; i < childrenlist.Count; i++)
		{
			PeopleInfo peo = (PeopleInfo)childrenlist[i];
            if(peo.PeoPleID != selfInfoKey)
			    InitParentsChildData((PeopleInfo)childrenlist[i]);
		}
    }
    /// <summary>
    /// Replays YearEndSettlement every 360 days from the child's birth day up to but not including
    /// today; a child born today or later gets none.
    /// </summary>
    private void InitParentsChildData(PeopleInfo child) {
        int beginday = child.DateOfBirth;
        int curday = Game.GameDataManager.Day;
        int everyyear_gameday = 360;
        for(int i = beginday;i<curday;i+= everyyear_gameday){
            child.YearEndSettlement(i);
        }
        
    }
    /// <summary>
    /// Creates a partner of the opposite Sex for targetinfo and links them both ways as
    /// opposite-sex contacts and lovers. Starting affection is near
    /// XiangQinUI.GetCofBiaoBaiLimit(). The new person has parent IDs 0 and is not marked as player
    /// family.
    /// </summary>
    public static PeopleInfo GeneralLover(PeopleInfo targetinfo) {
        XueLiType xueli = targetinfo.XueLi;
        int everyyear_gameday = 360;
        PeoPleManager peoM = Game.GameDataManager.PeopleM;
        PeopleInfo info = peoM.GeneralPeopleInfo(true);
        info.Sex = !targetinfo.Sex;
        info.SurnameId = PeopleName.RandomSurName();
        info.NameId = PeopleName.RandomName(info.Sex);
        info.PlaceType = PeopleInfoEnum.RandomPlace();
        // Birth falls −3..+2 years from the target's (int Range excludes 3), plus a birthday
        // offset.
        info.DateOfBirth = targetinfo.DateOfBirth + UnityEngine.Random.Range(-3,3) *everyyear_gameday + PeopleInfoEnum.RandomBirthday();
        info.IsPlayerFamily = false;
        // Each attribute is drawn from 80% to 120% of the target's value. Example: a target value
        // of 100 gives 80..120.
        for(int i = 0;i<(int)PeoAttr.PeoAttr_max;i++) {
            PeoAttr pa = (PeoAttr)i;
            float val = targetinfo.GetPeoAttr(pa);
            float offset0 = val * 0.8f;
            float offset1 = val*1.2f;
            float rval = UnityEngine.Random.Range(offset0,offset1);
            info.SetPeoAttr(pa,rval);
        }
        info.XueLi = XueLiType.XueLi_null;
        XueLiType fatherXueli = XueLiType.XueLi_null;
        // Education: 50% one step below the target (floored at 0), 35% equal, 5% one step above
        // (capped at daxue); the last 10% stay XueLi_null.
        int fxuelirand = UnityEngine.Random.Range(0,100);
        if(fxuelirand < 50) {
            int f = ((int)xueli)-1;
            f = Mathf.Max(0,f);
            fatherXueli = (XueLiType)f;
        } else if(fxuelirand < 85){
            fatherXueli = xueli;
        } else if(fxuelirand < 90) {
            int m = ((int)xueli)+1;
            m = Mathf.Min(m,(int)XueLiType.XueLi_daxue);
            fatherXueli = (XueLiType)m;
        }
        info.XueLi = fatherXueli;
        info.SetLearnLevel(GetLearnLvlByXueLi(info.XueLi,UnityEngine.Random.Range(0,PeopleInfoEnum.GetSchoolMaxLvl()),UnityEngine.Random.Range(0.1f,0.4f)));

    
        FindWork(info,false);
        SetInitDespot(info);
        info.FatherID = 0;
        info.MotherID = 0;
        targetinfo.AddOppositeSex(info);
        info.AddOppositeSex(targetinfo);
        targetinfo.AddLovers(info);
        info.AddLovers(targetinfo);
        int biaobaicof = XiangQinUI.GetCofBiaoBaiLimit();
        // Range(x − 10, x + 11) gives x − 10 through x + 10, and the same amount is applied in
        // both directions.
        biaobaicof = UnityEngine.Random.Range(biaobaicof-10,biaobaicof+11);
        targetinfo.AddCof(info,biaobaicof);
        info.AddCof(targetinfo,biaobaicof);
        return info;
    }
    //初始化赋予存款
    public static void SetInitDespot(PeopleInfo peo) {
        // Starting savings use a saving rate drawn from a normal distribution (mean 0.15 for Sex
        // true, 0.18 otherwise, spread 0.06), clamped to [0.05, 0.4]. The rate is multiplied by
        // wages, by (age − GetWorkAge()) and by 9, then rounded down to hundreds. Below working
        // age the deposit is 10..999. Example: rate 0.2, wages 5000, 3 years gives 1000 × 3 × 9 =
        // 27000.
        bool issex = peo.Sex;
        float soufeirate =  issex ? GlobaleData.NormalRand(0.15f,0.06f) : GlobaleData.NormalRand(0.18f,0.06f);
        soufeirate = Mathf.Max(0.05f,soufeirate);
        soufeirate = Mathf.Min(0.4f,soufeirate);
        long everymonthsend_aim = peo.GetWages();
        int age = peo.Age();
    
        int workage = GlobaleData.GetWorkAge();
        int workageday = age - workage;
        if(workageday <= 0) {
            peo.SetInitDeposit(UnityEngine.Random.Range(10,1000));
            return;
        }
        long far = (long)(soufeirate * everymonthsend_aim) * workageday * 9;
        far = far/100 * 100;
        peo.SetInitDeposit(far);
        Debug.Log(peo.GetName() + "初始存款：" + far.ToString());
    }

    //随机性格
    public static string RandomPeoAttr(PeopleInfo info,int dir,int rate,List<PeoAttr> attrlist = null,int type = 0) {
        // With a rate% chance, changes one attribute by 2, 3 or 4 (92%, 5%, 3%) times dir. The
        // attribute comes from attrlist when it is non-empty, else from any PeoAttr. Returns
        // PeoAttrChange's text, or an empty string when nothing changed.
        string resstr = string.Empty;
        if(UnityEngine.Random.Range(0,100) < rate) {
            int rindex = UnityEngine.Random.Range(0,(int)PeoAttr.PeoAttr_max);
            if(attrlist != null && 0 <attrlist.Count) {
                int kkk = attrlist.Count;
                int rrr = UnityEngine.Random.Range(0,kkk);
                rindex = (int)attrlist[rrr];
            }
            int rval = 2;
            int rrand = UnityEngine.Random.Range(0,100);
            if(rrand < 5) {
                rval = 3;
            } else if(rrand < 8) {
                rval = 4;
            }
            rval *= dir; 
            List<PeoAttrInfo> temppalist = new List<PeoAttrInfo>();
            PeoAttrInfo peoaArr = new PeoAttrInfo((PeoAttr)rindex,rval);
            temppalist.Add(peoaArr);
            info.AddPeoAttr(temppalist);
            resstr = PeopleInfoEnum.PeoAttrChange(temppalist,type);
        }
        return resstr;
    }
    //随机好感
    public static string RandomHaoGanDu(PeopleInfo peo0,PeopleInfo peo1,int dir,float rate = 1f) {
        // With a probability of about rate, changes peo0's affection toward peo1 by 1 or 2 times
        // dir; peo1's side is untouched. Returns the text, or an empty string.
        string resstr = string.Empty;
        if(UnityEngine.Random.Range(0.0f,1) < (rate)) {
            int rval = UnityEngine.Random.Range(1,3);
            rval *=dir;
            resstr = LgManager.AddHaoGanduStr(rval);
            peo0.AddCof(peo1,rval);
        } 
        return resstr;
    }

    //爬树概率计算方式
    public static float GetBirthChildRate(PeopleInfo peo0,PeopleInfo peo1,bool isvipbuff) {
        // Returns 0 unless the pair has the needed Sex split and both are adult by Age().
        // Otherwise it returns the product of both GetBirthRate values.
        PeopleInfo peoFather = peo0;
        PeopleInfo peoHusband = peo1;
        if(peo0.Sex) {
            peoFather = peo1;
            peoHusband = peo0;
        }
        //保证传入的peo1是女性
        if(!peoHusband.Sex) {
            return 0;
        }
        //都在成年
        int adult = GlobaleData.GetAdultAge();
        if(peoFather.Age() < adult || 
            peoHusband.Age() < adult) {
            return 0;
        }
        float rate = GetBirthRate(peo0) * GetBirthRate(peo1);
        if(isvipbuff) {
            rate = rate ;
        }
        return rate;
    }

    //生育率
    public static float GetBirthRate(PeopleInfo peo) {
        // Uses the person's current age; GetBirthRate2 does the same for a given age.
        return GetBirthRate(peo.Age(),peo.Sex);
    }


    

    //新的爬树代码
    public static bool GetAutoBitrhChildWish(PeopleInfo peo,PeopleInfo peo1,int day) {
        
        // Both rolls must pass, and && skips the wish roll when IsCanBitrh fails.
        if(IsCanBitrh(peo,peo1,day) && IsHaveBirthWish(peo,peo1,day)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// One random roll against GetTwoBirthRate for the given day; each call uses one random value
    /// and logs both numbers.
    /// </summary>
    public static bool IsCanBitrh(PeopleInfo peo,PeopleInfo peo1,int day) {//必须满足的条件
        //进行系数计算 ----
        float rate = GetTwoBirthRate(peo,peo1,day);
        float rand = UnityEngine.Random.Range(0.0f,1.0f);
        Debug.Log("怀孕几率："+ rate + "   随机值:"+rand);
        return rand < rate;
    }

    //根据年龄计算出两者之间的系数
    public static float GetTwoBirthRate(PeopleInfo peo,PeopleInfo peo1,int day) {
        // Ages are taken at the given day through Age2, so past days can be simulated as
        // GeneralBaseInfo does. Example: rates 0.4 and 0.45 give 0.18.
        int age =  peo.Age2(day);
        int age1 = peo1.Age2(day);
        float val = GetBirthRate2(peo,age);//主要生育系数
        float val1 = GetBirthRate2(peo1,age1);
        float rate = val*val1;
        return rate;
    }
    //生育意愿--与孩子个数影响
    public static bool IsHaveBirthWish(PeopleInfo peo,PeopleInfo peo1,int day) {
        // The wish falls with the number of children peo has by that day and with the higher XueLi
        // of the two. A draw over [0, 1 + n² × (maxXueLi + 1) × 1.25) must be under 0.5. Example:
        // no children gives 0.5; one child with max XueLi 3 gives a range of 6, about 8%.
        int haveBirthNum = peo.GetChildrenNum2(day);
        
        int lvl0 = (int)peo.XueLi;
        int lvl1 = (int)peo1.XueLi;

        int xueliBigger = Mathf.Max(lvl0,lvl1);
        float ditubi = (xueliBigger + 1) * 1.25f;
        float diyurudiv = 1.0f;
        float fenziadd = diyurudiv + ((haveBirthNum*haveBirthNum) * ditubi);

        float rand = UnityEngine.Random.Range(0.0f,fenziadd);
        if(rand < 0.5f) {
            return true;
        }
        return false;
    }
    //生育率
    public static float GetBirthRate2(PeopleInfo peo,int age) {
        return GetBirthRate(age,peo.Sex);
    }
    //生育率
    public static float GetBirthRate(int age,bool sex) {
        // Returns 0 under adult age. For Sex true, ages up to 35 use ParabolaFunc with 0.4 and
        // 0.44, and later ages use LinearFunc segments split at 70. The final Max keeps the result
        // at least 0.28 after 35. Sex false mirrors this with 45, 0.45 and 0.504, segments split
        // at 80, and a floor of 0.30.
        int adult = GlobaleData.GetAdultAge();
        if(age < adult) {
            return 0;
        }
         if(sex == true) {//女性
            float bottom = 0.150f;
            float bottomend = 0.280f;
            float peak = 0.4f;
            int peakval = 35;
            if(adult <= age && age <= peakval) {
                return GlobaleData.ParabolaFunc(adult,peakval,peak,peak*1.1f,age);
            }
            int bottomval = 70;
            float rate = GlobaleData.LinearFunc(peakval,bottomval,peak,bottom,age);
            if(bottomval < age) {
                rate = GlobaleData.LinearFunc(bottomval,150,bottom,bottomend,age);
            }
            rate = Mathf.Max(rate,bottomend);
            return rate;
        }
        float fbottom = 0.20f;
        float fbottomend = 0.30f;
        float fpeak = 0.450f;
        int fpeakval = 45;
        if(adult <= age && age <= fpeakval) {
            return GlobaleData.ParabolaFunc(adult,fpeakval,fpeak,fpeak*1.12f,age);
        }
        int fbottomval = 80;
        float frate = GlobaleData.LinearFunc(fpeakval,fbottomval,fpeak,fbottom,age);
        if(fbottomval < age) {
            frate = GlobaleData.LinearFunc(fbottomval,250,fbottom,fbottomend,age);
        }
        frate = Mathf.Max(frate,fbottomend);
        return frate;
    }

    //生成某等级的所有工作
    public static void GeneralWorkList(int lvl,ref List<WorkInfo> worklist) {
        // One WorkInfo per WorkType from chushi through the last type before max, each at level
        // lvl with its own random seed.
        GlobaleData.ResetRandSeed();
        for (WorkType i = WorkType.WorkType_chushi; i <= WorkType.WorkType_max - 1; i++)
        {
            WorkInfo info = new WorkInfo();
            info.Worktype = i;
            info.SetUseLvl(lvl);
            info.Seed = UnityEngine.Random.Range(100,10000000);
            worklist.Add(info);
        }
    }

    //更新工作
    public static WorkInfo FindWork(PeopleInfo peoinfo,bool isReport) {
        //查看所有可用的工作
        GlobaleData.ResetRandSeed();
        // Chooses a level cap: usually 10, 15 on an 8% roll, 20 on rolls 21..24, and 30, 25, 28 or
        // 23 on the single values 88, 77, 66 and 44. It then gathers every job from the cap down
        // to level 0 that IsAllFuHe accepts. Returns null when none fit.
        int worklvlmax = PeopleInfoEnum.GetWorkMaxLvl();
        List<WorkInfo> list  = new List<WorkInfo>();
    
        int maxworklvllimit = 10;
        int rm = UnityEngine.Random.Range(0,100);
        if(rm < 8) {//出现大佬
            maxworklvllimit = 15;
        } else if(20 < rm && rm < 25) {
            maxworklvllimit = 20;
        } else if(rm == 88) {
            maxworklvllimit = 30;
        } else if(rm == 77) {
            maxworklvllimit = 25;
        } else if(rm == 66) {
            maxworklvllimit = 28;
        } else if(rm == 44) {
            maxworklvllimit = 23;
        }
    
        for(int i = maxworklvllimit;0<=i;i--) {//选择最高级别
                List<WorkInfo> temp  = new List<WorkInfo>();
                GeneralWorkList(i,ref temp);
                for(int j = 0;j<temp.Count;j++) {
                    WorkInfo will = temp[j];
                    if(will.IsAllFuHe(peoinfo,will.GetLevel())) {
                        list.Add(will);
                    }
                }
                temp.Clear();
        }
        if(list.Count == 0 ) {
            Debug.Log("没有任何符合的工作");
            return null;
        }
        // Sort keys: wages descending, then level descending, then Worktype descending.
        list.Sort(delegate(WorkInfo x,WorkInfo y){ 
            WorkInfo x0 = x;
            WorkInfo y0 = y;


            if(x0.GetWages() != y0.GetWages()) {
                return y0.GetWages().CompareTo(x0.GetWages());
            }  
            if(x0.GetLevel() != y0.GetLevel()) {
                return y0.GetLevel().CompareTo(x0.GetLevel());
            }
            return y0.Worktype.CompareTo(x0.Worktype);
        });
        // Picks among the top quarter, capped at 10 and at least 1. Example: 30 candidates give 7;
        // 2 candidates give 0, raised to 1.
        int showsize = list.Count/4;
        showsize = Mathf.Min(10,showsize);
        showsize = Mathf.Max(1,showsize);
        List<WorkInfo> bestlist = new List<WorkInfo>();
        for (int i = 0; i < showsize; i++) 
        {
            bestlist.Add(list[i]);
        }
        
        // The chosen job is copied into the person's work info only when it pays more; the chosen
        // job is returned either way.
        WorkInfo rwork = bestlist[UnityEngine.Random.Range(0,bestlist.Count)];
        WorkInfo oldinfo = peoinfo.GetWorkInfo();
        if(rwork != null &&oldinfo.GetWages() <rwork.GetWages()) {
              string str = string.Format(LgManager.GetLgById(295),
                  peoinfo.GetName(),
                  rwork.GetName(),
                  GlobaleData.MoneySplit(oldinfo.GetWages()),
                  GlobaleData.MoneySplit(rwork.GetWages())
              );
              Debug.Log(str);
              oldinfo.CopyInfo(rwork);
        }
        Debug.Log("size = "+list.Count);
        return rwork;
    }


    /// <summary>
    /// For each school stage below xueli, adds the stage max × learnrand × mustlearnrate. It also
    /// adds the remainder (1 − learnrand), scaled the same way and by kewailvl. Each term is
    /// truncated to int.
    /// </summary>
    public static int GetLearnLvlByXueLi(XueLiType xueli,int schoollvl,float kewailvl) {
       int learnlvl = 0;
        for(int max = (int)xueli,i = 0;i<max;i++) {
            SchoolType schooltype = (SchoolType)i;
            int learnlvlmax = PeopleInfoEnum.GetSchoolLearnLvlMax(schooltype);
            float learnrand = 0.0f;
            float okrand = 0.0f;
            float mustlearnrate = 0.5f;
            SchoolInfo.GetSchoolLearnRate(schooltype,schoollvl,ref learnrand,ref mustlearnrate);
            learnlvl += (int)(learnlvlmax*learnrand*mustlearnrate);
            okrand = 1.0f-learnrand;
            learnlvl += (int)(learnlvlmax*okrand*mustlearnrate*kewailvl);
        }
        return learnlvl;
    } 

    /// <summary>
    /// Adds children found in both lists, matched by ID, to togertherlist and returns the list's
    /// total count, which includes any entries it already held.
    /// </summary>
    public static int TogetherChild(PeopleInfo peo0,PeopleInfo peo1,List<CellDataInfo> togertherlist) {
        List<CellDataInfo> list0 = new List<CellDataInfo>();
        peo0.GetChildrenList(ref list0,false);
        List<CellDataInfo> list1 = new List<CellDataInfo>();
        peo1.GetChildrenList(ref list1,false);
        for (int i = 0; i < list0.Count; i++)
        {
            PeopleInfo peoinfo0 = (PeopleInfo)(list0[i]);
            for (int j = 0; j < list1.Count; j++)
            {
                PeopleInfo peoinfo1 = (PeopleInfo)(list1[j]);
                if(peoinfo0.PeoPleID == peoinfo1.PeoPleID) {
                    togertherlist.Add(peoinfo1);
                }
            }
        }
        return togertherlist.Count;
    }
    //领养小孩到两个人身上
    public static void LingYangChild(PeopleInfo whoPeo,PeopleInfo targetPeo) {    
        // Adds targetPeo as a child of whoPeo and, if one exists, of the spouse. Sex true makes
        // whoPeo the mother and the spouse the father; otherwise the roles swap. A missing parent
        // is recorded as ID 0.
        bool sex = whoPeo.Sex;
        PeopleInfo spousePeo = whoPeo.Spouse();
        targetPeo.IsActive = true;
        targetPeo.IsPlayerFamily = true;
        whoPeo.AddChildren(targetPeo);
        if(sex) {
            targetPeo.FatherID = 0;
            targetPeo.MotherID = whoPeo.PeoPleID;
            if(spousePeo != null) {
                targetPeo.FatherID = spousePeo.PeoPleID;
                spousePeo.AddChildren(targetPeo);
            }  
        } else {
            targetPeo.FatherID = whoPeo.PeoPleID;
            targetPeo.MotherID = 0;
            if(spousePeo != null) {
                targetPeo.MotherID = spousePeo.PeoPleID;
                spousePeo.AddChildren(targetPeo);
            }  
        }
    }
    //离婚操作
    public static void LiHun(PeopleInfo peo0,PeopleInfo peo1,ref string resultstr) {
        // Pools both deposits and gives each side half; integer division drops an odd remainder.
        // Mutual affection drops by 150. Shared children are split, and a six-line summary is
        // written to resultstr before both SpouseID values are cleared.
        PeopleInfo FemalePeo = peo0;
        PeopleInfo MalePeo = peo1;
        if(peo0.Sex) {
            FemalePeo = peo1;
            MalePeo = peo0;
        }
        BigInteger fdeposit = FemalePeo.Deposit;
        BigInteger mdeposit = MalePeo.Deposit;
        BigInteger totaldeposit = fdeposit + mdeposit;
        BigInteger averageintegral = totaldeposit /2;
        
        int taoval = 1;
        List<FangChanInfo> fangchanlist = new List<FangChanInfo>();
    
        List<FangChanInfo> fangchanlist0 = new List<FangChanInfo>();
        BigInteger fpushitemval = 0;
        BigInteger fostrolval = fpushitemval /2;//一半物品
        BigInteger differencevalue = averageintegral + fostrolval;
        FemalePeo.SetInitDeposit(differencevalue); 
        MalePeo.SetInitDeposit(differencevalue); 

        int cof = FemalePeo.GetCof(MalePeo);
        FemalePeo.AddCof(MalePeo,-150);
        MalePeo.AddCof(FemalePeo,-150);
        List<CellDataInfo> childrenlist = new List<CellDataInfo>();
        
        TogetherChild(FemalePeo,MalePeo,childrenlist);
        List<PeopleInfo> fchildlist = new List<PeopleInfo>();
        List<PeopleInfo> mchildlist = new List<PeopleInfo>();
        // Children at list positions with parity randbaba get FollowID 1 and are removed from
        // MalePeo's children; the rest get FollowID 2 and are removed from FemalePeo's. Example:
        // randbaba 0 with three children puts positions 0 and 2 on one side and 1 on the other.
        int randbaba = UnityEngine.Random.Range(0,2);
        for (int i = 0; i < childrenlist.Count; i++)
        {
            PeopleInfo child = (PeopleInfo)(childrenlist[i]);
            if(i % 2 == randbaba) {
                child.FollowID = 1;
                fchildlist.Add(child);
            } else {
                child.FollowID = 2;
                mchildlist.Add(child);
            }       
        }
        string timeStr = LgManager.GetTimeInfo(Game.GameDataManager.Day);

        string depositStr = LgManager.GetKeyValue(LgManager.GetLgById(182),GlobaleData.MoneySplit(totaldeposit.ToString()));
        string fangchanStr = LgManager.GetKeyValue(LgManager.GetLgById(183),GlobaleData.MoneySplit(fpushitemval.ToString()));
        string saleStr = LgManager.GetLgById(184);
        string eachDepositStr = LgManager.GetKeyValue(LgManager.GetLgById(185),GlobaleData.MoneySplit(differencevalue.ToString()));
        string childrenStr = string.Format(LgManager.GetLgById(186),fchildlist.Count,mchildlist.Count);
        resultstr = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}",
        timeStr,depositStr,fangchanStr,saleStr,eachDepositStr,childrenStr);

        //小孩斩出
        for (int i = 0; i < fchildlist.Count; i++)
        {
            MalePeo.RemoveChild(fchildlist[i].PeoPleID);
        }
        for (int i = 0; i < mchildlist.Count; i++)
        {
            FemalePeo.RemoveChild(mchildlist[i].PeoPleID);
        }
        FemalePeo.SpouseID = 0;
        MalePeo.SpouseID = 0;
    }
    //结婚操作
    public static void JieHun(PeopleInfo peo0,PeopleInfo peo1,int marrytime) {
        // A marrytime of 0 means today. Both people become spouses and opposite-sex contacts, get
        // SpouseID and MarryTime set, and are removed from each other's lovers. Each side's
        // existing children are then checked by parent ID and may be added to the other partner.
        if(marrytime == 0) {
            marrytime = Game.GameDataManager.Day;
        }
        PeopleInfo FemalePeo = peo0;
        PeopleInfo MalePeo = peo1;
        if(peo0.Sex) {
            FemalePeo = peo1;
            MalePeo = peo0;
        }

        FemalePeo.AddSpouse(MalePeo);
        FemalePeo.MarryTime = marrytime;
        FemalePeo.SpouseID = MalePeo.PeoPleID;
        FemalePeo.AddOppositeSex(MalePeo);
        FemalePeo.RemoveLover(MalePeo.PeoPleID);

        MalePeo.AddSpouse(FemalePeo);
        MalePeo.MarryTime = marrytime;
        MalePeo.SpouseID = FemalePeo.PeoPleID;
        MalePeo.AddOppositeSex(FemalePeo);
        MalePeo.RemoveLover(FemalePeo.PeoPleID);
        
        List<CellDataInfo> femalechildrenlist = new List<CellDataInfo>();
        FemalePeo.GetChildrenList(ref femalechildrenlist,false);
        for (int i = 0; i < femalechildrenlist.Count; i++)
        {
            PeopleInfo finfo = (PeopleInfo)femalechildrenlist[i];
            if(finfo.MotherID == 0) {
                finfo.MotherID = MalePeo.PeoPleID;
                MalePeo.AddChildren(finfo);
            }
            if(finfo.MotherID == MalePeo.PeoPleID) {//父亲认领
                finfo.FollowID = 0;
                MalePeo.AddChildren(finfo);
                Debug.Log("之前的孩子重新回归母亲："+finfo.GetName());
            } 
        }
        List<CellDataInfo> malechildrenlist = new List<CellDataInfo>();
        MalePeo.GetChildrenList(ref malechildrenlist,false);
        for (int i = 0; i < malechildrenlist.Count; i++)
        {
            PeopleInfo minfo = (PeopleInfo)malechildrenlist[i];
            if(minfo.FatherID == 0) {
                minfo.MotherID = FemalePeo.PeoPleID;
                FemalePeo.AddChildren(minfo);
            }       
            if(minfo.FatherID == FemalePeo.PeoPleID) {//母亲认领
                minfo.FollowID = 0;
                FemalePeo.AddChildren(minfo);
                Debug.Log("之前的孩子重新回归父亲："+minfo.GetName());
            } 
        }
    }


    //分手操作
    public static void FenShou(PeopleInfo peo0,PeopleInfo peo1) {
        // Removes both lover links and lowers affection by 80 both ways.
        PeopleInfo FemalePeo = peo0;
        PeopleInfo MalePeo = peo1;
        if(peo0.Sex) {
            FemalePeo = peo1;
            MalePeo = peo0;
        }
        FemalePeo.RemoveLover(MalePeo.PeoPleID);
        MalePeo.RemoveLover(FemalePeo.PeoPleID);
        FemalePeo.AddCof(MalePeo,-80);
        MalePeo.AddCof(FemalePeo,-80);
    }

    //亲密操作
    public static bool Qinmi(PeopleInfo peo0,PeopleInfo peo1,int day) {
        //判断谁是男谁是女
        PeopleInfo FemalePeo = peo0;
        // Fails when the pair lacks the needed Sex split, either is under adult age, or MalePeo is
        // already pregnant. Otherwise one IsCanBitrh roll decides, and on success HuaiYunEvent is
        // scheduled 0..28 days from today.
        PeopleInfo MalePeo = peo1;
        if(peo0.Sex) {
            FemalePeo = peo1;
            MalePeo = peo0;
        }
        //保证传入的peo1是女性
        if(!MalePeo.Sex) {
            return false;
        }
        //都在成年
        int adult = GlobaleData.GetAdultAge();
        if(FemalePeo.Age() < adult || 
            MalePeo.Age() < adult) {
            return false;
        }
        if(MalePeo.IsHuaiYun()) {
            return false;
        }
        
        if(IsCanBitrh(FemalePeo,MalePeo,day)) {
            MalePeo.HuaiYunEvent(FemalePeo,Game.GameDataManager.Day + UnityEngine.Random.Range(0,29));
            return true;
        }
        return false;
    }

    //表白操作
    public void BiaoBai(PeopleInfo peo0,PeopleInfo peo1) {
        // Adds each as the other's lover by ID; affection does not change.
        PeopleInfo FemalePeo = peo0;
        PeopleInfo MalePeo = peo1;
        if(peo0.Sex) {
            FemalePeo = peo1;
            MalePeo = peo0;
        }
        FemalePeo.AddLovers(MalePeo.PeoPleID);
        MalePeo.AddLovers(FemalePeo.PeoPleID);
    }


    //爬树操作和领养操作
    public static PeopleInfo BirthChild(PeopleInfo info0,PeopleInfo info1,int dateofbirth) {
        //判断谁是男谁是女
        PeopleInfo FemalePeo = info0;
        // Delegates to DirBirthChild on MalePeo with FemalePeo and the birth day, which may be in
        // the past as in GeneralBaseInfo.
        PeopleInfo MalePeo = info1;
        if(info0.Sex) {
            FemalePeo = info1;
            MalePeo = info0;
        }
    
        int time = Game.GameDataManager.Day;
        
        PeopleInfo child = MalePeo.DirBirthChild(FemalePeo,dateofbirth);
   
        return child;
    }

    //父母家庭亲密程度

    public int GetParentsCofMid() {
        // Averages the affection of the parents SelfInfo follows: FollowID 0 uses both, 1 the
        // father, other values the mother. Only usable parents count. The result is clamped to
        // 0..100, or 0 if none counts. Example: 80 and 50 give 65; 120 alone gives 100.
        int FollowID = SelfInfo.FollowID;
        int countsize = 0;
        int countnum =  0;
        if(FollowID == 0) {
            if(PeopleInfo.IsCanUse(fatherInfo)) {
                countsize++;
                countnum += fatherInfo.GetCof(SelfInfo);  
            }
            if(PeopleInfo.IsCanUse(motherInfo)) {
                countsize++;
                countnum += motherInfo.GetCof(SelfInfo);    
            }
        }else if(FollowID == 1) { //0 父母 1 父亲 2 母亲
            if(PeopleInfo.IsCanUse(fatherInfo)) {
                countsize++;
                countnum += fatherInfo.GetCof(SelfInfo);    
            }
        } else {
            if(PeopleInfo.IsCanUse(motherInfo)) {
                countsize++;
                countnum += motherInfo.GetCof(SelfInfo);    
            }
        }
        if(countsize == 0) {
            return 0;
        }
        int countmaybe = countnum / countsize;
        countmaybe = Mathf.Max(0,countmaybe);
        countmaybe = Mathf.Min(100,countmaybe);
        return countmaybe;
    }
    //获得父母零花钱
    public BigInteger GetParentsDespit() {
        // Includes dead parents, since ishandleDead is false.
        List<PeopleInfo> peolist = new List<PeopleInfo>();
        GetParentsList(ref peolist,SelfInfo,false);
        BigInteger sum = 0;
        for (int i = 0; i < peolist.Count; i++)
        {   
            PeopleInfo peo = peolist[i];
            sum += peo.Deposit;
        }
        return sum;
    }

    //获得父母月收入
    public long GetParentsMonthWages() {
        // Counts living parents only.
        List<PeopleInfo> peolist = new List<PeopleInfo>();
        GetParentsList(ref peolist,SelfInfo,true);
        long sum = 0;
        for (int i = 0; i < peolist.Count; i++)
        {   
            PeopleInfo peo = peolist[i];
            sum += peo.GetWages();
        }
        return sum;
    }

    //获得自己存款
    public BigInteger GetSelfDeposit() {
        return SelfInfo.Deposit;
    }

    //父母存款是否足够.
    public bool ParentsDespotIsEnough(BigInteger m,bool isTips) {
        // A zero amount is always enough, and deposits are not read. Otherwise failure shows text
        // 46 when isTips is true.
        if(m == 0) {
            return true;
        }
        bool has = GetParentsDespit() >= m;
        if(!has && isTips) {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(46),LogType.LogType_error);
        }
        return has;
    }

    /// <summary>
    /// Same check against SelfInfo's own deposit, with text 91.
    /// </summary>
    public bool SelfDespotIsEnough(BigInteger m,bool showLog) {
        if(m == 0) {
            return true;
        }
        bool has = GetSelfDeposit() >= m;
        if(!has && showLog) {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(91),LogType.LogType_error);
        }
        return has;
    }
    //获得兄弟列表
    public int GetBrotherList(PeopleInfo owninfo,ref List<CellDataInfo> brotherlist) {
        // Siblings come from the children of the first listed parent, with owninfo removed once.
        // Returns 0 with the list untouched when no parent is found.
        List<PeopleInfo> peolist = new List<PeopleInfo>();
        GetParentsList(ref peolist,SelfInfo,false);
        if(peolist.Count == 0 ) {
            return 0;
        }
        peolist[0].GetChildrenList(ref brotherlist,false);
        for (int i = 0; i < brotherlist.Count; i++)
        {
            PeopleInfo temp = (PeopleInfo)brotherlist[i];
            if(temp.PeoPleID == owninfo.PeoPleID) {
                brotherlist.RemoveAt(i);
                break;
            }
        }
        return brotherlist.Count;
    }
    //增加父母零花钱(领取零花钱)
    public void AddParentsMoney(BigInteger v,BillType type) {
        // Splits v evenly among living parents. BigInteger division drops the remainder, and an
        // empty list adds nothing. Example: 101 for two parents gives 50 each.
        List<PeopleInfo> peolist = new List<PeopleInfo>();
        GetParentsList(ref peolist,SelfInfo,true);
        int peolistsize = peolist.Count;
        for (int i = 0; i < peolistsize; i++)
        {
            PeopleInfo peo = peolist[i];
            peo.AddMoney(v/peolistsize,type);
        }
    }
    /// <summary>
    /// Uses the cached fatherInfo and does nothing when it is null; AddMotherMoney does the same
    /// for motherInfo.
    /// </summary>
    public void AddFatherMoney(BigInteger v,BillType type) {
        //增加物品到父亲零花钱里
        if(fatherInfo != null) {
             fatherInfo.AddMoney(v,type);
        }
    }
    public void AddMotherMoney(BigInteger v,BillType type) {
      //  增加物品到母亲零花钱里
        if(motherInfo != null) {
             motherInfo.AddMoney(v,type);
        }
    }
    //增加自己零花钱
    public void AddSelfMoney(BigInteger v,BillType type) {
          // After a positive add, completes the zhuanqian100 target once SelfInfo's deposit
          // reaches TargetUI.NeedMoeny().
          SelfInfo.AddMoney(v,type);
        //检查钱是否打到100%了
        if(0 < v) {//加钱了
            long huashuval = TargetUI.NeedMoeny();
            if(huashuval <= SelfInfo.Deposit ){
                Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_zhuanqian100);
            }
            
        }
    }
    /// <summary>
    /// Appends info's parents to peolist and returns its total count. FollowID 0 takes father and
    /// mother; 1 takes the father and his current spouse; other values take the mother and her
    /// spouse. With ishandleDead true, dead people are skipped.
    /// </summary>
    public static int GetParentsList(ref List<PeopleInfo> peolist,PeopleInfo info,bool ishandleDead) {
        int FollowID = info.FollowID;
        PeopleInfo f_info = info.Father();
        PeopleInfo m_info = info.Mother();

        // Returns p1 unless it is null, or unless b is true and p1 is dead.
        Func<PeopleInfo, bool, PeopleInfo> getValidParent = (PeopleInfo p1, bool b) => {
            if(p1 != null) {
                if(b) {
                    if(!p1.IsDead()) {
                        return p1;
                    }
                } else {
                    return p1;
                }
            }
            return null;
        };
        if(FollowID == 0) {
            PeopleInfo temp_f = getValidParent(f_info,ishandleDead);
            if(temp_f != null) {
                peolist.Add(temp_f);
            }  
            PeopleInfo temp_m = getValidParent(m_info,ishandleDead);
            if(temp_m != null) {
                peolist.Add(temp_m);
            }
        }else if(FollowID == 1) { //1 父亲
                 PeopleInfo temp_f = getValidParent(f_info,ishandleDead);
                 if(temp_f != null) {
                    peolist.Add(temp_f);
                }  
                  PeopleInfo spouseinfo = getValidParent(f_info.Spouse(),ishandleDead);
                 if(spouseinfo != null) {
                    peolist.Add(spouseinfo);
                } 
        } else {
                 PeopleInfo temp_f = getValidParent( m_info,ishandleDead);
                 if(temp_f != null) {
                    peolist.Add(temp_f);
                }  
                  PeopleInfo spouseinfo = getValidParent(m_info.Spouse(),ishandleDead);
                 if(spouseinfo != null) {
                    peolist.Add(spouseinfo);
                } 
        }
        return peolist.Count;
    }
}
