/*
 * Lists the GanHuo entries that FamilyM supplies in a scroll list, and pays an entry's money to
 * the player when it is clicked. Init must run first, because it finds the "list" child, wires the
 * fill and click callbacks into the ScroViewList and hides the panel. Show puts the panel on top,
 * rebuilds the list and turns FlyUI on, and Hide turns both off again. A click credits money only
 * after both FamilyM.IsCanClick and TiLiIsEngouth pass.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GanHuoUI : MonoBehaviour, IUIManager {
	ScroViewList dateScroList = null;

	GanHuoCellInfo selDateInfo = null;

	[SerializeField]
	Image bgnode; 

	public void SetBgColor(Color bgcolor) {
		bgnode.color = bgcolor;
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
	}
	
	public void Hide(){
		this.gameObject.SetActive(false);
		
		Game.Instance.IsShowFlyUI(false);
	}

	/// <summary>
	/// A fresh list is filled by FamilyM.GetGanHuoList on every call, and b is passed straight
	/// through to ScroViewList.UpdateShow. FlyUI is refreshed after the rows.
	/// </summary>
	void UpdateInfo(bool b) {
		List<CellDataInfo> tempList = new List<CellDataInfo>();
		Game.GameDataManager.FamilyM.GetGanHuoList(ref tempList);

		dateScroList.UpdateShow(tempList,b);

		Game.Instance.FlyUI.UpdateInfo ();
	}
	void OnUpdateCellInfo (ScroViewCell cell, CellDataInfo dataInfo){
		GanHuoCellInfo info = dataInfo as GanHuoCellInfo;

		Text nameText = cell.transform.Find("name").GetComponent<Text>();
		Text desText = cell.transform.Find("des").GetComponent<Text>();
		Text tiliText = cell.transform.Find("tili").GetComponent<Text>();

		Transform child = cell.transform.Find("icon");
		
		Image image = child.Find("Image").GetComponent<Image>();
		
		// The icon path comes from the entry; if nothing loads, the "as" cast yields null and the
		// image is left without a sprite.
		Sprite sprite = Resources.Load (info.GetIconFile(),typeof(Sprite)) as Sprite;
		image.sprite = sprite;
		
		nameText.text = info.GetName();
		desText.text = info.GetDes();
		tiliText.text = LgManager.GetKeyValue(LgManager.GetLgById(652), info.GetNeedTili().ToString());
	}

	void DateCellClick(CellDataInfo dateInfo, int type){
		selDateInfo = dateInfo as GanHuoCellInfo;
		if (selDateInfo == null) {
			return;
		}

		FamilyManager FamilyM = Game.GameDataManager.FamilyM;
		if(!FamilyM.IsCanClick()){
			return;
		}


		int tili = FamilyM.GetTiLi();
		int needTili = selDateInfo.GetNeedTili();

		// When the entry's GetNeedTili is not met, the click ends here before any money is added.
		if(!Game.Instance.TiLiIsEngouth(needTili)){
            return;
		}

		long addmoney = selDateInfo.GetMoney ();
        
        // The amount from GetMoney is recorded as BillType_othershouru, and the log line shows it
        // through MoneySplit.
        FamilyM.AddSelfMoney (addmoney, BillType.BillType_othershouru);

        Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(653), GlobaleData.MoneySplit(addmoney)), LogType.LogType_good);
    }

    public void BackClick(){
		Game.Instance.UpdateInfo ();
		Hide();
	}
}
