/*
 * Shows the family's stamina as current/max and gates stamina spending. TiLiIsEngouth deducts the
 * cost only when enough stamina exists; otherwise it can offer a refill popup. That popup plays an
 * ad through AdsManager, and only a completed ad adds stamina and records the day in
 * FamilyManager. Each stamina change ends with UpdateInfo, which keeps the label and the peonode
 * refill marker current.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FlyUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text litiText;
    [SerializeField]
    private GameObject addnode;
    [SerializeField]
    private GameObject peonode;
    /// <summary>
    /// Left empty, so this panel keeps its background colour unchanged.
    /// </summary>
    public void SetBgColor(Color bgcolor)
    {
    }

    public void Init()
    {
        Hide();
    }
    public void Show()
    {
        transform.gameObject.SetActive(true);
        transform.SetAsLastSibling();
        UpdateInfo();
    }
    public void Hide()
    {
        transform.gameObject.SetActive(false);
    }

    public void UpdateInfo()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        int max = familyM.GetTiLiMax();
        string tilistr = string.Format("{0}/{1}",familyM.GetTiLi(),max);
        litiText.text = LgManager.GetKeyValue(LgManager.GetLgById(28), tilistr);
        bool iscan = familyM.IsCanAddTiLi();
        // peonode is visible only while FamilyManager allows a refill.
        peonode.SetActive(iscan);
    }

    public bool TiLiIsEngouth(int costtili,bool istips)
    {
        // A zero cost succeeds without reading or changing stamina.
        if (costtili==0)
        {
            return true;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        int tili = familyM.GetTiLi();
        // The cost is taken as an absolute value, so -11 and 11 both spend 11. For example, 30
        // stamina with a cost of 11 leaves 19.
        costtili = Mathf.Abs(costtili);
        if (tili< costtili)
        {
            // When stamina is short, nothing is deducted. With istips set, the refill popup opens
            // in its type 1 wording if a refill is allowed; otherwise an error is logged.
            if (istips)
            {
                if (familyM.IsCanAddTiLi())
                {
                    AddTiliClick(1);
                }
                else
                {
                    Game.Instance.LogTextUI.Show(LgManager.GetLgById(370), LogType.LogType_error);
                }
            }
            UpdateInfo();
            return false;
        }
        familyM.AddTiLi(-costtili);
        UpdateInfo();
        return true;
    }

    //点击增加体力
    public void AddTiliClick(int type)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.IsCanAddTiLi())
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(371), LogType.LogType_error);
            return;
        }
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.des = string.Format(LgManager.GetLgById(88));
        if (type==1)
        {
            boxinfo.des = string.Format(LgManager.GetLgById(238));
        }
        boxinfo.title = string.Empty;
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.isReport = false;
        boxinfo.isShowClose = true;
        boxinfo.onClickEvent = AddTiLiBoxClick;
        Game.Instance.PopBox.Show(boxinfo, 0);
    }

    int AddTiLiBoxClick(int type)
    {
        // -1 returns 0 without playing an ad; any other button starts the ad and returns 1.
        if (type == -1)
        {
            return 0;
        }
        //看视频获取回复体力
        PalyAdsInfo info = new PalyAdsInfo();
        info.palyAdsCallBack = AddTiLiPlayAdsCallBack;
        AdsManager.Instance.PlayAds(info);
        return 1;
    }

    private void AddTiLiPlayAdsCallBack(PalyAdsInfo info)
    {
        if (info.asdState == AdsState.AdsState_playOk)
        {
            //增加体力
            Game.Instance.PopBox.Hide();

            FamilyManager familyM = Game.GameDataManager.FamilyM;
            familyM.SetAddTiLiTime(Game.GameDataManager.Day);
            // Range(100,130) gives 100 to 129. The values 0 to 9 of Range(0,100) give a 10% chance
            // of 20 more, so a refill adds 100 to 149.
            int addtili =UnityEngine.Random.Range(100, 130);
            if (UnityEngine.Random.Range(0,100)<10)
            {
                addtili += 20;
            }
            familyM.AddTiLi(addtili);
            Game.Instance.LogTextUI.Show(string.Format("{0} +{1}", LgManager.GetLgById(28),addtili), LogType.LogType_good);
            UpdateInfo();
        }
    }
}
