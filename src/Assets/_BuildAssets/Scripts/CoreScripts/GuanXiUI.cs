/*
 * Shows the player's family in a scroll list and runs the popup actions for each relative.
 * UpdateInfo builds the rows in the order parents, spouse, self, children, and drops dead entries
 * and entries that are not PeopleInfo. It also records the parent and spouse ids that
 * GetChengHuType reads later, so it must run before any row is filled or clicked. A row click is
 * bucketed by GetPeoType and opens a PopBox whose buttons go to DateBoxClick or FuQiBoxClick;
 * these roll random outcomes, move money and change attributes or goodwill through FamilyManager.
 * selDateInfo carries the clicked person across these callbacks, and CellBoxClick refreshes the
 * list afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GuanXiUI : MonoBehaviour, IUIManager {
	
	[SerializeField]
	Text titletext;

	ScroViewList dateScroList = null;
	PeopleInfo selDateInfo = null;

	[SerializeField]
	Text destext;

	/// <summary>
	/// These hold the ids of the parents and spouse found by the last UpdateInfo. A parent whose
	/// Sex is true is stored as mother and one whose Sex is false as father. GetChengHuType matches
	/// rows against these ids.
	/// </summary>
	int tempfatherid = 0;
	int tempmotherid = 0;
	int spouceid = 0;

	/// <summary>
	/// This is the person's name as it was when the edit box was opened; it is captured before
	/// InputUI is shown.
	/// </summary>
	string oldName = string.Empty;


	[SerializeField]
	Image bgnode;
	[SerializeField]
	Image topnode;
	[SerializeField]
	Image downnode; 

	public void SetBgColor(Color bgcolor) {
		bgnode.color = bgcolor;
		topnode.color = bgcolor;
		downnode.color = bgcolor;
	}

	public void Init(){
		dateScroList = transform.Find ("list").GetComponent<ScroViewList> ();
		dateScroList.InitInfo ();
		dateScroList.onUpdateDelegate = new ScroViewList.MyUpdateCellDelegate (OnUpdateCellInfo);
		dateScroList.onClickDelegate = new ScroViewList.MyClickCellDelegate (DateCellClick);

		Hide();
	}
	public void Show(){
		this.gameObject.SetActive(true);

		this.transform.SetAsLastSibling();
		UpdateInfo(true);

		Game.Instance.IsShowFlyUI(true);

		titletext.text = LgManager.GetLgById (539);
	}
	public void Hide(){
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The header formats the GetHomeKaiXiao and GetHomeShouRu values through MoneySplit, and
	/// GetHomeKaiXiao also fills kaixiaoinfo by reference. All ids are stored before UpdateShow at
	/// the end, which is where the rows get filled and where GetChengHuType needs them.
	/// </summary>
	void UpdateInfo(bool b) {
		FamilyManager FamilyM = Game.GameDataManager.FamilyM;

		PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo ();

		FamilyManager.KaiXiaoInfo kaixiaoinfo;
		kaixiaoinfo = new FamilyManager.KaiXiaoInfo();

		long kaixiao = FamilyM.GetHomeKaiXiao (ref kaixiaoinfo);
        long shouru = FamilyM.GetHomeShouRu ();

		destext.text = string.Format (LgManager.GetLgById (627), GlobaleData.MoneySplit(kaixiao), GlobaleData.MoneySplit(shouru));

		List<CellDataInfo> tempList = new List<CellDataInfo>();

		// The parent ids are cleared on each refresh, so a parent that is no longer returned stops
		// matching.
		tempfatherid = 0;
		tempmotherid = 0;

		//获取父母
		List<PeopleInfo> parentlist = new List<PeopleInfo>();
		FamilyManager.GetParentsList (ref parentlist, selfInfo, false);

		for(int i = 0; i < parentlist.Count; i++){
			PeopleInfo info = parentlist[i];
            // If both parents have the same Sex, the later one in the list overwrites the id.
            if (info.Sex) {
                tempmotherid = info.PeoPleID;
            }
            else {
                tempfatherid = info.PeoPleID;
			}
			tempList.Add(info);
		}

		//配偶
		PeopleInfo spouceInfo = selfInfo.Spouse ();
		if (spouceInfo != null) {
			tempList.Add (spouceInfo);
			spouceid = spouceInfo.PeoPleID;
		}

		//自己
		tempList.Add (selfInfo);

		//获取孩子
		List<CellDataInfo> tempList2 = new List<CellDataInfo> ();
		// Children are appended to the same tempList that already holds the parents, spouse and
		// self. The filter below therefore keeps every living PeopleInfo in that order and drops
		// dead people of any kind.
		selfInfo.GetChildrenList (ref tempList, false);
		for(int i = 0; i < tempList.Count; i++){
			PeopleInfo info = tempList[i] as PeopleInfo;
			if(info != null && !info.IsDead ()){
				tempList2.Add(info);
			}
		}

		dateScroList.UpdateShow(tempList2,b);
	}

	/// <summary>
	/// Buckets the GetChengHuType result for the popups. zilv or sizilv gives 2, zhangfu or qizi
	/// gives 1, and self gives -1. gege, jiejie, didi or meimei gives 3. Any other type gives 0,
	/// which DateCellClick and DateBoxClick handle as the parent branch.
	/// </summary>
	int GetPeoType(PeopleInfo info){
		ChengHuType chenghutype = GetChengHuType (info);
		if (chenghutype == ChengHuType.ChengHuType_zilv || chenghutype == ChengHuType.ChengHuType_sizilv) {
			return 2;
		}else if (chenghutype == ChengHuType.ChengHuType_zhangfu || chenghutype == ChengHuType.ChengHuType_qizi) {
			return 1;
		}else if (chenghutype == ChengHuType.ChengHuType_self) {
            return -1;
        }else if (chenghutype == ChengHuType.ChengHuType_gege || chenghutype == ChengHuType.ChengHuType_jiejie 
            || chenghutype == ChengHuType.ChengHuType_didi || chenghutype == ChengHuType.ChengHuType_meimei) {
            return 3;
        }
        return 0;
	}

	/// <summary>
	/// Checks in order: the recorded parent ids, the spouse id, the player's own id, then a parent
	/// shared with the first entry of a freshly fetched parent list. Anyone left over falls through
	/// to zilv, or to sizilv when IsSiShengZi is true. So any unmatched person lands in bucket 2 of
	/// GetPeoType.
	/// </summary>
	ChengHuType GetChengHuType(PeopleInfo info){
		FamilyManager FamilyM = Game.GameDataManager.FamilyM;
		PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo ();

		List<PeopleInfo> parentlist = new List<PeopleInfo>();
		FamilyManager.GetParentsList (ref parentlist, selfInfo, false);

		int parentcount = parentlist.Count;

		int c_infoid = info.PeoPleID;
		if (c_infoid == tempfatherid || c_infoid == tempmotherid) {
			//父母
			ChengHuType chenghutype = PeopleInfoEnum.GetParentsChengHu (selfInfo, info);
			return chenghutype;
		}else if (c_infoid == spouceid) {
            return PeopleInfoEnum.GetSpouseChengHu(selfInfo.Sex);
        }else if (c_infoid == selfInfo.PeoPleID) {
            return ChengHuType.ChengHuType_self;
        }else{
			if (0 < parentcount) {
				// Only parentlist[0] is compared, against both the FatherID and MotherID of the
				// person. Someone who shares only the other parent does not match here.
				if (info.FatherID == parentlist [0].PeoPleID || info.MotherID == parentlist [0].PeoPleID) {
					//兄弟
					return PeopleInfoEnum.GetBrotherChengHu(selfInfo, info);
				}
			}
			if (info.IsSiShengZi ()) {
				return ChengHuType.ChengHuType_sizilv;
			} else {
				return ChengHuType.ChengHuType_zilv;
			}
		}
	}

	string GetChengHu(PeopleInfo info){
		return  PeopleInfoEnum.GetChengHu(GetChengHuType(info));
	}

	void OnUpdateCellInfo (ScroViewCell cell, CellDataInfo dataInfo){
		PeopleInfo info = dataInfo as PeopleInfo;

		ChengHuType type = GetChengHuType (info);

		// The shared XiangQinUI filler receives the ChengHuType cast to int. text1 is written
		// after that call, so the name-plus-address text is what the row finally shows there.
		XiangQinUI.OnPeopleUpdateCell (cell, dataInfo, 1, (int)type);

		Text text1Text = cell.transform.Find("text1").GetComponent<Text>();
		text1Text.text = string.Format("{0} ({1})", info.GetName(), GetChengHu(info));
	}

	/// <summary>
	/// Handles the buttons of the bucket 1 popup. -1 returns 0 with no effect. Button 0 first
	/// checks tili against GetPeiBanLili, then shows a one-button popup with a random text plus the
	/// RandomHaoGanDu result for selDateInfo. Every other path returns 1.
	/// </summary>
	int FuQiBoxClick(int type){
        if(type == -1) {
            return 0;
        }

        if(type == 0) {
            if (!Game.Instance.TiLiIsEngouth(GetPeiBanLili()))
            {
                return 1;
            }
            
            PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo ();
			int[] lg = new int[]{221, 222, 223};
			// Random.Range on ints excludes the upper bound, so index is 0, 1 or 2.
			int index = Random.Range(0, lg.Length);
            PopBoxInfo f = new PopBoxInfo(string.Empty);
            f.des = LgManager.GetLgById(lg[index]);
            f.title = string.Empty;
            f.btnTitle[0] = LgManager.GetLgById(10);
            f.isReport = false;
            f.isShowClose = false;

            string randomPeoHaoGan = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, 1);
            f.des += randomPeoHaoGan;

            // The popup's button goes to CellBoxClick, which rebuilds the list for any value
            // except -1.
            f.onClickEvent = new PopBoxDelegate(CellBoxClick);
            Game.Instance.PopBox.Show(f);

        }

        return 1;
	}

	int PeoFuncBoxClick0(int type){
		UpdateInfo (false);
        return 0;
	}

	/// <summary>
	/// Callback from InputUI. For type 0 it reads the name selDateInfo holds now, shows log text
	/// 320 and rebuilds the list through PeoFuncBoxClick0. Other types do nothing.
	/// </summary>
	int EidtCallBack(int type,string inpoutStr){
		if(type == 0){
			string newName = selDateInfo.GetName();
			
			string logstr = string.Format(LgManager.GetLgById(319), oldName, newName);
			Game.Instance.LogTextUI.Show(LgManager.GetLgById(320), LogType.LogType_good);

			PeoFuncBoxClick0(0);
        }

        return 0;
    }

    /// <summary>
    /// Fixed tili cost of 17. It is used by every tili check in this class and inserted into the
    /// prompt texts.
    /// </summary>
    int GetPeiBanLili(){
        return 17;
    }

    /// <summary>
    /// A row click exits on a non-PeopleInfo entry, or when FamilyM.IsCanClick is false. It also
    /// exits, with an error log, when the person is dead. Otherwise the GetPeoType bucket picks the
    /// prompt, the button titles and the handler for a popup that has a close button.
    /// </summary>
    void DateCellClick(CellDataInfo dateInfo, int type){
		selDateInfo = dateInfo as PeopleInfo;
		if (selDateInfo == null) {
			return;
		}

		FamilyManager FamilyM = Game.GameDataManager.FamilyM;
		PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo ();

		if(!FamilyM.IsCanClick()){
			return;
		}

		if(selDateInfo.IsDead()){
			Game.Instance.LogTextUI.Show(LgManager.GetLgById(284), LogType.LogType_error);
			return;
		}

		PeopleInfo playerInfo = Game.GameDataManager.GetSelfInfo ();

		if(type == -1) 
        {
			// oldName is captured before InputUI opens, while it still holds the current name.
			oldName = selDateInfo.GetName();
			Game.Instance.InputUI.Show(selDateInfo, selDateInfo.Father(), selDateInfo.Mother());
			Game.Instance.InputUI.clickEvent = new InputInfoBoxDelegate(EidtCallBack);
			return;
		}

		int pointType = GetPeoType (selDateInfo);

		PopBoxInfo popInfo = new PopBoxInfo(string.Empty);

        int peiban = GetPeiBanLili();
        // Clicking the player's own row only shows a log line and opens no popup.
        if(pointType == -1) {
			Game.Instance.LogTextUI.Show(LgManager.GetLgById(288), LogType.LogType_good);
			return;
		}else if(pointType == 0){
			string chenghu = selDateInfo.Sex?PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_mother):PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_father);

            popInfo.des = string.Format(LgManager.GetLgById(189), chenghu, peiban);
            popInfo.title = LgManager.GetLgById(191);
			popInfo.btnTitle[0] = LgManager.GetLgById(193);
			popInfo.btnTitle[1] = LgManager.GetLgById(194);
            // The third button exists only while the player is under 10, so only then can button 2
            // reach the money-asking branch of DateBoxClick.
            if (playerInfo.Age() < 10){
                popInfo.btnTitle[2] = LgManager.GetLgById(247);
            }
			popInfo.onClickEvent = new PopBoxDelegate(DateBoxClick);
		}else if(pointType == 1){
			string chenghu = GetChengHu (selDateInfo);

			popInfo.des = string.Format(LgManager.GetLgById(220), chenghu, peiban);
			popInfo.title = LgManager.GetLgById(159);
			popInfo.btnTitle[0] = LgManager.GetLgById(193);
            popInfo.onClickEvent = new PopBoxDelegate(FuQiBoxClick);
        }else if(pointType == 2) {
			popInfo.des = string.Format (LgManager.GetLgById (190), selDateInfo.GetName(), peiban);
			popInfo.title = LgManager.GetLgById (192);
			popInfo.btnTitle[0] = LgManager.GetLgById (195);
			popInfo.btnTitle[1] = LgManager.GetLgById (196);
			// The third button, which leads to the school branch of DateBoxClick, appears only
			// when XueLi cast to int is below 5.
			if ((int)selDateInfo.XueLi < 5) {
				popInfo.btnTitle [2] = LgManager.GetLgById (241);
			}
			popInfo.onClickEvent = new PopBoxDelegate (DateBoxClick);
		}else if(pointType == 3) {
			string chenghu = GetChengHu (selDateInfo);
			
			string rencheng = chenghu + " " + selDateInfo.GetName();
            popInfo.des = string.Format(LgManager.GetLgById(302), rencheng, peiban);
            popInfo.title = string.Empty;
			popInfo.btnTitle[0] = LgManager.GetLgById(303);
			popInfo.btnTitle[1] = LgManager.GetLgById(304);
			popInfo.onClickEvent = new PopBoxDelegate(DateBoxClick);
		}

		popInfo.isReport = false;
		popInfo.isShowClose = true;
		Game.Instance.PopBox.Show(popInfo);
	}

    /// <summary>
    /// Handler of the popup shown when a deposit drops by less than the amount moved. It calls
    /// SetUI.GameClick and then GlobaleData.QuitGame.
    /// </summary>
    int StopGame(int type){
        Game.Instance.SetUI.GameClick();
        GlobaleData.QuitGame();
        return 0;
    }

	/// <summary>
	/// Handles the buttons of the bucket 0, 2 and 3 popups for selDateInfo. -1 returns 0 untouched,
	/// and button 0 needs enough tili for GetPeiBanLili. Each branch writes an outcome text and
	/// appends the strings returned by RandomPeoAttr and RandomHaoGanDu. The shared tail then shows
	/// that text. Early exits return 1, or 0 for the school picker, without showing the result
	/// popup.
	/// </summary>
	int DateBoxClick(int type){
		 if(type == -1) {
            return 0;
        }

        if(type == 0 && !Game.Instance.TiLiIsEngouth(GetPeiBanLili())){
            return 1;
        }

		FamilyManager FamilyM = Game.GameDataManager.FamilyM;
		PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo ();
		PopBoxInfo retPopInfo = new PopBoxInfo(string.Empty);
		string chenghu = GetChengHu (selDateInfo);
		int pointType = GetPeoType (selDateInfo);

		if (pointType == 0) {//父母
			string chenhu = chenghu;
			if(type == 0){
				retPopInfo.des = string.Format(LgManager.GetLgById (199));

				string attrStr = FamilyManager.RandomPeoAttr(selfInfo, 1, 10);
				string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, 1);
				retPopInfo.des += attrStr + haoganStr;
			}else if(type == 1){
                BigInteger2.BigInteger selfMoney = selfInfo.Deposit;

                // Worked example: with wages 0 and a player aged 30, the gift is
                // Random.Range(1000, 2000) + 1500, so 2500 to 3499. With wages 10000 it is 10000
                // times a float in 0.1..0.3, truncated, so 1000 to 3000. Money only moves when the
                // player's Deposit covers it.
                long wages = selfInfo.GetWages();
                long giftMoney = 0;
                if(wages == 0){
                    giftMoney = UnityEngine.Random.Range(1000, 2000) + selfInfo.Age() * 50;
                }
                else{
                    giftMoney = (long)(wages * UnityEngine.Random.Range(0.1f, 0.3f));
                }
                if (selfMoney < giftMoney){
                    retPopInfo.des = string.Format(LgManager.GetLgById(301));
                }
                else
                {
                    string temp = string.Format(LgManager.GetLgById(198), chenhu, GlobaleData.MoneySplit(giftMoney));
                    retPopInfo.des = string.Format("{0}\n{1}", LgManager.GetLgById(197), temp);

                    FamilyM.AddSelfMoney (-giftMoney, BillType.BillType_dailylife);

                    selDateInfo.AddMoney(giftMoney, BillType.BillType_dailylife);
				
                    string attrStr = FamilyManager.RandomPeoAttr(selfInfo, 1, 20);
                    string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, 1, 50);
                    retPopInfo.des += attrStr + haoganStr;
				}
			}else{
                // This branch repeats the tili check because the check above covers only button 0.
                if (!Game.Instance.TiLiIsEngouth(GetPeiBanLili()))
                {
                    return 1;
                }

                // This is the percent chance that the parent gives money. It starts at 40 when Sex
                // is true and 50 otherwise, is shifted by GetCof minus 50, and is capped at 90.
                // Example: a parent with Sex false and cof 70 gives 50 + 20 = 70.
                int giveRate = selDateInfo.Sex ? 40 : 50;
				int cof = selDateInfo.GetCof (selfInfo);
				giveRate += cof - 50;
				giveRate = Mathf.Min (90, giveRate);

				long dayRent = selDateInfo.GetWages ();
				// dayRent is a long, so the float overload of Random.Range is used and the result
				// is truncated; wages of 30000 give 200 to 300. Wages below 100 make both ends 0,
				// so money is 0 and the fallback sets a 10 percent chance for 1 to 9.
				long money = (long)Random.Range (dayRent / 150, dayRent / 100);
				if (money == 0) {
					giveRate = 10;
					money = Random.Range(1, 10);
				}

				if(Random.Range(0,100) < giveRate){
					retPopInfo.des = string.Format(LgManager.GetLgById (248), chenghu, GlobaleData.MoneySplit(money));
                    // The parent's Deposit is read before and after the deduction. If the player
                    // is at least 3 and the deposit fell by less than money, the StopGame popup is
                    // shown and the player is not credited.
                    BigInteger2.BigInteger fromMoney = selDateInfo.Deposit;
					selDateInfo.AddMoney (-money, BillType.BillType_dailylife);
					BigInteger2.BigInteger offtMoney = selDateInfo.Deposit;
					BigInteger2.BigInteger cha = fromMoney - offtMoney;
					if (3 <= selfInfo.Age () && cha < money) {
						PopBoxInfo p = new PopBoxInfo (string.Empty);
						p.des = string.Format (LgManager.GetLgById (444), GlobaleData.GetQQString()); 
						p.title = string.Empty;
						p.btnTitle [0] = LgManager.GetLgById (445);
						p.isReport = true;
                        p.isShowClose = false;
                        p.onClickEvent = new PopBoxDelegate (StopGame);
                        Game.Instance.PopBox.Show (p);
						return 1;
					}
					selfInfo.AddMoney (money, BillType.BillType_dailylife);
					
					string attrStr = FamilyManager.RandomPeoAttr(selfInfo, 1, 5);
					retPopInfo.des += attrStr;
				}else{
					retPopInfo.des = string.Format(LgManager.GetLgById (249), chenghu);
					
					string attrStr = FamilyManager.RandomPeoAttr(selfInfo, -1, 80);
					string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, -1, 50);
					retPopInfo.des += attrStr + haoganStr;
				}
			}
		}else if(pointType == 2) {//子女
			if(type == 0){
				retPopInfo.des = string.Format(LgManager.GetLgById (201));
				float ms = 100.0f, yz = 100.0f, zs = 100.0f, lx = 100.0f, jk = 100.0f, qs = 100.0f, xq = 100.0f;
				ms = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_qs);
				zs = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_zs);
				yz = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_yz);
				lx = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_lx);
				jk = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_jk);
				qs = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_ms);
				xq = selDateInfo.GetPeoAttr(PeoAttr.PeoAttr_xq);
				List<PeoAttr> datalist = new List<PeoAttr>();
				// This counts the attributes, from PeoAttr_qs up to int value 6, that are below
				// 100. More than 3 gives level 15, 1 to 3 gives level 6, and none gives level 1.
				for(PeoAttr attr = PeoAttr.PeoAttr_qs;(int)attr < 7;attr++){
					float num = selDateInfo.GetPeoAttr(attr);
					if(num < 100){
						datalist.Add(attr);
					}
				}
				int level = 15;
				if(datalist.Count <= 3){
					level = 6;
				}
				if(datalist.Count == 0){
					level = 1;
				}
				// Example: a child aged 16 with five low attributes gets min(15, 4) = 4. A child
				// aged 20 or older always gets 1.
				level = Mathf.Min(level, 20 - selDateInfo.Age());
				level = Mathf.Max(level, 1);
				string attrStr = FamilyManager.RandomPeoAttr(selDateInfo, 1, level, null, 1);
				string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, 1);
				retPopInfo.des += attrStr + haoganStr;
			}else if(type == 1){
                // With wages 0, the gift to a child is Random.Range(100, 500) plus 20 per year of
                // the child's age, so 200 to 599 at age 5. Otherwise it is 5 to 10 percent of the
                // player's wages, truncated.
                long wages = selfInfo.GetWages();
                BigInteger2.BigInteger selfdeps = selfInfo.Deposit;
                long giftMoney = 0;
                if(wages == 0){
                    giftMoney = UnityEngine.Random.Range(100, 500) + selDateInfo.Age() * 20;
                }
                else{
                    giftMoney = (long)(wages * UnityEngine.Random.Range(0.05f, 0.1f));
                }
                if (selfdeps < giftMoney)
                {
                    retPopInfo.des = string.Format(LgManager.GetLgById(307));
                }
                else
                {
                    // The player's deposit is compared before and after AddSelfMoney. If it
                    // dropped by less than giftMoney, the StopGame popup is shown and the child
                    // gets nothing.
                    BigInteger2.BigInteger wfrom = FamilyM.GetSelfDeposit();
                    FamilyM.AddSelfMoney (-giftMoney, BillType.BillType_dailylife);
                    BigInteger2.BigInteger woffto = FamilyM.GetSelfDeposit();

                    BigInteger2.BigInteger wcha = wfrom - woffto;
                    if (wcha < giftMoney)
                    {
						PopBoxInfo p = new PopBoxInfo (string.Empty);
						p.des = string.Format (LgManager.GetLgById (444), GlobaleData.GetQQString()); 
						p.title = string.Empty;
						p.btnTitle [0] = LgManager.GetLgById (445);
						p.isReport = true;
                        p.isShowClose = false;
                        p.onClickEvent = new PopBoxDelegate (StopGame);
                        Game.Instance.PopBox.Show (p);
						return 1;
                    } else {
						selDateInfo.AddMoney (giftMoney, BillType.BillType_dailylife);
						retPopInfo.des = string.Format(LgManager.GetLgById(200), selDateInfo.GetName(), GlobaleData.MoneySplit(giftMoney));
						float ms = 100.0f, yz = 100.0f, zs = 100.0f, lx = 100.0f, jk = 100.0f, qs = 100.0f, xq = 100.0f;
						ms = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_qs);
						zs = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_zs);
						yz = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_yz);
						lx = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_lx);
						jk = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_jk);
						qs = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_ms);
						xq = selDateInfo.GetPeoAttr (PeoAttr.PeoAttr_xq);
						List<PeoAttr> datalist = new List<PeoAttr> ();
						for (PeoAttr attr = PeoAttr.PeoAttr_qs; (int)attr < 7; attr++) {
							float num = selDateInfo.GetPeoAttr (attr);
							if (num < 100) {
								datalist.Add (attr);
							}
						}
						// This uses the same attribute rule as button 0, but with a top level of
						// 10 and a cap of 18 minus age.
						int level = 10;
						if (datalist.Count <= 3) {
							level = 6;
						}
						if (datalist.Count == 0) {
							level = 1;
						}
						level = Mathf.Min (level, 18 - selDateInfo.Age ());
						level = Mathf.Max (level, 1);
						string attrStr = FamilyManager.RandomPeoAttr (selDateInfo, 1, level, null, 1);
						string haoganStr = FamilyManager.RandomHaoGanDu (selDateInfo, selfInfo, 1);
						retPopInfo.des += attrStr + haoganStr;
					}
				}
			}else
            {
                // A child with School_null who is younger than GotoSchoolAgeLimit only gets an
                // error log. An old enough child opens SchoolUI with ChildSelSchool as its close
                // callback, and this returns 0 without the result popup. A child already in school
                // gets a text with the school name and its end year.
                SchoolInfo school = selDateInfo.GetSchoolInfo();
                if (school.SchoolType == SchoolType.School_null)
                {
                    int age = selDateInfo.Age();
                    int limitage = GlobaleData.GotoSchoolAgeLimit();
                    if (age < limitage)
                    {
                        string str = string.Format(LgManager.GetLgById(243), limitage);
                        Game.Instance.LogTextUI.Show(str, LogType.LogType_error);
                        return 1;
                    }

                    Game.Instance.SchoolUI.Show(selDateInfo);
                    Game.Instance.SchoolUI.onCloseEvent = ChildSelSchool;
                    return 0;
                }
                string timestr = school.GetEndYear() + LgManager.GetLgById(621);
                retPopInfo.des = string.Format(LgManager.GetLgById(242), selDateInfo.GetName(), school.GetName(), timestr);
            }
		}else if(pointType == 3) {
			string rencheng = chenghu + " " + selDateInfo.GetName();
			if(type == 0){
				// There is an 80 percent chance (values 0 to 79 out of 0 to 99) of the positive
				// outcome, and 20 percent of the negative one.
				int ri = Random.Range(0, 100);
				if(ri < 80){
					retPopInfo.des = string.Format(LgManager.GetLgById(305), rencheng);
					
					string attrStr = FamilyManager.RandomPeoAttr(selfInfo, 1, 30);
					string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, 1, 30);
					retPopInfo.des += attrStr + haoganStr;
				}else{
					retPopInfo.des = string.Format(LgManager.GetLgById(306), rencheng);
					string attrStr = FamilyManager.RandomPeoAttr(selfInfo, -1, 30);
					string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, -1, 40);
					retPopInfo.des += attrStr + haoganStr;
				}
			}else{
				long wages = selDateInfo.GetWages ();
                long giftMoney = 0;
                BigInteger2.BigInteger fromMoney = selDateInfo.Deposit;
                // b marks a refusal. Wages of 0, or a sibling deposit below the amount (1 to 8
                // percent of the sibling's wages), refuse at once. Otherwise the accept chance is
                // GetCof minus 9 percent, capped at 70, so cof 40 gives 31 percent. On acceptance
                // the money moves from the sibling to the player, and goodwill still changes by
                // -1.
                bool b = false;
                if (wages == 0)
					b = true;
                else {
					giftMoney = (long)(wages * UnityEngine.Random.Range(0.01f, 0.08f));
				}

                if (fromMoney < giftMoney)
                    b = true;
				
				if(!b){
					int acceptRate = 1 + selDateInfo.GetCof(selfInfo) - 10;
					acceptRate = Mathf.Min(70, acceptRate);
					if(Random.Range(0,100) < acceptRate){
						b = false;
					}else{
						b = true;
					}
					
				}
				if(b){
					retPopInfo.des = string.Format(LgManager.GetLgById(309), rencheng);
					string attrStr = FamilyManager.RandomPeoAttr(selfInfo, -1, 20);
					string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, -1, 50);
					retPopInfo.des += attrStr + haoganStr;
				}else{
					selDateInfo.AddMoney (-giftMoney, BillType.BillType_dailylife);
					selfInfo.AddMoney (giftMoney, BillType.BillType_dailylife);
					retPopInfo.des = string.Format(LgManager.GetLgById(308), rencheng, GlobaleData.MoneySplit(giftMoney));
					
					string attrStr = FamilyManager.RandomPeoAttr(selfInfo, 1, 30);
					string haoganStr = FamilyManager.RandomHaoGanDu(selDateInfo, selfInfo, -1, 40);
					retPopInfo.des += attrStr + haoganStr;
				}
			}
		}

		// Every branch that reaches this point shows its text in a one-button popup handled by
		// CellBoxClick.
		retPopInfo.isReport = false;
		retPopInfo.title = string.Empty;
		retPopInfo.btnTitle[0] = LgManager.GetLgById(10);
		retPopInfo.onClickEvent = new PopBoxDelegate(CellBoxClick);
	
		Game.Instance.PopBox.Show(retPopInfo, 0);

		return 1;
	}

	/// <summary>
	/// This is the close callback of SchoolUI. -1 skips the refresh, and any other value rebuilds
	/// the list.
	/// </summary>
	public void ChildSelSchool(int type){
		if(type == -1){
			return;
		}
		UpdateInfo (false);
	}
	
	/// <summary>
	/// -1 returns 0 without refreshing. Any other value rebuilds the list so that changes made
	/// through the popup appear.
	/// </summary>
	public int CellBoxClick(int type){
		if(type == -1){
			return 0;
		}
		
		UpdateInfo (false);
		return 0;
	}

	/// <summary>
	/// Unlike Hide alone, this also refreshes Game and turns off the FlyUI that Show turned on.
	/// </summary>
	public void BackClick(){
		Game.Instance.UpdateInfo ();
		Hide ();
		Game.Instance.IsShowFlyUI (false);
	}
}
