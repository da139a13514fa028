/*
 * Runs a Unity panel that lists the player's opposite-sex acquaintances and drives the dating,
 * confession, intimacy, proposal, break-up, divorce and random-encounter actions on them through
 * chains of PopBox dialogs. Init wires the ScroViewList callbacks and must run before Show, which
 * rebuilds the list from GameDataManager.GetYueHuiListInfo. A cell click stores the person in
 * selPeopleInfo and opens a menu. The menu's callback maps the button index to a PeoFuncType.
 * PeoFuncEvent then checks stamina and money, rolls a random outcome from the affection value
 * (GetCof) against the threshold of 50, and opens a result box whose callback usually redraws the
 * list. The encounter flow keeps its own state in selouyutype and ouyuPeoPle, creating a person
 * before the meet roll and removing it again when it is not kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using BigInteger2;

/// <summary>
/// The serialized Text and Image fields are assigned in the Unity inspector; the relationship
/// dialog callbacks all read selPeopleInfo, so they act on whoever was clicked last.
/// </summary>
public class XiangQinUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Text btnText;
    /// <summary>
    /// Found by name under this transform in Init rather than serialized, so Show and UpdateInfo
    /// would hit a null reference if Init has not run.
    /// </summary>
    ScroViewList peopleScroList;
    /// <summary>
    /// Person chosen by the last cell click; PeopleClick sets it and each later dialog step of that
    /// click reuses it, since the PopBox callbacks receive only a button index.
    /// </summary>
    PeopleInfo selPeopleInfo = null;
    [SerializeField]
    private Image bgnode;
    [SerializeField]
    private Image topnode;
    [SerializeField]
    private Image downnode;
    /// <summary>
    /// Gives the background and the top and bottom bars the same tint.
    /// </summary>
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
        topnode.color = bgcolor;
        downnode.color = bgcolor;
    }

    /// <summary>
    /// One-time setup: looks up the child named peolist, hooks cell drawing and clicks, fills
    /// destext and leaves the panel hidden until Show.
    /// </summary>
    public void Init()
    {
        peopleScroList = transform.Find("peolist").GetComponent<ScroViewList>();
        peopleScroList.InitInfo();
        peopleScroList.onUpdateDelegate = OnUpdateCellInfo;
        peopleScroList.onClickDelegate = PeopleClick;
        // destext is a serialized field declared further down; text 254 takes the adult age as its
        // placeholder.
        destext.text = string.Format(LgManager.GetLgById(254), GlobaleData.GetAdultAge());
        Hide();
    }

    /// <summary>
    /// Moving the panel to last sibling makes Unity UI draw it above its siblings; the list is
    /// rebuilt on each opening with true passed to UpdateShow, while refreshes after dialogs pass
    /// false.
    /// </summary>
    public void Show()
    {
        transform.gameObject.SetActive(true);
        transform.SetAsLastSibling();
        UpdateInfo(true);
        // IsShowFlyUI(true) here is paired with IsShowFlyUI(false) in BackClick.
        Game.Instance.IsShowFlyUI(true);
        titleText.text = LgManager.GetLgById(546);
        btnText.text = LgManager.GetLgById(547);
    }

    /// <summary>
    /// Fetches a fresh list into a new List passed by ref each time, so the cells match the current
    /// data after any relationship change.
    /// </summary>
    void UpdateInfo(bool b)
    {
        List<CellDataInfo> list = new List<CellDataInfo>();
        Game.GameDataManager.GetYueHuiListInfo(ref list);
        Debug.Log("sex count = " + list.Count);
        peopleScroList.UpdateShow(list, b);
    }

    public void Hide()
    {
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Cells of the main list are drawn in mode 0, which adds the relationship colours and icons.
    /// </summary>
    void OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        OnPeopleUpdateCell(cell, dataInfo, 0);
    }

    /// <summary>
    /// Static so other panels can draw a person cell the same way. Type 0 shows the relation to the
    /// player; type 1 shows the name-edit icon for extdata 12, 15 or 19 and the pregnancy icon only
    /// on the player's own row. The cell must hold children text1 to text4, peoattrnode, dead and
    /// huaiyun, and text1 must hold fuqi, qinglv and editname, because the Find results are used
    /// without null checks.
    /// </summary>
    public static void OnPeopleUpdateCell(ScroViewCell cell, CellDataInfo dataInfo, int type, int extdata = 0)
    {
        PeopleInfo peoinfo = (PeopleInfo)dataInfo;
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        Text t1 = cell.transform.Find("text1").GetComponent<Text>();
        Text t2 = cell.transform.Find("text2").GetComponent<Text>();
        Text t3 = cell.transform.Find("text3").GetComponent<Text>();
        Text t4 = cell.transform.Find("text4").GetComponent<Text>();
        t1.text = peoinfo.GetName();

        // Each line is a label/value pair built by LgManager.GetKeyValue from a text id and the
        // value.
        string sex_str = LgManager.GetKeyValue(LgManager.GetLgById(5), LgManager.GetSex(peoinfo.Sex));
        string age_str = LgManager.GetKeyValue(LgManager.GetLgById(4), peoinfo.Age().ToString());
        string birth_str = LgManager.GetKeyValue(LgManager.GetLgById(127), peoinfo.GetBirthStr());
        string xueli_str = LgManager.GetKeyValue(LgManager.GetLgById(98), PeopleInfoEnum.GetXueLiType(peoinfo.XueLi));
        SchoolInfo schoolinfo = peoinfo.GetSchoolInfo();
        // A person currently enrolled in a school shows the school name under text 71 instead of
        // the education level.
        if (schoolinfo.SchoolType != SchoolType.School_null)
        {
            xueli_str = LgManager.GetKeyValue(LgManager.GetLgById(71), schoolinfo.GetName());
        }
        string workstr = peoinfo.GetWorkTypeName();
        long wages = peoinfo.GetWages();
        string work_str = LgManager.GetKeyValue(LgManager.GetLgById(99), workstr);
        string wages_str = LgManager.GetKeyValue(LgManager.GetLgById(84), GlobaleData.MoneySplit(wages));
        // Affection is read from the listed person toward the player (peoinfo.GetCof(selfinfo)),
        // the same direction the dialogs use when they test and change it.
        int cof = peoinfo.GetCof(selfinfo);
        string cof_str = LgManager.GetKeyValue(LgManager.GetLgById(100), cof.ToString());
        string learn_str = LgManager.GetKeyValue(LgManager.GetLgById(119), ((int)(peoinfo.GetLearnLevel())).ToString());
        t2.text = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}",
        sex_str, age_str, xueli_str, work_str, wages_str, learn_str);

        // The third text holds the birth line and the affection line.
        t3.text = string.Format("{0}\n{1}", birth_str, cof_str);

        List<GeneType> genelist = new List<GeneType>();
        peoinfo.GetGeneList(ref genelist);
        string genes = string.Empty;
        // Each gene name is appended with a leading space inside corner brackets, so two genes
        // give " 「A」 「B」"; an empty gene list shows text 442 instead.
        for (int i = 0; i < genelist.Count; i++)
        {
            genes = string.Format("{0} 「{1}」", genes, PeopleInfoEnum.GetGeneInfoStruct(genelist[i]).name);
        }
        if (0 < genelist.Count)
        {
            t4.text = LgManager.GetKeyValue(LgManager.GetLgById(441), genes);
        }
        else
        {
            t4.text = LgManager.GetKeyValue(LgManager.GetLgById(441), LgManager.GetLgById(442));
        }

        Image bgimg = cell.transform.GetComponent<Image>();
        Transform fqimg = t1.transform.Find("fuqi");
        Transform qlimg = t1.transform.Find("qinglv");
        Transform editnameimg = t1.transform.Find("editname");
        Transform deadimg = cell.transform.Find("dead");
        Transform huaiyunimg = cell.transform.Find("huaiyun");
        // All status icons are switched off first, so only the flags of the person drawn now turn
        // them back on.
        fqimg.gameObject.SetActive(false);
        qlimg.gameObject.SetActive(false);
        editnameimg.gameObject.SetActive(false);
        deadimg.gameObject.SetActive(false);
        huaiyunimg.gameObject.SetActive(false);
        if (type == 0)
        {
            //头属关系
            ChengHuType te = PeopleInfoEnum.GetTeSuGuanXi(selfinfo, peoinfo);
            if (te == ChengHuType.ChengHuType_zhangfu ||
            te == ChengHuType.ChengHuType_qizi)
            {
                // Color takes 0–1 floats, so the 0–255 channel values are divided by 255; spouses,
                // other relations and strangers each get their own background.
                bgimg.color = new Color(186, 241, 227, 255) / 255;
                fqimg.gameObject.SetActive(true);
                qlimg.gameObject.SetActive(false);
                t1.text = string.Format("{0}（{1}）", peoinfo.GetName(), PeopleInfoEnum.GetChengHu(te));
            }
            else
            {
                fqimg.gameObject.SetActive(false);
                // Any relation from GetTeSuGuanXi other than spouse and none gets the second
                // colour, the relation word after the name, and the qinglv icon.
                if (te != ChengHuType.ChengHuType_null)
                {
                    bgimg.color = new Color(243, 231, 254, 255) / 255;
                    t1.text = string.Format("{0}（{1}）", peoinfo.GetName(), PeopleInfoEnum.GetChengHu(te));
                    qlimg.gameObject.SetActive(true);
                }
                else
                {
                    bgimg.color = new Color(209, 231, 254, 255) / 255;
                    t1.text = peoinfo.GetName();
                    qlimg.gameObject.SetActive(false);
                }
            }
            // The pregnancy icon is tied to Sex being true, which is the same side the divorce and
            // break-up dialogs test with IsHuaiYun.
            if (peoinfo.Sex && peoinfo.IsHuaiYun())
            {
                huaiyunimg.gameObject.SetActive(true);
            }
        }
        else if (type == 1)
        {
            if (extdata == 12 || extdata == 15 || extdata == 19)
            {
                editnameimg.gameObject.SetActive(true);
            }
            if (peoinfo.PeoPleID == selfinfo.PeoPleID)
            {
                if (peoinfo.Sex && peoinfo.IsHuaiYun())
                {
                    huaiyunimg.gameObject.SetActive(true);
                }
            }
        }
        // The dead marker is set in both modes from IsDead.
        deadimg.gameObject.SetActive(peoinfo.IsDead());


        //人的特征和属性
        PeoAttrNode peoattrnd = cell.transform.Find("peoattrnode").
        GetComponent<PeoAttrNode>();
        // Init runs on every update, before the attributes are filled in.
        peoattrnd.Init();
        peoattrnd.UpdatePeoAttr(peoinfo);
    }

    /// <summary>
    /// Confirm callback of the divorce dialog; only button 0 acts, and any other index returns 0.
    /// Stamina of GetNeedLiti is checked before anything else happens.
    /// </summary>
    int LiHunBoxClick(int type)
    {

        if (type == 0)
        {
            PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
            if (!Game.Instance.TiLiIsEngouth(GetNeedLiti(), true))
            {
                return 1;
            }
            int desid = 0;
            bool isshow = false;
            // Only the partner whose Sex is true is tested for pregnancy: the player or the
            // spouse, depending on the player's own Sex. Text 287 or 286 is chosen to match, and
            // such a pregnancy blocks the divorce with a notice.
            if (selfinfo.Sex)
            {
                if (selfinfo.IsHuaiYun())
                {
                    isshow = true;
                    desid = 287;
                }
            }
            else
            {
                if (selPeopleInfo.IsHuaiYun())
                {
                    isshow = true;
                    desid = 286;
                }
            }
            if (isshow)
            {
                PopBoxInfo t = new PopBoxInfo(string.Empty);
                t.title = string.Empty;
                t.des = string.Format(LgManager.GetLgById(desid), selPeopleInfo.GetName());
                t.btnTitle[0] = LgManager.GetLgById(10);
                t.isReport = false;
                t.isShowClose = false;
                t.onClickEvent = PeoFuncBoxClick0;
                Game.Instance.PopBox.Show(t);
            }
            else if (UnityEngine.Random.Range(0, 100) < 70)
            {
                isshow = true;
                PopBoxInfo t = new PopBoxInfo(string.Empty);
                t.title = string.Empty;
                int desint = -UnityEngine.Random.Range(5, 10);
                string destr = LgManager.AddHaoGanduStr(desint);
                // AddCof is called on the selected person with the player, so it is that person's
                // affection toward the player that drops.
                selPeopleInfo.AddCof(selfinfo, desint);

                t.des = string.Format(LgManager.GetLgById(424), selPeopleInfo.GetName()) + destr;
                t.btnTitle[0] = LgManager.GetLgById(10);
                t.isReport = false;
                t.isShowClose = false;
                t.onClickEvent = PeoFuncBoxClick0;
                Game.Instance.PopBox.Show(t);
            }
            else
            {
                string des = string.Format(LgManager.GetLgById(174),
                LgManager.GetSpouseChengHu2(selfinfo.Sex), selPeopleInfo.GetName());
                string redes = string.Empty;
                FamilyManager.LiHun(selfinfo, selPeopleInfo, ref redes);
                // The divorce counter rises only on this branch, after FamilyManager.LiHun has
                // filled redes with the result text shown in the box.
                Game.GameDataManager.ChengJiuM.LiHunCount++;

                List<PeoAttrInfo> attrlist = new List<PeoAttrInfo>();
                // Range with int bounds excludes the upper bound, so the losses are 1–9 for xq and
                // 1–5 for qs and zs; PeoAttrChange turns the list into text before AddSelfPeoAttr
                // applies it.
                PeoAttrInfo peoin = new PeoAttrInfo(PeoAttr.PeoAttr_xq,
                -UnityEngine.Random.Range(1, 10));
                attrlist.Add(peoin);

                PeoAttrInfo peoin1 = new PeoAttrInfo(PeoAttr.PeoAttr_qs,
                -UnityEngine.Random.Range(1, 6));
                attrlist.Add(peoin1);

                PeoAttrInfo peoin2 = new PeoAttrInfo(PeoAttr.PeoAttr_zs,
                -UnityEngine.Random.Range(1, 6));
                attrlist.Add(peoin2);
                string sttr = PeopleInfoEnum.PeoAttrChange(attrlist, 0);
                selfinfo.AddPeoAttr(attrlist);

                PopBoxInfo t = new PopBoxInfo(string.Empty);
                t.title = LgManager.GetLgById(173);
                t.des = redes + sttr;
                t.btnTitle[0] = LgManager.GetLgById(187);
                t.isReport = true;
                t.isShowClose = false;
                t.onClickEvent = PeoFuncBoxClick0;
                Game.Instance.PopBox.Show(t);
            }

            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Confirm callback of the proposal dialog; only button 0 acts. The cost from GetQiuHunCost
    /// must be covered by the player's deposit, but it is only deducted when the proposal is
    /// accepted.
    /// </summary>
    int QiuHunBoxClick(int type)
    {
        if (type == 0)
        {
            FamilyManager familyM = Game.GameDataManager.FamilyM;
            BigInteger cost = GetQiuHunCost();
            if (!familyM.SelfDespotIsEnough(cost, true))
            {
                return 1;
            }
            // A value of 0 or less from GetPlayerFhangChanSize leads to text 644 and no marriage.
            // When the selected person has zs below 35 or yz at most 35, the value is forced to
            // 999, so that refusal is skipped.
            int haschange = familyM.GetPlayerFhangChanSize();
            float jikong = selPeopleInfo.GetPeoAttr(PeoAttr.PeoAttr_zs);
            float meili = selPeopleInfo.GetPeoAttr(PeoAttr.PeoAttr_yz);
            if (jikong < 35.0f || meili <= 35.0f)
            {
                haschange = 999;
            }
            PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
            bool isacc = false;
            int cof = selPeopleInfo.GetCof(selfinfo);
            int TestLoveLimit = GetCofBiaoBaiLimit();
            // Chance in percent is twice the affection above 50, plus 2, capped at 85. Affection
            // 60 gives 22%, 92 or more gives 85%, and 49 or less gives 0 or less, which
            // Range(0,100) can never beat.
            int yinglv = (cof - TestLoveLimit) * 2 + 2;
            yinglv = Mathf.Min(85, yinglv);
            if (UnityEngine.Random.Range(0, 100) < yinglv)
            {
                isacc = true;
            }
            PopBoxInfo t = new PopBoxInfo(string.Empty);
            string sexstr = string.Format("{0} {1}", LgManager.GetLoverChengHu(selfinfo.Sex),
            selPeopleInfo.GetName());
            if (haschange <= 0)
            {
                t.des = string.Format(LgManager.GetLgById(644), sexstr);
            }
            else if (isacc)
            {
                t.isReport = true;
                t.des = string.Format(LgManager.GetLgById(177), sexstr);
                // On acceptance the marriage, counter, money deduction and target event all happen
                // together; a refusal changes nothing but the text.
                FamilyManager.JieHun(selfinfo, selPeopleInfo, 0);
                Game.GameDataManager.ChengJiuM.MarryCount++;
                familyM.AddSelfMoney(-cost, BillType.BillType_dailylife);
                Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_jiehun);
            }
            else
            {
                t.isReport = false;
                t.des = string.Format(LgManager.GetLgById(178), sexstr);
            }
            t.title = string.Empty;
            t.btnTitle[0] = LgManager.GetLgById(10);
            t.isShowClose = false;
            t.onClickEvent = PeoFuncBoxClick0;
            Game.Instance.PopBox.Show(t);
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Confirm callback of the break-up dialog. Button 1 returns 0, button 0 acts, and any other
    /// index returns 1 without action. A pregnancy on the Sex-true side only shows a notice;
    /// otherwise a 50% roll decides whether FamilyManager.FenShou runs.
    /// </summary>
    int FenShouBoxClick(int type)
    {
        if (type == 1)
        {
            return 0;
        }
        else if (type == 0)
        {
            PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
            int desid = 0;
            bool isshow = false;
            if (selfinfo.Sex)
            {
                if (selfinfo.IsHuaiYun())
                {
                    isshow = true;
                    desid = 287;
                }
            }
            else
            {
                if (selPeopleInfo.IsHuaiYun())
                {
                    isshow = true;
                    desid = 286;
                }
            }
            if (isshow)
            {
                PopBoxInfo t = new PopBoxInfo(string.Empty);
                t.title = string.Empty;
                t.des = string.Format(LgManager.GetLgById(desid), selPeopleInfo.GetName());
                t.btnTitle[0] = LgManager.GetLgById(10);
                t.isReport = true;
                t.isShowClose = false;
                t.onClickEvent = PeoFuncBoxClick0;
                Game.Instance.PopBox.Show(t);
            }
            else
            {
                int dd = UnityEngine.Random.Range(0, 100);
                bool isac = dd < 50;
                PopBoxInfo t = new PopBoxInfo(string.Empty);
                string sexstr = string.Format("{0} {1}", LgManager.GetLoverChengHu(selfinfo.Sex),
                selPeopleInfo.GetName());
                int TestLoveLimit = GetCofBiaoBaiLimit();
                int cofmin = 1;
                int cofmax = 10;
                if (isac)
                {
                    t.des = string.Format(LgManager.GetLgById(180), sexstr);
                    FamilyManager.FenShou(selfinfo, selPeopleInfo);
                    // The affection loss scales with the threshold of 50. A break-up costs
                    // Range(15,45), so 15–44. A refused break-up costs Range(5,22), so 5–21, since
                    // (int) truncates 22.5 and the upper bound is excluded.
                    cofmin = (int)(TestLoveLimit * 0.3f);
                    cofmax = (int)(TestLoveLimit * 0.9f);
                }
                else
                {
                    t.des = string.Format(LgManager.GetLgById(181), sexstr);
                    cofmin = (int)(TestLoveLimit * 0.1f);
                    cofmax = (int)(TestLoveLimit * 0.45f);
                }
                int desint = -UnityEngine.Random.Range(cofmin, cofmax);
                selPeopleInfo.AddCof(selfinfo, desint);
                string destr = LgManager.AddHaoGanduStr(desint);
                t.des += destr;
                t.title = string.Empty;
                t.btnTitle[0] = LgManager.GetLgById(10);
                t.isReport = true;
                t.isShowClose = false;
                t.onClickEvent = PeoFuncBoxClick0;
                Game.Instance.PopBox.Show(t);
            }


        }
        return 1;
    }
    /// <summary>
    /// Confirm callback of the remove dialog. Button 0 removes each person from the other's
    /// opposite-sex list, in both directions so neither side keeps the link, and redraws the list.
    /// </summary>
    int DelBoxCLick(int type)
    {
        if (type != 0)
        {
            return 0;
        }
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        selfinfo.RemoveOppsiteSexPeo(selPeopleInfo);
        selPeopleInfo.RemoveOppsiteSexPeo(selfinfo);
        UpdateInfo(false);
        return 0;
    }
    /// <summary>
    /// Spouse menu: -1 (close) does nothing, 0 dates, 1 is intimacy, and any other index divorces.
    /// </summary>
    int FuQiBoxClick(int type)
    {
        if (type == -1)
        {
            return 0;
        }

        if (type == 0)
        {
            return PeoFuncEvent(PeoFuncType.yuehui);
        }
        else if (type == 1)
        {
            return PeoFuncEvent(PeoFuncType.qingmi);
        }
        return PeoFuncEvent(PeoFuncType.lihun);
    }
    /// <summary>
    /// Lover menu: -1 does nothing, 0 dates, 1 proposes, 2 breaks up, and any higher index maps to
    /// intimacy.
    /// </summary>
    int LoverBoxClick(int type)
    {
        if (type == -1)
        {
            return 0;
        }

        if (type == 0)
        {
            return PeoFuncEvent(PeoFuncType.yuehui);
        }
        else if (type == 1)
        {
            return PeoFuncEvent(PeoFuncType.qiuhun);
        }
        else if (type == 2)
        {
            return PeoFuncEvent(PeoFuncType.fenshou);
        }
        return PeoFuncEvent(PeoFuncType.qingmi);
    }
    /// <summary>
    /// Menu for a non-lover at or above the affection threshold: 0 dates, 1 confesses, and any
    /// other index removes.
    /// </summary>
    int FriendsBoxClick(int type)
    {
        if (type == -1)
        {
            return 0;
        }
        if (type == 0)
        {
            return PeoFuncEvent(PeoFuncType.yuehui);
        }
        else if (type == 1)
        {
            return PeoFuncEvent(PeoFuncType.biaobai);
        }
        return PeoFuncEvent(PeoFuncType.del);
    }
    /// <summary>
    /// The menu below the threshold has no confession button, so index 1 already means remove.
    /// </summary>
    int FriendsBoxClick2(int type)
    {
        if (type == -1)
        {
            return 0;
        }
        if (type == 0)
        {
            return
             PeoFuncEvent(PeoFuncType.yuehui);
        }
        return PeoFuncEvent(PeoFuncType.del);
    }

    /// <summary>
    /// Stamina needed for each relationship action; PeoFuncEvent compares the actual stamina drop
    /// with this value.
    /// </summary>
    int GetNeedLiti()
    {
        return 17;
    }
    /// <summary>
    /// Date cost from both ages and wages, rounded down to tens, with a floor of 100. Example: ages
    /// 30 and 28 with wages 9000 and 8000 give 9000/90 = 100 and 8000/80 = 100. Then 100*0.6 +
    /// 0.4*100 = 100, and 31*8 + 29*10 + 100 = 638, which rounds down to 630.
    /// </summary>
    long GetYueHuiCost()
    {
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        int selfage = selfinfo.Age();
        int peoage = selPeopleInfo.Age();
        long selfwg = selfinfo.GetWages();
        long pewg = selPeopleInfo.GetWages();
        // Each wage is divided as a long before the float factor, so wages below 90 or 80 add
        // nothing; the sum is truncated back to long.
        long addwg = (long)(selfwg / 90 * 0.6f + 0.4f * (pewg / 80));
        long res = (selfage + 1) * 8 + (peoage + 1) * 10 + addwg;
        res = res / 10 * 10;
        res = (long)Mathf.Max(100, res);
        return res;
    }
    /// <summary>
    /// Redraws the list after a dead person has been taken off the player's lists.
    /// </summary>
    int PeoDeadBoxCLick(int type)
    {
        UpdateInfo(false);
        return 0;
    }
    /// <summary>
    /// Click handler of a list cell; null data or a false familyM.IsCanClick ends the click. A dead
    /// person gets a notice and is removed at once from the player's opposite-sex and lover lists,
    /// and the list redraws when that box closes. Otherwise the menu depends on the relation:
    /// spouse, lover, or anyone else.
    /// </summary>
    void PeopleClick(CellDataInfo dateInfo, int type)
    {
        selPeopleInfo = (PeopleInfo)dateInfo;
        if (selPeopleInfo == null)
        {
            return;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.IsCanClick())
        {
            return;
        }
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        if (selPeopleInfo.IsDead())
        {
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(369),
            selPeopleInfo.GetName(), LgManager.GetTimeInfo(selPeopleInfo.DateOfDead));
            popboxinfo.title = string.Empty;
            popboxinfo.btnTitle[0] = LgManager.GetLgById(284);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = PeoDeadBoxCLick;
            Game.Instance.PopBox.Show(popboxinfo);
            selfinfo.RemoveOppsiteSexPeo(selPeopleInfo);
            selfinfo.RemoveLover(selPeopleInfo.PeoPleID);
            return;
        }
        int needli = GetNeedLiti();
        long yuehicost = GetYueHuiCost();
        // Spouse is checked before lover, so a spouse who is also in the lover list gets the
        // spouse menu.
        if (selfinfo.SpouseID == selPeopleInfo.PeoPleID)
        {
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(158),
            PeopleInfoEnum.GetSpouseChengHuStr(selfinfo.Sex), GlobaleData.MoneySplit(yuehicost), needli);
            popboxinfo.title = string.Empty;
            popboxinfo.btnTitle[0] = LgManager.GetLgById(102);
            popboxinfo.btnTitle[1] = LgManager.GetLgById(103);
            popboxinfo.btnTitle[2] = LgManager.GetLgById(159);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = true;
            popboxinfo.onClickEvent = FuQiBoxClick;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else if (selfinfo.IsLovers(selPeopleInfo.PeoPleID))
        {
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(101),
            selPeopleInfo.GetName(), GlobaleData.MoneySplit(yuehicost), needli);
            popboxinfo.title = string.Empty;
            popboxinfo.btnTitle[0] = LgManager.GetLgById(102);
            popboxinfo.btnTitle[1] = LgManager.GetLgById(105);
            popboxinfo.btnTitle[2] = LgManager.GetLgById(160);
            if (!Game.Instance.IsHandle())
            {
            }
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = true;
            popboxinfo.onClickEvent = LoverBoxClick;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else
        {
            int cof = selPeopleInfo.GetCof(selfinfo);
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(101),
            selPeopleInfo.GetName(), GlobaleData.MoneySplit(yuehicost), needli);
            popboxinfo.title = string.Empty;
            popboxinfo.btnTitle[0] = LgManager.GetLgById(102);
            int TestLoveLimit = GetCofBiaoBaiLimit();
            // Below the threshold, text 169 with the limit is appended in parentheses after a
            // blank line; affection 30, for instance, shows the limit 50.
            if (TestLoveLimit <= cof)
            {
            }
            else
            {
                string str = string.Format(LgManager.GetLgById(169), TestLoveLimit);
                popboxinfo.des = string.Format("{0}\n\n({1})", popboxinfo.des, str);
            }
            // Button layout and callback must match: three buttons go with FriendsBoxClick and two
            // with FriendsBoxClick2, because index 1 means confess in one and remove in the other.
            if (TestLoveLimit <= cof)
            {
                popboxinfo.btnTitle[1] = LgManager.GetLgById(104);
                popboxinfo.btnTitle[2] = LgManager.GetLgById(451);
                popboxinfo.onClickEvent = FriendsBoxClick;
            }
            else
            {
                popboxinfo.btnTitle[1] = LgManager.GetLgById(451);
                popboxinfo.onClickEvent = FriendsBoxClick2;
            }
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = true;
            Game.Instance.PopBox.Show(popboxinfo);
        }

    }
    /// <summary>
    /// Shared close callback of the result boxes; it only redraws the list so new affection values
    /// and relations appear.
    /// </summary>
    int PeoFuncBoxClick0(int type)
    {
        UpdateInfo(false);
        return 0;
    }
    /// <summary>
    /// Callback of the pregnancy box. Button 0 keeps the pregnancy by calling HuaiYunEvent on the
    /// Sex-true partner with a day 0–359 days after today. Any other index ends it with
    /// ResetHuaiYun on that partner and adds money to the player. It also lowers the player's
    /// attributes, more when the player is that partner, and costs the selected person 3–7
    /// affection toward the player.
    /// </summary>
    int HuaiYunBoxClick(int type)
    {
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        bool bsex = selfinfo.Sex;
        int day = Game.GameDataManager.Day;
        if (type == 0)
        {
            int ft = day + UnityEngine.Random.Range(0, 360);
            if (bsex)
            {
                selfinfo.HuaiYunEvent(selPeopleInfo, ft);
            }
            else
            {
                selPeopleInfo.HuaiYunEvent(selfinfo, ft);
            }
            UpdateInfo(false);
            return 0;
        }
        else
        {
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            // Int Range, so the amount is 2000–9999, widened to long.
            long tempmoney = UnityEngine.Random.Range(2000, 10000);
            List<PeoAttrInfo> attrlist = new List<PeoAttrInfo>();
            string destr = string.Format(LgManager.GetLgById(229), GlobaleData.MoneySplit(tempmoney));
            if (!bsex)
            {
                PeoAttrInfo peoin = new PeoAttrInfo(PeoAttr.PeoAttr_lx,
                -UnityEngine.Random.Range(1, 3));
                attrlist.Add(peoin);
                PeoAttrInfo peoin1 = new PeoAttrInfo(PeoAttr.PeoAttr_xq,
                -UnityEngine.Random.Range(1, 3));
                attrlist.Add(peoin1);
                selPeopleInfo.ResetHuaiYun();
            }
            else
            {
                PeoAttrInfo peoin = new PeoAttrInfo(PeoAttr.PeoAttr_lx,
                -UnityEngine.Random.Range(2, 5));
                attrlist.Add(peoin);
                PeoAttrInfo peoin1 = new PeoAttrInfo(PeoAttr.PeoAttr_xq,
                -UnityEngine.Random.Range(2, 5));
                attrlist.Add(peoin1);
                PeoAttrInfo peoin2 = new PeoAttrInfo(PeoAttr.PeoAttr_jk,
                -UnityEngine.Random.Range(3, 6));
                attrlist.Add(peoin2);
                selfinfo.ResetHuaiYun();
            }
            string sttr = PeopleInfoEnum.PeoAttrChange(attrlist, 0);
            int haogan = -UnityEngine.Random.Range(3, 8);
            selPeopleInfo.AddCof(selfinfo,haogan);
            string hstr = LgManager.AddHaoGanduStr(haogan);
            destr += (sttr + hstr);
            selfinfo.AddPeoAttr(attrlist);
            selfinfo.AddMoney(tempmoney, BillType.BillType_dailylife);


            popboxinfo.des = destr;
            popboxinfo.title = LgManager.GetLgById(230);
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.isReport = true;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = PeoFuncBoxClick0;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        return 1;
    }
    /// <summary>
    /// Shown when intimacy causes a pregnancy; the wording depends on the player's Sex. The second
    /// button is added only when Game.Instance.IsHandle() is false, and with no close button,
    /// otherwise only index 0 reaches HuaiYunBoxClick.
    /// </summary>
    int QinMi_HuaiYun(int type)
    {
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        bool bsex = selfinfo.Sex;

        PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
        if (!bsex)
        {
            popboxinfo.des = string.Format(LgManager.GetLgById(225),
            selPeopleInfo.GetName());
        }
        else
        {
            popboxinfo.des = string.Format(LgManager.GetLgById(224),
            selPeopleInfo.GetName());
        }
        popboxinfo.title = LgManager.GetLgById(228);
        popboxinfo.btnTitle[0] = LgManager.GetLgById(227);
        if (!Game.Instance.IsHandle())
        {
            popboxinfo.btnTitle[1] = LgManager.GetLgById(226);
        }
        popboxinfo.isReport = true;
        popboxinfo.isShowClose = false;
        popboxinfo.onClickEvent = HuaiYunBoxClick;
        Game.Instance.PopBox.Show(popboxinfo);
        return 1;
    }
    /// <summary>
    /// Callback of the box raised by the checks in PeoFuncEvent; it calls SetUI.GameClick and then
    /// GlobaleData.QuitGame.
    /// </summary>
    int StopGame(int type)
    {
        Game.Instance.SetUI.GameClick();
        GlobaleData.QuitGame();
        return 0;
    }
    /// <summary>
    /// Carries out one action on selPeopleInfo. Confession, intimacy and break-up pay stamina at
    /// the top of this method. Date and proposal check it in their own branch, divorce checks it in
    /// LiHunBoxClick, and remove never does. Date, confession and intimacy finish here with random
    /// results. Proposal, divorce, break-up and remove open a confirm box whose callback does the
    /// work.
    /// </summary>
    int PeoFuncEvent(PeoFuncType type)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (type != PeoFuncType.qiuhun && type != PeoFuncType.yuehui && type != PeoFuncType.lihun && type != PeoFuncType.del)
        {
            // Stamina is read before and after TiLiIsEngouth(…, true). From age 25, the drop must
            // equal GetNeedLiti and both readings must be below 1500. Otherwise a box with text
            // 444 and GetQQString is shown, its button runs StopGame, and the action stops.
            int maxvalue = familyM.GetTiLi();
            int needli = GetNeedLiti();
            if (!Game.Instance.TiLiIsEngouth(GetNeedLiti(), true))
            {
                return 1;
            }
            int minvalue = familyM.GetTiLi();
            int csvalue = maxvalue - minvalue;
            int age = familyM.SelfInfo.Age();
            if (25 <= age)
            {
                if (csvalue != needli || 1500 <= maxvalue || 1500 <= minvalue)
                {
                    PopBoxInfo p = new PopBoxInfo(string.Empty);
                    p.des = string.Format(LgManager.GetLgById(444), GlobaleData.GetQQString());
                    p.title = string.Empty;
                    p.btnTitle[0] = LgManager.GetLgById(445);
                    p.isReport = true;
                    p.isShowClose = false;
                    p.onClickEvent = StopGame;
                    Game.Instance.PopBox.Show(p);
                    return 1;
                }
            }
        }
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        // desname puts the spouse or lover title before the name when the person is one; every
        // result text below uses it.
        bool hasSpouse = selfinfo.SpouseID == selPeopleInfo.PeoPleID;
        bool hasLover = selfinfo.IsLovers(selPeopleInfo.PeoPleID);
        string pname = selPeopleInfo.GetName();
        string desname = string.Empty;
        if (hasSpouse)
        {
            desname = string.Format("{0} {1}", LgManager.GetSpouseChengHu2(selfinfo.Sex),
             pname);
        }
        else if (hasLover)
        {
            desname = string.Format("{0} {1}", LgManager.GetLoverChengHu(selfinfo.Sex), pname);
        }
        else
        {
            desname = pname;
        }


        if (type == PeoFuncType.yuehui)
        {
            long needes = GetYueHuiCost();
            // The deposit is read before and after AddSelfMoney; if it fell by less than the cost,
            // the same text-444 box with StopGame is shown instead of the date result.
            BigInteger origdep = familyM.GetSelfDeposit();
            if (!familyM.SelfDespotIsEnough(needes, true))
            {
                return 1;
            }
            if (!Game.Instance.TiLiIsEngouth(GetNeedLiti(), true))
            {
                return 1;
            }
            familyM.AddSelfMoney(-needes, BillType.BillType_dailylife);

            BigInteger newdep = familyM.GetSelfDeposit();
            BigInteger change = origdep - newdep;
            if (change < needes)
            {
                PopBoxInfo p = new PopBoxInfo(string.Empty);
                p.des = string.Format(LgManager.GetLgById(444), GlobaleData.GetQQString());
                p.title = string.Empty;
                p.btnTitle[0] = LgManager.GetLgById(445);
                p.isReport = true;
                p.isShowClose = false;
                p.onClickEvent = StopGame;
                Game.Instance.PopBox.Show(p);
                return 1;
            }

            Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_yuehui);
            // A date gains 8–14 affection; the amount is shown in the text and applied right after
            // the box opens.
            int addcof = UnityEngine.Random.Range(8, 15);
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(170), desname, addcof);
            popboxinfo.title = LgManager.GetLgById(102);
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = PeoFuncBoxClick0;
            Game.Instance.PopBox.Show(popboxinfo);
            selPeopleInfo.AddCof(selfinfo, addcof);
        }
        else if (type == PeoFuncType.biaobai)
        {
            int cof = selPeopleInfo.GetCof(selfinfo);
            int TestLoveLimit = GetCofBiaoBaiLimit();
            // Example: affection 50 gives 40%, 60 gives 70%, 65 or more reaches the 85% cap, 37
            // gives 1%, and 36 or less never succeeds.
            int rate = (cof - TestLoveLimit) * 3 + 40;//满足要求 成功率40++，不满足减三倍
            rate = Mathf.Min(85, rate);
            bool isaccept = false;
            if (UnityEngine.Random.Range(0, 100) < rate)
            {
                isaccept = true;
                // Only an accepted confession changes state, through familyM.BiaoBai; the
                // achievement counters are chosen by the selected person's Sex.
                familyM.BiaoBai(selfinfo, selPeopleInfo);
            }
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            PeopleInfo tempselfinfo = Game.GameDataManager.GetSelfInfo();
            if (isaccept)
            {
                string testresstr = string.Format(LgManager.GetLgById(163),
                 selPeopleInfo.GetName());
                popboxinfo.des = string.Format("{0}\n{1}", LgManager.RandomAcceptBiaoBaiDes(), testresstr);
                popboxinfo.title = LgManager.GetLgById(161);
                popboxinfo.btnTitle[0] = LgManager.GetLgById(165);

                if (selPeopleInfo.Sex)
                {
                    Game.GameDataManager.ChengJiuM.GirlCount++;
                }
                else
                {
                    Game.GameDataManager.ChengJiuM.BoyCount++;
                }
                popboxinfo.isReport = true;
                Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_findgirl);
            }
            else
            {
                string testresstr = string.Format(LgManager.GetLgById(164),
            selPeopleInfo.GetName()); ;
                popboxinfo.des = string.Format("{0}\n{1}", LgManager.RandomRefuseBiaoBaiDes(), testresstr);
                popboxinfo.title = LgManager.GetLgById(162);
                popboxinfo.btnTitle[0] = LgManager.GetLgById(166);
                popboxinfo.isReport = false;
            }
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = PeoFuncBoxClick0;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else if (type == PeoFuncType.qingmi)
        {
            int cof = selPeopleInfo.GetCof(selfinfo);
            int TestLoveLimit = GetCofBiaoBaiLimit();
            // Chance is three times the affection above 50, plus 10, capped at 85; a spouse then
            // gets 10 more, so 95 is possible only for spouses. Affection 50 gives 10%, or 20%
            // with a spouse.
            int testrate = (cof - TestLoveLimit) * 3 + 10;
            testrate = Mathf.Min(85, testrate);
            if (hasSpouse)
            {
                testrate += 10;
            }
            if (UnityEngine.Random.Range(0, 100) < testrate)
            {

                PeopleInfo tempselfinfo = Game.GameDataManager.GetSelfInfo();
                // Success adds 0–2 affection, and baby_rate shows GetBirthChildRate as a
                // percentage with three decimals. FamilyManager.Qinmi decides, for the current
                // day, whether a pregnancy starts; if so, the close callback becomes
                // QinMi_HuaiYun.
                int addcof = UnityEngine.Random.Range(0, 3);
                PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
                float baby_rate = 100.0f * FamilyManager.GetBirthChildRate(selfinfo, selPeopleInfo, true);
                popboxinfo.des = string.Format(LgManager.GetLgById(171),
                desname, baby_rate.ToString("f3"), addcof);
                popboxinfo.title = LgManager.GetLgById(103);
                popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
                popboxinfo.isReport = false;
                popboxinfo.isShowClose = false;
                popboxinfo.onClickEvent = PeoFuncBoxClick0;
                selPeopleInfo.AddCof(selfinfo, addcof);
                bool isHuaiYun = FamilyManager.Qinmi(tempselfinfo, selPeopleInfo, Game.GameDataManager.Day);
                if (isHuaiYun)
                {
                    popboxinfo.onClickEvent = QinMi_HuaiYun;
                    popboxinfo.isReport = true;
                }
                Game.Instance.PopBox.Show(popboxinfo);
            }
            else
            {
                string destr = string.Empty;
                if (hasSpouse)
                {
                    // A failed attempt costs 1–2 affection for a spouse and 1–3 otherwise. In 80%
                    // and 70% of cases respectively, the loss is set to 0.
                    int headcof = UnityEngine.Random.Range(1, 3);
                    if (UnityEngine.Random.Range(0, 100) < 80)
                    {
                        headcof = 0;
                    }
                    destr = string.Format(LgManager.GetLgById(411), desname, headcof);
                    selPeopleInfo.AddCof(selfinfo, -headcof);
                }
                else
                {
                    int headcof = UnityEngine.Random.Range(1, 4);
                    if (UnityEngine.Random.Range(0, 100) < 70)
                    {
                        headcof = 0;
                    }
                    destr = string.Format(LgManager.GetLgById(412), desname, headcof);
                    selPeopleInfo.AddCof(selfinfo, -headcof);
                }

                PeopleInfo tempselfinfo = Game.GameDataManager.GetSelfInfo();
                PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
                popboxinfo.des = destr;
                popboxinfo.title = string.Empty;
                popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
                popboxinfo.isReport = false;
                popboxinfo.isShowClose = false;
                popboxinfo.onClickEvent = PeoFuncBoxClick0;
                Game.Instance.PopBox.Show(popboxinfo);
            }
        }
        else if (type == PeoFuncType.qiuhun)
        {
            // A proposal needs both people to be at least the adult age and the player to have no
            // usable spouse; each failure writes an error line and returns without a box.
            int AdultAge = GlobaleData.GetAdultAge();
            if (selfinfo.Age() < AdultAge ||
            selPeopleInfo.Age() < AdultAge)
            {
                string str12 = string.Format(LgManager.GetLgById(253), AdultAge);
                Game.Instance.LogTextUI.Show(str12, LogType.LogType_error);
                return 1;
            }

            if (PeopleInfo.IsCanUse(selfinfo.Spouse()))
            {
                string str13 = string.Format(LgManager.GetLgById(175),
                PeopleInfoEnum.GetSpouseChengHuStr(selfinfo.Sex));
                Game.Instance.LogTextUI.Show(str13, LogType.LogType_error);
                return 1;
            }
            if (!Game.Instance.TiLiIsEngouth(GetNeedLiti(), true))
            {
                return 1;
            }
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            // The cost shown here is computed again in QiuHunBoxClick, so the amount charged
            // follows the deposit at the moment of confirming.
            popboxinfo.des = string.Format(LgManager.GetLgById(176),
            desname, GlobaleData.MoneySplit(GetQiuHunCost().ToString()));
            popboxinfo.title = LgManager.GetLgById(105);
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.btnTitle[1] = LgManager.GetLgById(94);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = QiuHunBoxClick;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else if (type == PeoFuncType.lihun)
        {
            PeopleInfo tempselfinfo = Game.GameDataManager.GetSelfInfo();
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(172), desname);
            popboxinfo.title = LgManager.GetLgById(159);
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.btnTitle[1] = LgManager.GetLgById(94);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = LiHunBoxClick;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else if (type == PeoFuncType.fenshou)
        {
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(179), desname);
            popboxinfo.title = LgManager.GetLgById(160);
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.btnTitle[1] = LgManager.GetLgById(94);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = FenShouBoxClick;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else if (type == PeoFuncType.del)
        {
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(452), desname);
            popboxinfo.title = LgManager.GetLgById(451);
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.btnTitle[1] = LgManager.GetLgById(94);
            popboxinfo.isReport = false;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = DelBoxCLick;
            Game.Instance.PopBox.Show(popboxinfo);
        }

        return 1;
    }
    /// <summary>
    /// Proposal cost is a fourteenth of the deposit plus a fifteenth of the stock money, clamped to
    /// 100000–88888888. A deposit of 2800000 with no stock gives 200000; a deposit of 700000 alone
    /// gives 50000, which is raised to 100000.
    /// </summary>
    public BigInteger GetQiuHunCost()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        BigInteger selfdespot = familyM.GetSelfDeposit();
        BigInteger hasgpmoney = familyM.GetPlayerGuPiaoMoney();
        BigInteger cost = selfdespot / 14 + hasgpmoney / 15;
        long destcost = 100000;
        long maxcost = 88888888;
        if (cost < destcost)
        {
            cost = destcost;
        }
        if (maxcost < cost)
        {
            cost = maxcost;
        }
        return cost;
    }
    /// <summary>
    /// Affection threshold for the confession button and the zero point of every success-rate
    /// formula here.
    /// </summary>
    public static int GetCofBiaoBaiLimit()
    {
        return 50;
    }
    public static int GetCofQiuHunLimit()
    {
        return 80;
    }
    /// <summary>
    /// Back button: Game.Instance.UpdateInfo refreshes the main screen before the panel hides.
    /// </summary>
    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        Hide();
        Game.Instance.IsShowFlyUI(false);
    }

    [SerializeField]
    private Text destext;

    //欧遇
    int selouyutype = 0;
    /// <summary>
    /// Person made for the current encounter. InitOuYuPeo creates it through PeopleM before the
    /// meet roll, and it is removed again on a miss or when declined.
    /// </summary>
    PeopleInfo ouyuPeoPle = null;
    /// <summary>
    /// Encounter costs grow by 200 per year of the player's age. At age 30 the three places cost
    /// 14000, 10000 and 7000, and each needs 35 stamina.
    /// </summary>
    void InitOuYuCost(PeopleInfo peoinfo, ref OuYuCost info)
    {
        int age = peoinfo.Age();
        info.jiuhuicost = 8000 + age * 200;
        info.jiubacost = 4000 + age * 200;
        info.malucost = 1000 + age * 200;
        info.needtili = 35;
    }
    /// <summary>
    /// Opens the encounter choice box only when clicks are allowed and the player is of adult age;
    /// the three prices and the stamina go into text 353.
    /// </summary>
    public void OuYuClick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.IsCanClick())
        {
            return;
        }
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        int selfage = selfinfo.Age();
        int AdultAge = GlobaleData.GetAdultAge();
        if (selfage < AdultAge)
        {
            string desstr = string.Format(LgManager.GetLgById(427), AdultAge);
            Game.Instance.LogTextUI.Show(desstr, LogType.LogType_error);
            return;
        }
        OuYuCost infos = new OuYuCost();
        InitOuYuCost(selfinfo, ref infos);
        PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
        popboxinfo.des = string.Format(LgManager.GetLgById(353),
          new object[]{
              GlobaleData.MoneySplit(infos.jiuhuicost),
              GlobaleData.MoneySplit(infos.jiubacost),
              GlobaleData.MoneySplit(infos.malucost),
              (infos.needtili)});
        popboxinfo.title = LgManager.GetLgById(357);
        popboxinfo.btnTitle[0] = LgManager.GetLgById(356);
        popboxinfo.btnTitle[1] = LgManager.GetLgById(355);
        popboxinfo.btnTitle[2] = LgManager.GetLgById(354);
        popboxinfo.isReport = false;
        popboxinfo.isShowClose = true;
        popboxinfo.onClickEvent = OuYuBoxCLick;
        Game.Instance.PopBox.Show(popboxinfo);
    }
    /// <summary>
    /// Button 0 picks the cheapest place, 1 the middle one, and any other index the dearest. The
    /// index is also stored in selouyutype and used to index three-element tables, so it must be
    /// 0–2. Money and stamina are checked, money is spent, the person is generated, and a 70% roll
    /// decides the meeting.
    /// </summary>
    public int OuYuBoxCLick(int type)
    {
        if (type == -1)
        {
            return 0;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        OuYuCost infos = new OuYuCost();
        InitOuYuCost(selfinfo, ref infos);
        long costmoney = 0;
        if (type == 0)
        {
            costmoney = infos.malucost;
        }
        else if (type == 1)
        {
            costmoney = infos.jiubacost;
        }
        else
        {
            costmoney = infos.jiuhuicost;
        }
        if (!familyM.SelfDespotIsEnough(costmoney, true))
        {
            return 1;
        }
        if (!Game.Instance.TiLiIsEngouth(infos.needtili, true))
        {
            return 1;
        }
        // A zero cost skips AddSelfMoney.
        if (0 < costmoney)
        {
            familyM.AddSelfMoney(-costmoney, BillType.BillType_dailylife);
        }
        selouyutype = type;
        ouyuPeoPle = null;
        InitOuYuPeo();
        bool isMeet = (UnityEngine.Random.Range(0, 100) < 70);
        if (!isMeet)
        {
            // On a miss the generated person is removed from PeopleM again, and the text for the
            // chosen place is shown.
            Game.GameDataManager.PeopleM.RemovePeople(ouyuPeoPle);
            ouyuPeoPle = null;
            int[] strs = new int[] { 361, 363, 365 };
            PopBoxInfo p = new PopBoxInfo(string.Empty);
            p.des = LgManager.GetLgById(strs[type]);
            p.title = string.Empty;
            p.btnTitle[0] = LgManager.GetLgById(10);
            p.isReport = false;
            p.isShowClose = false;
            p.onClickEvent = OuYu_null_BoxCLick;
            Game.Instance.PopBox.Show(p);
            return 1;
        }
        PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
        int[] strs2 = new int[] { 362, 364, 366 };
        popboxinfo.des = LgManager.GetLgById(strs2[type]);
        popboxinfo.title = string.Empty;
        popboxinfo.btnTitle[0] = LgManager.GetLgById(360);
        popboxinfo.btnTitle[1] = LgManager.GetLgById(359);
        popboxinfo.btnTitle[2] = LgManager.GetLgById(358);
        popboxinfo.isReport = false;
        popboxinfo.isShowClose = false;
        popboxinfo.onClickEvent = OuYu_people_BoxCLick;
        Game.Instance.PopBox.Show(popboxinfo);
        return 1;
    }
    /// <summary>
    /// Meeting box: 0 lets the person go and removes them. 1 keeps them by activating them, adding
    /// 1–4 affection (plus another 1–4 with 10% chance) and adding them to the player's
    /// opposite-sex list. Any other index shows the person in CommonListUI001 without deciding.
    /// </summary>
    public int OuYu_people_BoxCLick(int type)
    {
        if (type == 0)
        {
            Game.GameDataManager.PeopleM.RemovePeople(ouyuPeoPle);
            ouyuPeoPle = null;
            return 0;
        }
        if (type == 1)
        {
            PeopleInfo tempinfo = Game.GameDataManager.GetSelfInfo();
            ouyuPeoPle.IsActive = true;
            ouyuPeoPle.AddCof(tempinfo, UnityEngine.Random.Range(1, 5));
            if (UnityEngine.Random.Range(0, 100) < 10)
            {
                ouyuPeoPle.AddCof(tempinfo, UnityEngine.Random.Range(1, 5));
            }
            tempinfo.AddOppositeSex(ouyuPeoPle);
            PopBoxInfo popboxinfo = new PopBoxInfo(string.Empty);
            popboxinfo.des = string.Format(LgManager.GetLgById(368), ouyuPeoPle.GetName());
            popboxinfo.title = string.Empty;
            popboxinfo.btnTitle[0] = LgManager.GetLgById(10);
            popboxinfo.isReport = true;
            popboxinfo.isShowClose = false;
            popboxinfo.onClickEvent = OuYu_GetPeo_BoxCLick;
            Game.Instance.PopBox.Show(popboxinfo);
        }
        else
        {
            CommonListInfo infos = new CommonListInfo();
            infos.onCellUpdate = OuYu_OnUpdateCellInfo;
            infos.oncellClick = null;
            infos.onCloseEvent = null;
            infos.onRefreshEvent = null;
            infos.desstr = string.Empty;
            infos.newcell = null;
            infos.titleStr = LgManager.GetLgById(367);
            infos.dateInfoList = new System.Collections.Generic.List<CellDataInfo>();
            infos.dateInfoList.Add(ouyuPeoPle);
            Game.Instance.CommonListUI001.Show(infos);
        }
        return 1;
    }
    /// <summary>
    /// Draws the encounter person with the same mode-0 layout as the main list.
    /// </summary>
    private void OuYu_OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo peoinfo = (PeopleInfo)dataInfo;
        OnPeopleUpdateCell(cell, dataInfo, 0);
    }
    public int OuYu_null_BoxCLick(int type)
    {
        return 0;
    }
    public int OuYu_GetPeo_BoxCLick(int type)
    {
        UpdateInfo(false);
        return 0;
    }
    /// <summary>
    /// Builds a random opposite-sex person whose quality rises with selouyutype. Education comes
    /// from a table per type. The learn level comes from GetLearnLvlByXueLi with a factor drawn
    /// from 0.1–0.4 plus 0.1 per type. Attributes, age, names, birth date, place, job and starting
    /// deposit follow.
    /// </summary>
    private void InitOuYuPeo()
    {
        int type = selouyutype;
        PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
        ouyuPeoPle = Game.GameDataManager.PeopleM.GeneralPeopleInfo(false);
        XueLiType xl = XueLiType.XueLi_null;
        int rand = UnityEngine.Random.Range(0, 100);
        // Education rolls: type 0 splits 20/35/30/15% over its four levels, type 1 splits
        // 10/70/20%, and type 2 splits 90/10%.
        if (type == 0)
        {
            //备胎Z
            if (rand < 20)
            {
                xl = XueLiType.XueLi_gaozhong;
            }
            else if (rand < 55)
            {
                xl = XueLiType.XueLi_chuzhong;
            }
            else if (rand < 85)
            {
                xl = XueLiType.XueLi_xiaoxue;
            }
            else
            {
                xl = XueLiType.XueLi_youeryuan;
            }
        }
        else if (type == 1)
        {
            //正常发展人
            if (rand < 10)
            {
                xl = XueLiType.XueLi_daxue;
            }
            else if (rand < 80)
            {
                xl = XueLiType.XueLi_gaozhong;
            }
            else
            {
                xl = XueLiType.XueLi_chuzhong;
            }
        }
        else
        {
            //人生赢家
            if (rand < 90)
            {
                xl = XueLiType.XueLi_daxue;
            }
            else
            {
                xl = XueLiType.XueLi_gaozhong;
            }
        }
        ouyuPeoPle.IsFinishLearn = true;
        ouyuPeoPle.Sex = !selfinfo.Sex;
        ouyuPeoPle.XueLi = xl;
        ouyuPeoPle.SetLearnLevel(FamilyManager.GetLearnLvlByXueLi(ouyuPeoPle.XueLi, type + 1,
         UnityEngine.Random.Range(0.1f + type * 0.1f, 0.4f + type * 0.1f)));
        // Per type, each attribute is drawn from Range(min, max) with max excluded, e.g. 80–129
        // for type 1. Type 2 sets it to exactly 180 in 10% of draws. Any type drops it to 1–34 in
        // 4% of draws, and that check runs last, so it overrides.
        int[] minvalues = new int[] { 50, 80, 100 };
        int[] maxvalues = new int[] { 100, 130, 180 };

        // Loops over every PeoAttr value below PeoAttr_max by casting the index, so the enum
        // values must run from 0 without gaps.
        for (int i = 0; i < (int)PeoAttr.PeoAttr_max; i++)
        {
            PeoAttr tattr = (PeoAttr)i;
            int val = UnityEngine.Random.Range(minvalues[type], maxvalues[type]);
            if (type == 2 && UnityEngine.Random.Range(0, 100) < 10)
            {
                val = maxvalues[type];
            }
            if (UnityEngine.Random.Range(0, 100) < 4)
            {
                val = UnityEngine.Random.Range(1, 35);
            }
            ouyuPeoPle.SetPeoAttr(tattr,val);
        }


        int[] agefixmin = new int[]{25,28,35};
        // Age is a normal draw around 25, 28 or 35 with spread 3, truncated to int and clamped to
        // 19–65.
        int age = (int)GlobaleData.NormalRand(agefixmin[type],3.0f);
        age = Mathf.Max(age,19);
        age = Mathf.Min(age,65);
        ouyuPeoPle.SurnameId = PeopleName.RandomSurName();
        ouyuPeoPle.NameId = PeopleName.RandomName(ouyuPeoPle.Sex);
        // Birth date is age times 360 days before today plus RandomBirthday, so a year counts as
        // 360 days here.
        ouyuPeoPle.DateOfBirth = GlobaleData.GetDaysByOffset(Game.GameDataManager.Day,
         -age * 360 + PeopleInfoEnum.RandomBirthday());
        ouyuPeoPle.PlaceType = PeopleInfoEnum.RandomPlace();
        FamilyManager.FindWork(ouyuPeoPle, false);
        FamilyManager.SetInitDespot(ouyuPeoPle);
        // Type 2 gets a separate 10% roll that multiplies the starting deposit by five through
        // SetInitDeposit.
        if (type == 2 && UnityEngine.Random.Range(0, 100) < 10)
        {
            //10%概率获得人生赢家
            BigInteger depoit = ouyuPeoPle.Deposit;
            ouyuPeoPle.SetInitDeposit(depoit * 5);
        }
        // Marked as outside the player's family.
        ouyuPeoPle.IsPlayerFamily = false;

    }
}
