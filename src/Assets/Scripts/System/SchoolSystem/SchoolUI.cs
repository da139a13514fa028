/*
 * Drives a school panel for one person, who may be the player or someone else such as a child.
 * When that person has no school it lists the schools they can join; once they have one it shows
 * that school's details and its activities. Show(PeopleInfo) must set the person before Show()
 * runs, since UpdateInfo reads that person. Click handlers store the chosen school, activity or
 * student in fields that the later pop-box callbacks read. A school click leads to a payment box
 * and then enrollment. A student-list activity leads to random chat, hold-hands or treat outcomes
 * that change mood and affection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BigInteger2;

/// <summary>
/// Raised through OnCloseEvent: with 0 after another person has been enrolled and with -1 when Back
/// is pressed while viewing someone other than the player.
/// </summary>
public delegate void SchoolCloseDelegate(int type);

/// <summary>
/// One instance serves both views. Which view shows depends only on the school type of
/// goToSchoolPeoInfo.
/// </summary>
public class SchoolUI : MonoBehaviour,IUIManager
{
    /// <summary>
    /// Set in Show from localized texts 544 and 545.
    /// </summary>
    [SerializeField]
    private Text destext1;
    [SerializeField]
    private Text destext2;
    //提醒层
	Text titleText;
	//学校列表
	ScroViewList schoolList;
    /// <summary>
    /// Activity list, visible only while the person is enrolled. Its rows come from
    /// GetSchoolActivityList.
    /// </summary>
    ScroViewList activityList;
    /// <summary>
    /// The three selection fields below are set by click handlers and read by the pop-box callbacks
    /// that follow. Show clears all of them.
    /// </summary>
    SchoolInfo selSchoolinfo;
    SchoolActivityInfo selActivityinfo;
    /// <summary>
    /// Student chosen from the list that OpenStudentList opens. PaoMeiZi_BoxClick and
    /// PaoMeiZi_BoxClick2 read it.
    /// </summary>
    PeopleInfo selPeopleinfo;
    //学校内容
    [SerializeField]
    Text schoolInfoText1;
    /// <summary>
    /// Holds the learn level. schoolInfoText1 holds the name with its level string, and
    /// schoolInfoText3 holds the end date.
    /// </summary>
    [SerializeField]
    Text schoolInfoText2;
    [SerializeField]
    Text schoolInfoText3;

    /// <summary>
    /// UpdateInfo toggles these three nodes so that either the school list or the info and activity
    /// pair is visible.
    /// </summary>
    Transform schooListNode;
    Transform schoolInfoNode;
    Transform activityNode;

    /// <summary>
    /// Show() sets this to null, so a caller must subscribe after calling Show, not before.
    /// </summary>
    public SchoolCloseDelegate onCloseEvent;

    /// <summary>
    /// Person being enrolled or viewed. Show() alone keeps the previous value, so the first opening
    /// must go through Show(PeopleInfo).
    /// </summary>
    private PeopleInfo goToSchoolPeoInfo;

    [SerializeField]
    private Image bgnode;

    /// <summary>
    /// Tints the serialized background image.
    /// </summary>
    public void SetBgColor(Color bgcolor)
    {
        this.bgnode.color = bgcolor;
    }

	/// <summary>
	/// Must run once before any Show. It looks up children by fixed names, so renaming them in the
	/// prefab breaks the lookups. It ends hidden.
	/// </summary>
	public void Init()
	{
        schooListNode = this.transform.Find("schoollist");
        schoolInfoNode = this.transform.Find("schoolinfonode");
        activityNode = this.transform.Find("activitylist");
        titleText = this.transform.Find("title").GetComponent<Text>();
		//学校列表
		schoolList = schooListNode.GetComponent<ScroViewList>();
		// Each list is initialized before its delegates are attached. Rows are filled through
		// onUpdateDelegate and clicks go to the handlers below.
		schoolList.InitInfo();
		schoolList.onUpdateDelegate = OnUpdateSchoolCellInfo;
        schoolList.onClickDelegate = SchoolClick;

        activityList = activityNode.GetComponent<ScroViewList>();
        activityList.InitInfo();
        activityList.onUpdateDelegate = OnUpdateActivityCellInfo;
        activityList.onClickDelegate = ActivityClick;

        Hide();
	}

    /// <summary>
    /// Fills one school row with name, description, cost and level. The requirement line is filled
    /// only for schools ranked after School_xintiandi.
    /// </summary>
    void OnUpdateSchoolCellInfo(ScroViewCell cell , CellDataInfo dataInfo)
    {
        SchoolInfo info = (SchoolInfo)dataInfo;
        Text name = cell.transform.Find("name").GetComponent<Text>();
        Text term1 = cell.transform.Find("term1").GetComponent<Text>();
        Text term2 = cell.transform.Find("term2").GetComponent<Text>();
        Text des = cell.transform.Find("des").GetComponent<Text>();
        Text lvl = cell.transform.Find("lvl").GetComponent<Text>();

        name.text = info.GetName();
        des.text = info.GetDes();
        SchoolType type = info.SchoolType;
        // Compares enum values by declared order. Every type up to and including School_xintiandi
        // has no level requirement, so that line is blanked.
        if (type <= SchoolType.School_xintiandi)
        {
            term1.text = string.Empty;
        }
        else
        {
            //编辑入学要求
            int curLevel =(int)goToSchoolPeoInfo.GetLearnLevel();
            int needLevel = (int)info.NeedLearnLevel();
            string normalcHex = GlobaleData.GetNormalColorHex();
            string redcHex = GlobaleData.GetRedColorHex();
            string colorStr1 = string.Format("{0}({1})", LgManager.GetLgById(215), LgManager.GetLgById(119));  
            string colorStr2 = string.Empty;
            // For example, current 40 and needed 30 gives "40/30". Current 20 and needed 30 gives
            // a red "20/30" followed by text 216.
            if (needLevel <= curLevel)
            {
                string curLevelStr = curLevel.ToString();
                colorStr2 = string.Format("{0}/{1}", curLevelStr, needLevel);
            }
            else
            {
                string curLevelStr = string.Format("<color={0}>{1}</color>", redcHex, curLevel);
                colorStr2 = string.Format("{0}/{1} ( {2} )", curLevelStr, needLevel, LgManager.GetLgById(216));
            }
          
            term1.text = LgManager.GetKeyValue(colorStr1, colorStr2);
        }
        // Cost row. MoneySplit formats the amount, and GetKeyValue pairs it with the label from
        // text 72.
        string costStr = LgManager.GetKeyValue(LgManager.GetLgById(72), GlobaleData.MoneySplit(info.GetCost()));
        term2.text = costStr;
        lvl.text = LgManager.GetKeyValue(LgManager.GetLgById(202), info.GetLvlStr());

    }

    /// <summary>
    /// Fills one activity row: name, a tili line and description.
    /// </summary>
    void OnUpdateActivityCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        SchoolActivityInfo info = (SchoolActivityInfo)dataInfo;
        Text name = cell.transform.Find("text1").GetComponent<Text>();
        Text tiliText = cell.transform.Find("text2").GetComponent<Text>();
        Text desText = cell.transform.Find("text3").GetComponent<Text>();
        long needMoney = info.GetNeedMoney();
        string moneyText = string.Empty;
        // The money part is added only when the activity costs something. With needMoney 0 the
        // line shows just text 28 and the tili amount.
        if (0 < needMoney)
        {
            moneyText = string.Format("{0} {1}    {2} {3}", LgManager.GetLgById(28),info.GetNeedTiLi(),LgManager.GetLgById(87)
                ,GlobaleData.MoneySplit(needMoney));
        }
        else
        {
            moneyText = string.Format("{0} {1}", LgManager.GetLgById(28), info.GetNeedTiLi());
        }
        string nameStr = info.GetName();
        string tiliStr = moneyText;
        string desStr = info.GetDes();
        name.text = nameStr;
        tiliText.text = tiliStr;
        desText.text = desStr;
    }

    /// <summary>
    /// Raises onCloseEvent only if a handler was subscribed after the last Show.
    /// </summary>
    void OnCloseEvent(int type)
    {
        if (onCloseEvent != null)
        {
            onCloseEvent(type);
        }
    }

    /// <summary>
    /// Resets the selections, activates the panel and moves it to the last sibling so it draws
    /// above its siblings. UpdateInfo(true) then builds the view, and the fly UI is turned on.
    /// BackClick turns the fly UI off again for the player.
    /// </summary>
    public void Show()
    {
        this.selSchoolinfo = null;
        this.selActivityinfo = null;
        this.selPeopleinfo = null;
        this.onCloseEvent = null;
        this.transform.gameObject.SetActive(true);
        this.transform.SetAsLastSibling();
        UpdateInfo(true);
        Game.Instance.IsShowFlyUI(true);

        destext1.text = LgManager.GetLgById(544);
        destext2.text = LgManager.GetLgById(545);
    }

    /// <summary>
    /// Normal entry point. It fixes whose school is shown before Show() reads it.
    /// </summary>
    public void Show(PeopleInfo peoinfo)
    {
        this.goToSchoolPeoInfo = peoinfo;
        Show();
    }

    /// <summary>
    /// Compares ids with the family's SelfInfo, so it needs goToSchoolPeoInfo to be set.
    /// SchoolBoxClick and BackClick branch on the result.
    /// </summary>
    public bool IsPlayer()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo player = familyM.SelfInfo;
        PeopleInfo schoolPeo = goToSchoolPeoInfo;
        if (goToSchoolPeoInfo.PeoPleID != player.PeoPleID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Rebuilds the panel from the person's current SchoolInfo. School_null means not enrolled and
    /// shows the school list; any other type shows the info texts and activities. b is passed to
    /// UpdateShow unchanged.
    /// </summary>
    void UpdateInfo(bool b)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo player = familyM.SelfInfo;
        PeopleInfo schoolPeo = goToSchoolPeoInfo;
        SchoolInfo info = schoolPeo.GetSchoolInfo();
        // true->学生班级列表
        if (info.SchoolType != SchoolType.School_null)
        {
            titleText.text = LgManager.GetLgById(123);
            this.schooListNode.gameObject.SetActive(false);
            this.schoolInfoNode.gameObject.SetActive(true);
            this.activityNode.gameObject.SetActive(true);
         
            string schoolNameStr = string.Format("{0}({1})", info.GetName(), info.GetLvlStr());
            schoolInfoText1.text = LgManager.GetKeyValue(LgManager.GetLgById(80), schoolNameStr);

            // The end year is multiplied by 360 before GetTimeInfo splits it into year, month and
            // day, so end year 5 is passed as 1800.
            TimeInfo endTimeInfo = GlobaleData.GetTimeInfo(info.GetEndYear() * 360);
            string endTimeStr = string.Format(LgManager.GetLgById(19), endTimeInfo.year
                , endTimeInfo.month, endTimeInfo.day);

            int learnLevel = (int)schoolPeo.GetLearnLevel();
            string levelStr = string.Format("{0}", learnLevel);
            schoolInfoText2.text = LgManager.GetKeyValue(LgManager.GetLgById(119), levelStr);

            string endTimeAllStr = LgManager.GetKeyValue(LgManager.GetLgById(81), endTimeStr);
            schoolInfoText3.text = endTimeAllStr;


            List<CellDataInfo> cellList = new List<CellDataInfo>();
            // The activity list depends on the enrolled school, and GetSchoolActivityList fills it
            // through the ref list.
            Game.GameDataManager.GetSchoolActivityList(info, ref cellList);

            activityList.UpdateShow(cellList, b);




        }
        // false->学校名字列表
        else
        {
            // The title uses text 79 for the player. For anyone else, their name is formatted into
            // text 239.
            if (IsPlayer())
            {
                titleText.text = LgManager.GetLgById(79);
            }
            else
            {
                titleText.text = string.Format(LgManager.GetLgById(239), schoolPeo.GetName());
            }
           
            this.schooListNode.gameObject.SetActive(true);
            this.schoolInfoNode.gameObject.SetActive(false);
            this.activityNode.gameObject.SetActive(false);

            List<CellDataInfo> cellList = new List<CellDataInfo>();
            // Fills the schools on offer for this person. Each row's requirement is drawn by
            // OnUpdateSchoolCellInfo.
            Game.GameDataManager.GetSchoolInfo(schoolPeo, ref cellList);
            schoolList.UpdateShow(cellList, b);
        }
    }

    public void Hide()
    {
        this.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Works on the player's own school, whoever the panel shows. With isFirst it builds the
    /// callbacks and opens CommonListUI001. Otherwise it only pushes a fresh student list into the
    /// list already open, which happens after each interaction, an ad refresh, or a change to the
    /// list.
    /// </summary>
    void OpenStudentList(bool isFirst)
    {
        PeopleInfo selfPeo = Game.GameDataManager.GetSelfInfo();
        SchoolInfo info = selfPeo.GetSchoolInfo();
        if (isFirst)
        {
            // The boolean Sex chooses between title texts 125 and 124.
            bool hasTeacher = selfPeo.Sex;
            CommonListInfo dateinfo;

            dateinfo = new CommonListInfo();
            // Cell drawing, cell clicks, close and refresh are routed back to the PaoMeiZi_ and
            // Student_ handlers of this class.
            dateinfo.onCellUpdate = PaoMeiZi_OnUpdateCellInfo;
            dateinfo.oncellClick = PaoMeiZi_DateCellClick;
            dateinfo.onCloseEvent = PaoMeiZi_Close;
            dateinfo.onRefreshEvent = Student_Refresh;
            dateinfo.desstr = LgManager.GetLgById(321);
            dateinfo.newcell = null;
            if (hasTeacher)
            {
                dateinfo.titleStr = LgManager.GetLgById(125);
            }
            else
            {
                dateinfo.titleStr = LgManager.GetLgById(124);
            }
            dateinfo.dateInfoList = new List<CellDataInfo>();
            // Students are pulled from the player's SchoolInfo, with selfPeo as the viewer.
            info.GetStudentList(ref dateinfo.dateInfoList, selfPeo);
            Game.Instance.CommonListUI001.Show(dateinfo);

            Game.Instance.IsShowFlyUI(true);
        }
        else
        {
            List<CellDataInfo> dateinfoList = new List<CellDataInfo>();
            info.GetStudentList(ref dateinfoList, selfPeo);
            Game.Instance.CommonListUI001.DirUpdateList(dateinfoList);
        }
    }

    void PaoMeiziCLick()
    {
        OpenStudentList(true);
    }

    /// <summary>
    /// Drawing is delegated to XiangQinUI's shared people-cell routine.
    /// </summary>
    void PaoMeiZi_OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo info = (PeopleInfo)dataInfo;
        XiangQinUI.OnPeopleUpdateCell(cell, dataInfo, 0, 0);
    }

    /// <summary>
    /// Stores the clicked student and offers three actions. Button indices 0, 1 and 2 map to the
    /// chat, hold-hands and treat branches of PaoMeiZi_BoxClick. The text uses selActivityinfo's
    /// tili, so ActivityClick must have set it.
    /// </summary>
    void PaoMeiZi_DateCellClick(CellDataInfo dateInfo, int type)
    {
        selPeopleinfo = (PeopleInfo)dateInfo;
        PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
        dateinfo.des = string.Format(LgManager.GetLgById(131), selPeopleinfo.GetName(), GetSexLimit()
            , selActivityinfo.GetNeedTiLi());
        dateinfo.title = string.Empty;
        dateinfo.btnTitle[0] = LgManager.GetLgById(128);
        dateinfo.btnTitle[1] = LgManager.GetLgById(129);
        dateinfo.btnTitle[2] = LgManager.GetLgById(130);
        dateinfo.isReport = false;
        dateinfo.isShowClose = true;
        dateinfo.onClickEvent = PaoMeiZi_BoxClick;
        Game.Instance.PopBox.Show(dateinfo);
    }

    /// <summary>
    /// Returns 0 when the box is closed (-1). Every other path returns 1, including when tili is
    /// short, and in that case nothing changes.
    /// </summary>
    int PaoMeiZi_BoxClick(int type)
    {
        if(type==-1)
        {
            return 0;
        }
        // Tili is checked for each interaction, not when the activity is clicked. The true flag is
        // passed on to TiLiIsEngouth.
        if (!Game.Instance.TiLiIsEngouth(selActivityinfo.GetNeedTiLi(), true))
        {
            return 1;
        }

        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo selfPeo = Game.GameDataManager.GetSelfInfo();
        // Result box with one button; its text is assembled at the end of the method.
        PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
        dateinfo.title = string.Empty;
        dateinfo.btnTitle[0] = LgManager.GetLgById(10);
        dateinfo.isReport = false;
        dateinfo.isShowClose = true;
        string descattr = string.Empty;
        string descCof = string.Empty;
        int lgid = 0;
        long cost = 0;
        // 聊天
        if (type == 0)
        {
            // Random.Range on ints excludes the max, so rate runs 0 to 99. Below 35 gives 132 or
            // 136 (35%), 35 to 84 gives 133 (50%), and 85 to 99 gives 134 or 135 (15%).
            int rate = Random.Range(0, 100);
            if (rate < 35)
            {
                int[] ids = new int[] { 132, 136 };
                lgid = ids[Random.Range(0, ids.Length)];
            }
            else if (rate < 85)
            {
                lgid = 133;
            }
            else
            {
                int[] ids = new int[] { 134, 135 };
                lgid = ids[Random.Range(0, ids.Length)];
            }
            //不会
            if (lgid == 132 || lgid == 136)
            {
                // Only 30% of these rolls change anything. The xq attribute drops by 1 or 2, and
                // the student's cof toward the player drops by 1 or 2.
                if (Random.Range(0, 100) < 30)
                {
                    List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                    PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, -Random.Range(1, 3));
                    peoAttrList.Add(peoAttrInfo);
                    selfPeo.AddPeoAttr(peoAttrList);
                    descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                    int value = -(Random.Range(1, 3));
                    descCof = LgManager.AddHaoGanduStr(value);
                    selPeopleinfo.AddCof(selfPeo, value);
                }
            }
            else if (lgid == 133)
            {
                // 70% of these rolls change anything: xq rises by 1 or 2, and cof rises by 1, or
                // by 2 with a 20% chance.
                if (Random.Range(0, 100) < 70)
                {
                    List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                    PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, Random.Range(1, 3));
                    peoAttrList.Add(peoAttrInfo);
                    selfPeo.AddPeoAttr(peoAttrList);
                    descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                    int value = 1;
                    if (Random.Range(0, 100) < 20)
                    {
                        value = 2;
                    }
                    descCof = LgManager.AddHaoGanduStr(value);
                    selPeopleinfo.AddCof(selfPeo, value);
                }
            }
            else
            {
                // The 134 and 135 outcome always applies. xq drops by 1 or 2, yet cof still rises
                // by 1, or by 2 with a 10% chance.
                List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, -Random.Range(1, 3));
                peoAttrList.Add(peoAttrInfo);
                selfPeo.AddPeoAttr(peoAttrList);
                descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                int value = 1;
                if (Random.Range(0, 100) < 10)
                {
                    value = 2;
                }
                descCof = LgManager.AddHaoGanduStr(value);
                selPeopleinfo.AddCof(selfPeo, value);

            }
        }
        //牵手
        else if (type == 1)
        {
            // Hold hands: 60% gives 137, else 138.
            if (Random.Range(0, 100) < 60)
            {
                lgid = 137;
            }
            else
            {
                lgid = 138;
            }
            if (lgid == 137)
            {
                // Half of the 137 rolls raise xq by 1 to 3 (max 4 exclusive) and cof by 1 or 2.
                if (Random.Range(0, 100) < 50)
                {
                    List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                    PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, Random.Range(1, 4));
                    peoAttrList.Add(peoAttrInfo);
                    selfPeo.AddPeoAttr(peoAttrList);
                    descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                    int value =  Random.Range(1,3);
                    descCof = LgManager.AddHaoGanduStr(value);
                    selPeopleinfo.AddCof(selfPeo, value);
                }
            }
            else
            {
                // 30% of the 138 rolls lower xq and cof, each by 1 or 2.
                if (Random.Range(0, 100) < 30)
                {
                    List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                    PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, -Random.Range(1, 3));
                    peoAttrList.Add(peoAttrInfo);
                    selfPeo.AddPeoAttr(peoAttrList);
                    descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                    int value = -(Random.Range(1, 3));
                    descCof = LgManager.AddHaoGanduStr(value);
                    selPeopleinfo.AddCof(selfPeo, value);
                }
            }
           
        }
        //请客
        else
        {
            // Every type other than 0, 1 and -1 is a treat. The bill is drawn from a pool chosen
            // by the player's age bracket: 3 or under, 7, 12, 15, and older. At age 10, for
            // example, one of the eleven values from 199 to 4999 is picked.
            int age = selfPeo.Age();
            if(age <=3)
            {
                long[] costPool = { 9, 66, 88, 99, 199, 299, 399, 666};
                int index = Random.Range(0, costPool.Length);
                cost = costPool[index];
            }
            else if(age<=7)
            {
                long[] costPool = { 99, 129, 159, 199, 299, 399, 499, 599, 699 , 888 , 999};
                int index = Random.Range(0, costPool.Length);
                cost = costPool[index];
            }
            else if (age <= 12)
            {
                long[] costPool = { 199, 299, 499, 599, 699, 899, 999, 1999, 2999 ,3999 , 4999};
                int index = Random.Range(0, costPool.Length);
                cost = costPool[index];
            }
            else if (age <= 15)
            {
                long[] costPool = { 499, 888, 999, 1999, 2999, 3999, 4999, 5999, 8888, 9999 };
                int index = Random.Range(0, costPool.Length);
                cost = costPool[index];
            }
            else
            {
                long[] costPool = { 999, 1999, 2999, 3999, 4999, 5999, 6999, 8888, 9999 , 88888 };
                int index = Random.Range(0, costPool.Length);
                cost = costPool[index];
            }

            int[] ids = new int[] { 139, 140 };
            int schoolTypeIndex = (int)selfPeo.GetSchoolInfo().SchoolType;
            int schoolTypeStep = 70 - schoolTypeIndex * 3;
            // 80% gives the good outcome 139, else 140.
            if (Random.Range(0, 100) < 80)
            {
                lgid = 139;
            }
            else
            {
                lgid = 140;
            }

            // If the player cannot pay, the text becomes 258 and xq drops by exactly 1, since
            // Range(1, 2) returns only 1. No cof change follows and no money is taken. The false
            // flag is passed on to SelfDespotIsEnough.
            if (!familyM.SelfDespotIsEnough(cost,false))
            {
                lgid = 258;
                List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, -Random.Range(1, 2));
                peoAttrList.Add(peoAttrInfo);
                selfPeo.AddPeoAttr(peoAttrList);
                descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
            }
            else
            {
                // 139 raises xq and cof by 1 or 2 each. 140 lowers xq by 1 and cof by 1 or 2.
                if (lgid == 139)
                {
                    List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                    PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, Random.Range(1, 3));
                    peoAttrList.Add(peoAttrInfo);
                    selfPeo.AddPeoAttr(peoAttrList);
                    descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                    int value = Random.Range(1, 3);
                    descCof = LgManager.AddHaoGanduStr(value);
                    selPeopleinfo.AddCof(selfPeo, value);
                }
                else
                {
                    List<PeoAttrInfo> peoAttrList = new List<PeoAttrInfo>();
                    PeoAttrInfo peoAttrInfo = new PeoAttrInfo(PeoAttr.PeoAttr_xq, -Random.Range(1, 2));
                    peoAttrList.Add(peoAttrInfo);
                    selfPeo.AddPeoAttr(peoAttrList);
                    descattr = PeopleInfoEnum.PeoAttrChange(peoAttrList, 0);
                    int value = -(Random.Range(1, 3));
                    descCof = LgManager.AddHaoGanduStr(value);
                    selPeopleinfo.AddCof(selfPeo, value);

                }
                // Money is taken only on the affordable path, after either outcome, and is booked
                // as daily life.
                familyM.AddSelfMoney(-cost, BillType.BillType_dailylife);
            }
            
        }

        // The chosen text gets the student's name and the cost, which stays 0 for chat and hold
        // hands. The attribute and cof texts are appended and are empty when no change was rolled.
        string contentStr = string.Format(LgManager.GetLgById(lgid),selPeopleinfo.GetName(),GlobaleData.MoneySplit(cost))
            +descattr + descCof;

        dateinfo.des = contentStr;
        // Any press on the result box goes to PaoMeiZi_BoxClick2, which checks the threshold and
        // refreshes the list.
        dateinfo.onClickEvent = PaoMeiZi_BoxClick2;
        dateinfo.isReport = false;
        Game.Instance.PopBox.Show(dateinfo);

        return 1;
    }

    /// <summary>
    /// Affection threshold of 10, used in the action prompt and in AddSexPeo.
    /// </summary>
    public int GetSexLimit()
    {
        return 10;
    }

    /// <summary>
    /// Applies only to a student of the opposite sex whose cof toward the player is at least
    /// GetSexLimit. For example, cof 9 does nothing. Cof 10 adds the student to the player's
    /// opposite-sex list, removes them from the school's students and writes a good log.
    /// </summary>
    public void AddSexPeo(PeopleInfo info)
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        if (player.Sex != info.Sex)
        {
            int cof = info.GetCof(player);
            if (GetSexLimit() <= cof)
            {
                player.AddOppositeSex(info);
                player.GetSchoolInfo().RemoveStudent(info);
                string logStr = string.Format(LgManager.GetLgById(323), info.GetName());
                Game.Instance.LogTextUI.Show(logStr, LogType.LogType_good);
                Debug.Log(info.GetName() + " cof" + cof);
            }     
        }
    }

    /// <summary>
    /// Runs after each interaction result, so a student who reaches the threshold leaves the list
    /// at once.
    /// </summary>
    int PaoMeiZi_BoxClick2(int type)
    {
        AddSexPeo(selPeopleinfo);
        OpenStudentList(false);
        return 0;
    }

    /// <summary>
    /// Refresh button of the student list. It asks for confirmation, and the refresh itself waits
    /// for an ad.
    /// </summary>
    void Student_Refresh(int type)
    {
        PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
        dateinfo.des = LgManager.GetLgById(322);
        dateinfo.title = string.Empty;
        dateinfo.btnTitle[0] = LgManager.GetLgById(10);
        dateinfo.isReport = false;
        dateinfo.isShowClose = true;

        dateinfo.onClickEvent = RefreshStudentListBoxClick;
        Game.Instance.PopBox.Show(dateinfo);
    }

    /// <summary>
    /// Returns 0 on close. Otherwise it starts an ad, and the students are regenerated only from
    /// the ad callback.
    /// </summary>
    public int RefreshStudentListBoxClick(int type)
    {
        if (type == -1)
        {
            return 0;
        }
        PalyAdsInfo palyAds;
        palyAds = new PalyAdsInfo();
        palyAds.palyAdsCallBack = PlayAds_RefreshStudent;
        AdsManager.Instance.PlayAds(palyAds);
        return 1;
    }

    /// <summary>
    /// Any ad state other than AdsState_playOk leaves the box open and the students unchanged. On
    /// success the school regenerates its students and the open list is refreshed.
    /// </summary>
    public void PlayAds_RefreshStudent(PalyAdsInfo info)
    {
        if (info.asdState == AdsState.AdsState_playOk)
        {
            Game.Instance.PopBox.Hide();
            PeopleInfo selfPeo = Game.GameDataManager.GetSelfInfo();  
            selfPeo.GetSchoolInfo().GeneralStudent(selfPeo);
            OpenStudentList(false);
        }
    }

    void PaoMeiZi_Close(int type)
    {

    }

    /// <summary>
    /// Dismissing the study result rebuilds the view with true, so the level and end time shown
    /// reflect the study.
    /// </summary>
    int StudyBoxClick(int type)
    {
        
        UpdateInfo(true);
        return 0;
    }

    /// <summary>
    /// Handles a click on an activity row. The two student-list types open the list at once,
    /// without the money or tili checks here. Every other activity checks money, then tili, and
    /// only then applies its effect and charges.
    /// </summary>
    void ActivityClick(CellDataInfo dateInfo,int type)
    {
        selActivityinfo = (SchoolActivityInfo)dateInfo;
        PeopleInfo info = Game.GameDataManager.GetSelfInfo();
        SchoolInfo schooli = info.GetSchoolInfo();
        if(selActivityinfo==null)
        {
            return;
        }
        SchoolActivityType activityType = selActivityinfo.SchoolactivityType;
        //泡妹子
        if(activityType==SchoolActivityType.activity_paomeizi
            || activityType == SchoolActivityType.activity_paoshuaige)
        {
            PaoMeiziCLick();
            return;
        }
        // Both checks get true, and a failure returns before any state changes.
        long needMoney = selActivityinfo.GetNeedMoney();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.SelfDespotIsEnough(needMoney, true))
        {
            return;
        }
        if (!Game.Instance.TiLiIsEngouth(selActivityinfo.GetNeedTiLi(), true))
        {
            return;
        }
        
        if(activityType ==SchoolActivityType.activity_study)
        {
            // The gain rate shrinks with each study: 0.6 to the power StudyCount gives 1, 0.6,
            // 0.36 and 0.216 for counts 0 to 3. The level before and after SelfStudy gives the
            // gain shown as diff.
            double studyRate = 0.6;
            int studyCount = schooli.StudyCount;
            Debug.Log("studycount = " + studyCount);
            float rate = (float)System.Math.Pow(studyRate, studyCount);
            int beforeLvl = (int)info.GetLearnLevel();
            schooli.SelfStudy(info, rate);
            int afterLvl =(int) info.GetLearnLevel();
            int diff = afterLvl - beforeLvl;
            PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
            dateinfo.title = LgManager.GetLgById(126);
            dateinfo.btnTitle[0] = LgManager.GetLgById(10);
            dateinfo.isReport = false;
            dateinfo.isShowClose = false;
            dateinfo.onClickEvent = StudyBoxClick;
            string randomDesStr = LgManager.RandomStudyDes() ;
            string levelitemStr = string.Format("{0}\n( {1} +{2} )", randomDesStr
                , LgManager.GetLgById(119) , diff);
            // A random attribute change, drawn with the bounds 1 and 5, is appended to the study
            // text.
            string randomAttrDesStr = FamilyManager.RandomPeoAttr(info,1,5);
            levelitemStr += randomAttrDesStr;
            dateinfo.des = levelitemStr;
            Game.Instance.PopBox.Show(dateinfo);

            // The count goes up only after this study has used the old count, so the next study
            // gets the smaller rate.
            schooli.StudyCount++;
        }
        else
        {
            // Any other activity shows text 141 with the activity name plus a random attribute
            // change, drawn with the bounds 1 and 51.
            PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
            dateinfo.title = selActivityinfo.GetName();
            dateinfo.btnTitle[0] = LgManager.GetLgById(10);
            dateinfo.isReport = false;
            dateinfo.isShowClose = false;
            dateinfo.onClickEvent = FinishActivityBoxClick;
            string desStr = string.Format(LgManager.GetLgById(141), selActivityinfo.GetName());
            string randomAttrDesStr = FamilyManager.RandomPeoAttr(info, 1, 51);
            desStr += randomAttrDesStr;
            dateinfo.des = desStr;
            Game.Instance.PopBox.Show(dateinfo);
        }

        // Money is deducted after the result box is queued, and only for paid activities, booked
        // as daily life.
        if (0 < needMoney)
        {
            familyM.AddSelfMoney(-needMoney, BillType.BillType_dailylife);
        }
    }

    /// <summary>
    /// Rebuilds the view with false, unlike StudyBoxClick, which passes true.
    /// </summary>
    int FinishActivityBoxClick(int type)
    {
        UpdateInfo(false);
        return 0;
    }

    /// <summary>
    /// Tuition comes from the info argument. The school type and the level figures come from
    /// selSchoolinfo, and both callers pass selSchoolinfo, so the two agree. For schools after
    /// School_xintiandi, the extra fee is GetFsxMoney(need minus current level); need 30 and
    /// current 20 gives levelDiff 10. The result is tuition plus that fee.
    /// </summary>
    long GetSchoolTotalCost(SchoolInfo info, ref long xuefei,ref long gjf)
    {
        xuefei = info.GetCost();
        gjf = 0;
        SchoolType schoolType = selSchoolinfo.SchoolType;
        if(schoolType <= SchoolType.School_xintiandi)
        {
            return xuefei;
        }

        int curLevel = (int)goToSchoolPeoInfo.GetLearnLevel();
        int needLevel = (int)selSchoolinfo.NeedLearnLevel();
        int levelDiff = needLevel - curLevel;
        gjf = selSchoolinfo.GetFsxMoney(levelDiff);
        long totalCost = xuefei + gjf;
      
        return totalCost;
    }

    /// <summary>
    /// Stores the clicked school and builds the payment box. The age limit is tested against the
    /// player's age even when someone else is being enrolled.
    /// </summary>
    void SchoolClick(CellDataInfo dateInfo,int type)
    {
        selSchoolinfo = (SchoolInfo)dateInfo;
        if (selSchoolinfo == null)
        {
            return;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;

        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        int ageLimit = GlobaleData.GotoSchoolAgeLimit();
        if (player.Age() < ageLimit)
        {
            string str1 = string.Format(LgManager.GetLgById(427) , ageLimit);
            Game.Instance.LogTextUI.Show(str1, LogType.LogType_error);
            return;
        }

        PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
        SchoolType schoolType = selSchoolinfo.SchoolType;
        long xuefei = 0;
        long fsx = 0;
        // Fills xuefei and fsx by ref for the text. Lower schools show text 51 with tuition only.
        // Higher ones show text 217 with the total, the tuition and the fee.
        long totalCost = GetSchoolTotalCost(selSchoolinfo, ref xuefei, ref fsx);

        if (schoolType <= SchoolType.School_xintiandi)
        {
            dateinfo.des = string.Format(LgManager.GetLgById(51), selSchoolinfo.GetName(), GlobaleData.MoneySplit(xuefei));
        }
        else
        {
            dateinfo.des = string.Format(LgManager.GetLgById(217),
                new object[] { selSchoolinfo.GetName(), GlobaleData.MoneySplit(totalCost)
                    , GlobaleData.MoneySplit(xuefei) , GlobaleData.MoneySplit(fsx)});
        }

        dateinfo.title = string.Empty;
        // The button layout here must match the index tests in SchoolBoxClick. A player who is not
        // adult gets self pay (0), parents pay (1) and cancel (2). An adult player gets self pay
        // (0) and cancel (1). Enrolling someone else gets confirm (0) and cancel (1).
        if (goToSchoolPeoInfo.PeoPleID == player.PeoPleID)
        {
            dateinfo.btnTitle[0] = LgManager.GetLgById(414);
            if (IsHaveParentZhiFu())
            {
                dateinfo.btnTitle[1] = LgManager.GetLgById(413);
                dateinfo.btnTitle[2] = LgManager.GetLgById(11);
            }
            else
            {
                dateinfo.btnTitle[1] = LgManager.GetLgById(11);
            }
        
        }
        //帮孩子入校
        else
        {
            dateinfo.btnTitle[0] = LgManager.GetLgById(10);
            dateinfo.btnTitle[1] = LgManager.GetLgById(11);
        }

        dateinfo.isReport = false;
        dateinfo.isShowClose = false;
        dateinfo.onClickEvent = SchoolBoxClick;
        Game.Instance.PopBox.Show(dateinfo);       
    }

    /// <summary>
    /// True while the enrolled person is not adult on the current game day, which adds the
    /// parents-pay button.
    /// </summary>
    public bool IsHaveParentZhiFu()
    {
        return !goToSchoolPeoInfo.IsAdult(Game.GameDataManager.Day);
    }

    /// <summary>
    /// Index 2 cancels when parents can pay, and index 1 cancels otherwise, in both the
    /// adult-player and other-person layouts. Cancel returns 0. The cost is recomputed here rather
    /// than kept from SchoolClick.
    /// </summary>
    int SchoolBoxClick(int type)
    {
        bool isPlayer = IsPlayer();
        if (isPlayer)
        {

            if (IsHaveParentZhiFu())
            {
                if (type == 2)
                {
                    return 0;
                }
            }
            else
            {
                if (type == 1)
                {
                    return 0;
                }
            }
        }
        else
        {
            if (type == 1)
            {
                return 0;
            }
        }
       

        FamilyManager familyM = Game.GameDataManager.FamilyM;
        long costxuefei = 0;
        long costgjf = 0;
        long cost = GetSchoolTotalCost(selSchoolinfo, ref costxuefei, ref costgjf);
        if (isPlayer)
        {
            
            // Index 0 charges the player. Any other index charges the parents. A shortfall returns
            // 1 with nothing charged and no enrollment.
            if (type == 0)
            {
                if (!familyM.SelfDespotIsEnough(cost, true))
                {
                    return 1;
                }
                familyM.AddSelfMoney(-cost, BillType.BillType_xuefei);
            }
            else
            {
                if (!familyM.ParentsDespotIsEnough(cost, true))
                {
                    return 1;
                }
                familyM.AddParentsMoney(-cost, BillType.BillType_xuefei);
            }

            PeopleInfo min = familyM.SelfInfo;

            string nameStr = string.Format(">>>{0}<<<", LgManager.GetLgById(52));

            string contentStr = string.Format(LgManager.GetLgById(70),
                selSchoolinfo.GetName(), GlobaleData.MoneySplit(cost));

            // The opening text is a random id from 53 to 69, since the max is exclusive.
            int random = UnityEngine.Random.Range(53, 70);
            string kaixue2Str = LgManager.GetLgById(random);

            PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
            dateinfo.des = kaixue2Str;
            dateinfo.title = LgManager.GetLgById(52);
            dateinfo.btnTitle[0] = LgManager.GetLgById(52);
            dateinfo.isReport = true;
            // Money is already spent at this point, and enrollment happens only when this box's
            // button calls KaiXueBoxClick.
            dateinfo.onClickEvent = KaiXueBoxClick;
            Game.Instance.PopBox.Show(dateinfo);
        }
        else
        {
            // Another person's school is paid from the player's own money. The target event is
            // finished before the money is deducted.
            if (!familyM.SelfDespotIsEnough(cost, true))
            {
                return 1;
            }
            Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_childgotoschool);
            familyM.AddSelfMoney(-cost, BillType.BillType_xuefei);
            PopBoxInfo dateinfo = new PopBoxInfo(string.Empty);
            dateinfo.des = string.Format(LgManager.GetLgById(240),
                    goToSchoolPeoInfo.GetName(),
                selSchoolinfo.GetName(), GlobaleData.MoneySplit(cost));
            dateinfo.title = string.Empty;
            dateinfo.btnTitle[0] = LgManager.GetLgById(10);
            dateinfo.isReport = true;
            // Its button enrolls the child, raises onCloseEvent(0) and hides the panel.
            dateinfo.onClickEvent = ChildKaiXue;
            Game.Instance.PopBox.Show(dateinfo);
        }
        return 1;
    }

    int ChildKaiXue(int type)
    {
        KaiXueEvent();
        OnCloseEvent(0);
        Hide();
        return 0;
    }

    /// <summary>
    /// Enrolls goToSchoolPeoInfo in the school stored by SchoolClick.
    /// </summary>
    void KaiXueEvent()
    {
        goToSchoolPeoInfo.GotoSchool(selSchoolinfo);
    }

    /// <summary>
    /// After enrolling, the view is rebuilt from the person's updated SchoolInfo, so the same panel
    /// can switch from the school list to the info view.
    /// </summary>
    int KaiXueBoxClick(int type)
    {
        KaiXueEvent();
       
        UpdateInfo(false);
        return 0;
    }

    /// <summary>
    /// For the player it refreshes the main game view, hides the panel and turns the fly UI off.
    /// For anyone else it raises onCloseEvent(-1) and hides the panel, leaving the fly UI as it is.
    /// </summary>
    public void BackClick()
    {
        if (IsPlayer())
        {
            Game.Instance.UpdateInfo();
            Hide();
            Game.Instance.IsShowFlyUI(false);
        }
        else
        {
            OnCloseEvent(-1);
            Hide();
        }
    }
}
