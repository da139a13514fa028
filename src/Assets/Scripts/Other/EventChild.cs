/*
 * Pop-up family events driven by Update. Each Update looks up the people it needs. If any is
 * missing, or a random or affection check fails, the event sets IsDone and returns false.
 * Otherwise it fills a PopBoxInfo, shows it through Game.Instance.PopBox and returns true. A click
 * handler stored in onClickEvent then finishes the event, sometimes after a second pop-up or a
 * list view, and until some handler sets IsDone the event stays pending. People found in Update
 * are kept in fields, so the click handlers and cell callbacks act on the same people.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//发生的子女相关事件
public class ChildKaiXueEVent : GameEvent
{
    /// <summary>
    /// Id of the child looked up in PeopleM on every Update; neither constructor sets it, so it
    /// must be assigned before the event first steps.
    /// </summary>
    public int targetid;
    public ChildKaiXueEVent(int beginTime)
        : base(beginTime)
    {
        // EndYear is -1 in every event of this file; IsCanBegin reads only BeginYear and StepYear,
        // so this value does not delay or block stepping.
        this.EndYear = -1;
        EventType = GameEventType.event_childkaixuetips;

    }
    /// <summary>
    /// The parameterless form leaves BeginYear at 0, so IsCanBegin passes for any year that is at
    /// least StepYear.
    /// </summary>
    public ChildKaiXueEVent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_childkaixuetips;
    }

    public override bool Update(int year)
    {
        PeopleInfo targetpeo = Game.GameDataManager.PeopleM.GetPeopleInfo(targetid);
        base.Update(year);
        // IsCanUse is checked before GetName is called, so a missing or unusable child ends the
        // event without a pop-up, and the false return lets the manager move on to the next event
        // in the same pass.
        if (!PeopleInfo.IsCanUse(targetpeo))
        {
            UnityEngine.Debug.LogError("error targetpeo");
            IsDone = true;
            return false;
        }
         PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.title = string.Empty;
        // Text 246 is a format string whose {0} receives the child's name.
        boxinfo.des = string.Format(LgManager.GetLgById(246),targetpeo.GetName());
        boxinfo.onClickEvent = BoxClick;

        Game.Instance.PopBox.Show(boxinfo);
        return true;
    }

    /// <summary>
    /// Single-button handler: whatever type arrives, the event is marked done, and the manager
    /// removes it on its next pass.
    /// </summary>
    int BoxClick(int type)
    {
        IsDone = true;
        return 0;
    }
}

public class ChildGetLoverEvent : GameEvent
{
    public int targetPeoId;
    /// <summary>
    /// childpeo and chilloverpeo are filled in Update and read later by BoxClick and
    /// OnUpdateCellInfo, so those callbacks rely on Update having run first on this instance.
    /// </summary>
    private PeopleInfo childpeo;
    private PeopleInfo chilloverpeo;
    public ChildGetLoverEvent(int beginTime)
        : base(beginTime)
    {
        this.EndYear = -1;
        EventType = GameEventType.event_childgetlover;
    }
    public ChildGetLoverEvent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_childgetlover;
    }
    public override bool Update(int year)
    {

        base.Update(year);
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeoPleManager peoM = Game.GameDataManager.PeopleM;
        childpeo = peoM.GetPeopleInfo(targetPeoId);
        if (!PeopleInfo.IsCanUse(childpeo))
        {
            UnityEngine.Debug.LogError("error targetpeo");
            IsDone = true;
            return false;
        }

        // The lover is the child's current lover; without a usable one there is nothing to ask
        // about, so the event ends here.
        chilloverpeo = childpeo.GetCurLover();
        if (!PeopleInfo.IsCanUse(chilloverpeo))
        {
            UnityEngine.Debug.LogError("error loverpeo");
            IsDone = true;
            return false;
        }

        PopBoxInfo boxinfo =new PopBoxInfo(string.Empty);
        // Three buttons are offered; BoxClick handles type 0, type 1 and every other type as three
        // separate outcomes.
        boxinfo.btnTitle[0] = LgManager.GetLgById(328);
        boxinfo.btnTitle[1] = LgManager.GetLgById(329);
        boxinfo.btnTitle[2] = LgManager.GetLgById(330);
        boxinfo.title = LgManager.GetLgById(337);
        // {1} is the lover title chosen by the child's sex, placed between the child's name and
        // the lover's name.
        boxinfo.des = string.Format(LgManager.GetLgById(327), childpeo.GetName(),LgManager.GetLoverChengHu(childpeo.Sex),chilloverpeo.GetName());
        boxinfo.onClickEvent = BoxClick;

        Game.Instance.PopBox.Show(boxinfo);
        return true;
    }

    int BoxClick(int type)
    {
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        
        if (type == 0)
        {
            // Random.Range with int bounds excludes the upper bound, so each person's affection
            // toward the player rises by 2 to 5, drawn separately for the child and the lover.
            childpeo.AddCof(selfinfo, UnityEngine.Random.Range(2, 6));
            chilloverpeo.AddCof(selfinfo, UnityEngine.Random.Range(2, 6));
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.title = string.Empty;
            boxinfo.des = string.Format(LgManager.GetLgById(331), childpeo.GetName(), chilloverpeo.GetName());
            // The follow-up pop-up uses BoxClick2, which is what finishes the event after either
            // of the first two answers.
            boxinfo.onClickEvent = BoxClick2;

            Game.Instance.PopBox.Show(boxinfo);
        }
        else if (type == 1)
        {
            // Each affection falls by 2 to 9, drawn separately, and then FenShou is called on the
            // couple.
            childpeo.AddCof(selfinfo, -UnityEngine.Random.Range(2, 10));
            chilloverpeo.AddCof(selfinfo, -UnityEngine.Random.Range(2, 10));
            FamilyManager.FenShou(childpeo,chilloverpeo);
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.title = string.Empty;
            boxinfo.des = string.Format(LgManager.GetLgById(332), childpeo.GetName(), chilloverpeo.GetName());
            boxinfo.onClickEvent = BoxClick2;

            Game.Instance.PopBox.Show(boxinfo);
        }
        else
        {
             // Any other type opens a list holding the child and the lover instead of a second
             // pop-up; no click or close handler is set, and this branch does not set IsDone.
             CommonListInfo boxinfo;
             boxinfo = new CommonListInfo();
             boxinfo.onCellUpdate = this.OnUpdateCellInfo;
             boxinfo.oncellClick = null;
             boxinfo.onCloseEvent = null;
             boxinfo.newcell = null;
             boxinfo.dateInfoList = new List<CellDataInfo>();
             boxinfo.dateInfoList.Add(childpeo);
             boxinfo.dateInfoList.Add(chilloverpeo);
             boxinfo.titleStr = LgManager.GetLgById(333);
             Game.Instance.CommonListUI001.Show(boxinfo);
        }
        return 1;
    }

    /// <summary>
    /// Cell callback for that list: it fills the standard people cell, then rewrites the "text1"
    /// label as the name plus a role. The person whose PeoPleID matches childpeo gets the child
    /// title, and anyone else gets the lover title for the child's sex.
    /// </summary>
    void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo targetPeoInfo = (PeopleInfo)dataInfo;
        XiangQinUI.OnPeopleUpdateCell(cell, dataInfo, 1);
        UnityEngine.UI.Text headlabel = cell.transform.Find("text1").GetComponent<UnityEngine.UI.Text>();

        if (targetPeoInfo.PeoPleID == childpeo.PeoPleID)
        {
            headlabel.text = string.Format("{0}({1})", targetPeoInfo.GetName(),PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_zilv));
        }
        else
        {
            headlabel.text = string.Format("{0}({1})", targetPeoInfo.GetName(), LgManager.GetLoverChengHu(childpeo.Sex));
        }
     
    }

    int BoxClick2(int type)
    {
        IsDone = true;
        return 0;
    }
}
public class ChildGetSpouceEvent : GameEvent
{
    public int targetPeoId;
    private PeopleInfo childpeo;
    private PeopleInfo childspoucepeo;
    public ChildGetSpouceEvent(int beginTime)
        : base(beginTime)
    {
        this.EndYear = -1;
        EventType = GameEventType.event_childgetspouce;
    }
    public ChildGetSpouceEvent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_childgetspouce;
    }
    public override bool Update(int year)
    {

        base.Update(year);
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeoPleManager peoM = Game.GameDataManager.PeopleM;
        childpeo = peoM.GetPeopleInfo(targetPeoId);
        // Unlike the other child events, this one only checks for null and does not call IsCanUse.
        if (childpeo == null)
        {
            UnityEngine.Debug.LogError("error targetpeo");
            IsDone = true;
            return false;
        }

        // A null spouse for the child ends the event without a pop-up.
        childspoucepeo = childpeo.Spouse();
        if (childspoucepeo == null)
        {
            UnityEngine.Debug.LogError("error spoucepeo");
            IsDone = true;
            return false;
        }

        PopBoxInfo boxinfo =new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(335);
        boxinfo.title = LgManager.GetLgById(336);
        boxinfo.des = string.Format(LgManager.GetLgById(334), childpeo.GetName(), childspoucepeo.GetName());
        boxinfo.onClickEvent = BoxClick;

        Game.Instance.PopBox.Show(boxinfo);
        return true;
    }

    int BoxClick(int type)
    {
        IsDone = true;
        return 0;
    }
}
public class RelativesDeathEvent : GameEvent
{
    public int targetPeoId;
    /// <summary>
    /// The amount appears only in the message, formatted by MoneySplit from its decimal string.
    /// </summary>
    public BigInteger2.BigInteger getmoney;
    /// <summary>
    /// Chooses the relation word: 1 gives the spouse term worded by the player's sex, 2 gives the
    /// child term, and any other value gives a parent term derived from the player and the target.
    /// </summary>
    public int peotype;
    public RelativesDeathEvent(int beginTime)
        : base(beginTime)
    {
        this.EndYear = -1;
        EventType = GameEventType.event_relativeDeath;
    }
    public RelativesDeathEvent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_relativeDeath;
    }
    public override bool Update(int year)
    {

        base.Update(year);
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeoPleManager peoM = Game.GameDataManager.PeopleM;
        PeopleInfo targetpeo = peoM.GetPeopleInfo(targetPeoId);
        if (targetpeo == null)
        {
            UnityEngine.Debug.LogError("error relativespeo");
            IsDone = true;
            return false;
        }
        string cheng = String.Empty;
        if (peotype == 1)
        {
            cheng = PeopleInfoEnum.GetSpouseChengHuStr(selfinfo.Sex);
        }
        else if (peotype == 2)
        {
            cheng = PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_zilv);
        }
        else
        {
            cheng = PeopleInfoEnum.GetChengHu(PeopleInfoEnum.GetParentsChengHu(selfinfo, targetpeo));
        }

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(284);
        boxinfo.title =LgManager.GetLgById(339);
        // The age shown is targetpeo.Age() at the moment the pop-up opens.
        boxinfo.des =string.Format(LgManager.GetLgById(338),cheng,targetpeo.GetName(),GlobaleData.MoneySplit( getmoney.ToString()),targetpeo.Age());
        boxinfo.onClickEvent = BoxClick;

        Game.Instance.PopBox.Show(boxinfo);
        return true;
    }

    int BoxClick(int type)
    {
        IsDone = true;
        Game.Instance.UpdateInfo();
        return 0;
    }
}

public class SelfDeathEvent : GameEvent
{
    public SelfDeathEvent(int beginTime)
        : base(beginTime)
    {
        this.EndYear = -1;
        EventType = GameEventType.event_playerdeath;
    }
    public SelfDeathEvent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_playerdeath;
    }
    /// <summary>
    /// Does no lookup and no check, so every step shows the pop-up with the date from
    /// player.DateOfDead and the player's age.
    /// </summary>
    public override bool Update(int year)
    {
        base.Update(year);

        PeopleInfo player = Game.GameDataManager.GetSelfInfo();

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(342);
        boxinfo.title =LgManager.GetLgById(343);
        boxinfo.des =string.Format(LgManager.GetLgById(341),LgManager.GetTimeInfo( player.DateOfDead),player.Age());
        // isShowClose is turned on here, and BoxClick treats type -1 differently from every other
        // type.
        boxinfo.isShowClose = true;
        boxinfo.onClickEvent = BoxClick;

        Game.Instance.PopBox.Show(boxinfo);
        return true;
    }

    int BoxClick(int type)
    {
        Game.Instance.UpdateInfo();

        // Type -1 finishes this event and clears the whole event list through RemoveAllEvent. Any
        // other type opens DeathUI and leaves the event pending, so it can show again when it next
        // steps.
        if (type == -1)
        {
            IsDone = true;
            Game.GameDataManager.GameEventM.RemoveAllEvent();
        }
        else
        {
            Game.Instance.DeathUI.Show();
            return 1;
        }
        return 0;
    }
}

/// <summary>
/// 发生外遇的事件
/// </summary>
public class WaiYuEvent : GameEvent
{
    public WaiYuEvent(int beginTime)
        : base(beginTime)
    {
        this.EndYear = -1;
        EventType = GameEventType.event_waiyu;
    }
    public WaiYuEvent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_waiyu;
    }
    public override bool Update(int year)
    {

        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        PeopleInfo spouse = player.Spouse();
        if (!PeopleInfo.IsCanUse(spouse))
        {
           IsDone = true;
            return false;
        }
        // Fires only when the spouse's affection toward the player is under 70 and a 0–99 roll
        // lands below 10, which is 10 chances in 100. For example, cof 65 with a roll of 7 fires,
        // while cof 70 never fires. A failed check sets IsDone, so each yearly instance gets one
        // try.
        int cof = spouse.GetCof(player);
        if (cof < 70 && UnityEngine.Random.Range(0, 100) < 10)
        {
        }
        else
        {
            this.IsDone =true;
            return false;//不发生
        }

        base.Update(year);
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.title =string.Empty;
        // The message is picked by the spouse's Sex flag: 418 when true, 417 when false.
        if (spouse.Sex)
        {
            boxinfo.des =LgManager.GetLgById(418);
        }
        else
        {
            boxinfo.des = LgManager.GetLgById(417);
        }

        boxinfo.isReport = false;
        boxinfo.onClickEvent = BoxClick;

        Game.Instance.PopBox.Show(boxinfo);
        return true;
    }

    int BoxClick(int type)
    {
        IsDone = true;
        Game.Instance.UpdateInfo();
        return 0;
    }

}

/// <summary>
/// 发生地下情
/// </summary>
public class FaXianDiXiaQingEvent : GameEvent
{
    private PeopleInfo lovertarget;
    bool islihun;
    /// <summary>
    /// Attribute changes built in Update and passed to player.AddPeoAttr in the same call, before
    /// any click.
    /// </summary>
    List<PeoAttrInfo> list = new List<PeoAttrInfo>();
    public FaXianDiXiaQingEvent(int beginTime)
        : base(beginTime)
    {
        this.EndYear = -1;
        EventType = GameEventType.event_faxiandixiaqing;
    }
    public FaXianDiXiaQingEvent()
    {
        this.EndYear = -1;
        EventType = GameEventType.event_faxiandixiaqing;
    }
    public override bool Update(int year)
    {

        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        PeopleInfo spouse = player.Spouse();
        if (!PeopleInfo.IsCanUse(spouse))
        {

            IsDone = true;
            return false;
        }

        // When Game.Instance.IsHandle() is true, the event ends for this instance like any other
        // failed check.
        if (Game.Instance.IsHandle())
        {
            IsDone = true;
            return false;
        }

        List<PeopleInfo> loverlist = new List<PeopleInfo>();
        player.GetLoverList(ref loverlist);
        int count = loverlist.Count;
        if (count==0)
        {
            IsDone = true;
            return false;
        }

        // Continues only if the 0–99 roll is 8 or less, which is 9 chances in 100; a roll of 9 or
        // more ends the event.
        if (8 < UnityEngine.Random.Range(0, 100))
        {
            IsDone = true;
            return false;
        }

        string speoucestr = PeopleInfoEnum.GetSpouseChengHuStr(player.Sex);
        string playerspoucename = string.Format("{0} {1}", speoucestr, spouse.GetName());

        // One lover is chosen uniformly from the player's lover list; an int Range(0, count) never
        // returns count.
        lovertarget = loverlist[UnityEngine.Random.Range(0, count)];
        string loveername = string.Format("{0} {1}",PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_dixiaqingren),lovertarget.GetName());
        base.Update(year);

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.title = string.Empty;
        
        string gaodu = string.Empty;
        // A roll under 20 (20 in 100) takes the divorce path: PeoAttr_xq drops by 8 to 15 and the
        // click goes to LiHunBoxClick. Otherwise PeoAttr_xq drops by 4 to 7, and the spouse's
        // affection toward the player falls by 10 to 19 at once, with the text for that drop
        // appended later.
        if (UnityEngine.Random.Range(0, 100) < 20)
        {
            islihun = true;
            boxinfo.des = string.Format(LgManager.GetLgById(437), playerspoucename, loveername);
            boxinfo.isReport = true;

            PeoAttrInfo info = new PeoAttrInfo(PeoAttr.PeoAttr_xq,-UnityEngine.Random.Range(8,16));
            list.Add(info);

            boxinfo.onClickEvent = LiHunBoxClick;
        }
        else
        {
            PeoAttrInfo info = new PeoAttrInfo(PeoAttr.PeoAttr_xq, -UnityEngine.Random.Range(4, 8));
            list.Add(info);
            int reducehao = -UnityEngine.Random.Range(10, 20);
            gaodu = LgManager.AddHaoGanduStr(reducehao);
            spouse.AddCof(player, reducehao);
            boxinfo.des = string.Format(LgManager.GetLgById(436), playerspoucename, loveername);
            boxinfo.isReport = false;

            boxinfo.onClickEvent = BoxClick;
        }
        // The description of the attribute change is appended to des, and the change is then
        // applied to the player. The affection text follows it, and that text is empty on the
        // divorce path.
        if (0 < this.list.Count)
        {
            string lgadd = PeopleInfoEnum.PeoAttrChange(this.list, 0);
            boxinfo.des += lgadd;
            player.AddPeoAttr(this.list);
        }

        boxinfo.des += gaodu;
        Game.Instance.PopBox.Show(boxinfo);

        return true;
    }

    int BoxClick(int type)
    {
        IsDone = true;
        Game.Instance.UpdateInfo();
        return 0;
    }

    /// <summary>
    /// Divorce path: FamilyManager.LiHun fills fxstr with the result text, ChengJiuM.LiHunCount is
    /// increased, and a second pop-up with no close control shows fxstr. Only that pop-up's
    /// callback marks the event done.
    /// </summary>
    int LiHunBoxClick(int type)
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        PeopleInfo spouse = player.Spouse();

        string speoucestr = string.Format(LgManager.GetLgById(174),LgManager.GetSpouseChengHu2(player.Sex),spouse.GetName());


        string fxstr = string.Empty;
        FamilyManager.LiHun(player,spouse,ref fxstr);
        Game.GameDataManager.ChengJiuM.LiHunCount++;
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.title = LgManager.GetLgById(173);
        boxinfo.des =fxstr;
        boxinfo.btnTitle[0] = LgManager.GetLgById(187);
        boxinfo.isReport = true;
        boxinfo.isShowClose = false;
        boxinfo.onClickEvent = this.LihunCallback;

        Game.Instance.PopBox.Show(boxinfo);
        return 1;
    }

   int LihunCallback(int type)
    {
        IsDone = true;
        Game.Instance.UpdateInfo();
        return 0;
    }
}
