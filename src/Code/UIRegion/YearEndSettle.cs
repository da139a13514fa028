/*
 * Shows a year-end summary panel with the cost items, total cost, income, their signed difference,
 * a spouse label and a row of buttons. Init must run first: it caches the buttons and hides the
 * panel. Show(info, kaixiaoinfo, shouru) then fills every text, keeps info for later clicks, sets
 * up the buttons and brings the panel to the front. BtnClickEvent passes a button index to the
 * stored callback.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class YearEndSettle : MonoBehaviour {

    [SerializeField]
    Text titletext;
    [SerializeField]
    Text f_cost_text = null;
    [SerializeField]
    Text m_cost_text = null;
    [SerializeField]
    Text s_cost_text = null;
    [SerializeField]
    Text self_cost_text = null;
    [SerializeField]
    Text c_cost_text = null;
    [SerializeField]
    Text total_cost_text = null;
    [SerializeField]
    Text shouru_text = null;
    [SerializeField]
    Text finallykText = null;
    [SerializeField]
    Text spouceText = null;
    PopBoxInfo popBoxInfo;

    /// <summary>
    /// Filled by Init from the children of plane/btnlist named "0" up to btnSize - 1, so the array
    /// index matches the button index passed to callers.
    /// </summary>
    Button[] funcBtn = new Button[PopBoxInfo.btnSize];

    [SerializeField]
    Image bgnode;
    public void SetBgColor(Color bgcolor) {
        bgnode.color = bgcolor;
    }


    public void Init()
    {
        Transform PlaneTsf = transform.Find("plane");
        Transform BtnTsf = PlaneTsf.Find("btnlist").transform;
        for (int i = 0; i < PopBoxInfo.btnSize; ++i) {
            funcBtn[i] = BtnTsf.Find(i.ToString()).GetComponent<Button>();
        }
        Hide();
    }

    public bool IsShowIng()
    {
        return transform.gameObject.activeSelf;
    }

    public void Show()
    {
        transform.gameObject.SetActive(true);
        // Moves the panel to the end of its parent's children, so it draws above its siblings.
        transform.SetAsLastSibling();
    }
    
    public void Hide()
    {
        transform.gameObject.SetActive(false);
    }
    /// <summary>
    /// The panel hides when no callback is set or the callback returns 0; any other return value
    /// keeps it open.
    /// </summary>
    public void BtnClickEvent(int nType) {
        int nNextAct = 0;
        if (popBoxInfo.onClickEvent != null) {
            nNextAct = popBoxInfo.onClickEvent(nType);
        }
        if (nNextAct == 0) {
            Hide();
        }
    }

    #region show
    public void Show(PopBoxInfo info, FamilyManager.KaiXiaoInfo kaixiaoinfo, long shouru) {
        // A null or empty title is replaced by localized string 16 before it is stored and shown.
        if (info.title == string.Empty || info.title == null) {
            info.title = LgManager.GetLgById(16);
        }
        popBoxInfo = info;
        titletext.text = info.title;

        f_cost_text.text = GlobaleData.MoneySplit(kaixiaoinfo.f_cost);
        m_cost_text.text = GlobaleData.MoneySplit(kaixiaoinfo.m_cost);
        s_cost_text.text = GlobaleData.MoneySplit(kaixiaoinfo.s_cost);
        self_cost_text.text = GlobaleData.MoneySplit(kaixiaoinfo.self_cost);
        c_cost_text.text = GlobaleData.MoneySplit(kaixiaoinfo.c_cost);
        total_cost_text.text = GlobaleData.MoneySplit(kaixiaoinfo.total_cost);
        shouru_text.text = GlobaleData.MoneySplit(shouru);
        // For example, shouru 5000 and total_cost 8000 give kyu -3000. MoneySplit formats 3000 and
        // then "-" is prefixed, so MoneySplit only ever gets a non-negative value.
        long kyu = shouru - kaixiaoinfo.total_cost;
        string finallykStr = GlobaleData.MoneySplit(kyu < 0 ? -kyu : kyu);
        if (kyu < 0) {
            finallykText.text = "-" + finallykStr;
        } else {
            finallykText.text = finallykStr;
        }
        
        PeopleInfo selfInfo = Game.GameDataManager.FamilyM.SelfInfo;
        spouceText.text = string.Format(LgManager.GetLgById(629), PeopleInfoEnum.GetSpouseChengHuStr(selfInfo.Sex));
        
        for (int i = 0; i < PopBoxInfo.btnSize; ++i) {
            Button btnItem = funcBtn[i];
            Text btnText = btnItem.transform.Find("Text").GetComponent<Text>();
            // A button with a null or empty title is hidden, so an info with fewer titles shows
            // fewer buttons.
            if (info.btnTitle[i] == string.Empty || info.btnTitle[i]== null) {
                btnItem.gameObject.SetActive(false);
            } else {
                btnItem.gameObject.SetActive(true);
                btnText.text = info.btnTitle[i];
            }
        }
        Show();
    }

    public void SetPoChanState(bool ispochan) {
        // Only buttons 1 and 2 are toggled, so btnSize must be at least 3. When called after Show,
        // this overrides the visibility that Show set from the titles.
        for (int i = 1; i <= 2; i++) {
            Button btnItem = funcBtn[i];
            btnItem.gameObject.SetActive(ispochan);
        }
        
    }

    #endregion
}
