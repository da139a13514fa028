/*
 * Runs a dice-betting panel where the player enters a stake and picks one face from six toggles.
 * BtnClick checks the stake and the stamina cost, then BeginRandom fixes the final face in advance
 * and moves into the rolling state. Update then animates the die one tick at a time from the
 * per-frame counters. On the last tick it settles the bet against the family deposit through
 * FamilyManager. SetDuBoState switches the blocking overlay and the buttons for each phase, and
 * Show resets the panel to ready so a new round starts clean.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BigInteger2;

public class DuBoUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text destext;
    [SerializeField]
    private InputField inputfield;
    [SerializeField]
    private Button cancleBtn;
    [SerializeField]
    private Button beginBtn;
    [SerializeField]
    private Text pointText;
    [SerializeField]
    private Text resulttext;
    [SerializeField]
    private GameObject victorynode;
    [SerializeField]
    private GameObject failnode;

    [SerializeField]
    private Transform blackNode;
    [SerializeField]
    private ToggleGroup togglegroup;

    private DuBoState playstate;
    /// <summary>
    /// Face chosen by BeginRandom before the animation starts; Update forces the last displayed
    /// face to this value, so the outcome is fixed when the roll begins.
    /// </summary>
    private int randomPoint=1;
    private int curpoint;
    /// <summary>
    /// Remaining animation ticks; BeginRandom sets this to 40 to 54 and Update counts it down to
    /// zero.
    /// </summary>
    private int randomSize=10;
    /// <summary>
    /// curStep grows by 0.02 each frame and resets once it reaches stepTime, so the shown face
    /// changes about every fifth frame whatever the frame time.
    /// </summary>
    private float stepTime=0.1f;
    private float curStep;

    [SerializeField]
    private Image bgnode;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }


    public void Init()
    {
        inputfield.text = MinMoney().ToString();
        SetSelPoint(1);
        Hide();
    }

    public void RandomMoney()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        BigInteger deposit = familyM.GetSelfDeposit();
        // Random.Range on ints excludes the upper bound, so the divisor is 10 to 199. Dividing and
        // then multiplying by 100 drops the last two digits: a deposit of 500000 divided by 37
        // gives 13513, which becomes 13500.
        BigInteger tempmoney = deposit / UnityEngine.Random.Range(10, 200);
        tempmoney = tempmoney / 100 * 100;
        // The suggestion is then clamped between MinMoney (1000) and 1000000, so a small deposit
        // still suggests 1000.
        if (tempmoney <= MinMoney())
        {
            tempmoney = MinMoney();
        }
        long MAX = 1000000;
        if (MAX < tempmoney)
        {
            tempmoney = MAX;
        }
        inputfield.text = tempmoney.ToString();
    }

    /// <summary>
    /// Ready clears the texts, result nodes and counters. Rolling shows blackNode over the panel
    /// and disables both buttons. Any other state, the end state, only re-enables the controls, so
    /// the result stays visible.
    /// </summary>
    void SetDuBoState(DuBoState state)
    {
        playstate = state;
        if (state == DuBoState.DuBoState_ready)
        {
            blackNode.gameObject.SetActive(false);
            cancleBtn.interactable = true;
            beginBtn.interactable = true;
            pointText.text = string.Empty;
            resulttext.text = string.Empty;
            victorynode.SetActive(false);
            failnode.SetActive(false);
            curpoint = 0;
            curStep = 0;
        }
        else if (state == DuBoState.DuBoState_ing)
        {
            blackNode.gameObject.SetActive(true);
            cancleBtn.interactable = false;
            beginBtn.interactable = false;
            victorynode.SetActive(false);
            failnode.SetActive(false);
            resulttext.text = string.Empty;
        }
        else
        {
            blackNode.gameObject.SetActive(false);
            cancleBtn.interactable = true;
            beginBtn.interactable = true;
        }
    }

    public void UpdateMoney()
    {
        Game.Instance.UpdateInfo();
    }

    int GetSetPoint()
    {
        // Looks up child toggles named 1 to 6 and returns the number of the first one that is on.
        // It returns 0 when none is on, and 0 can never match a rolled face.
        int index=0;
        for (int i = 0; i < 6; i++)
        {
            Toggle toggle = togglegroup.transform.Find((i + 1).ToString()).GetComponent<Toggle>();
            if (toggle.isOn)
            {
                index = i+1;
                break;
            }
        }
        return index;
    }

    public void SetSelPoint(int index)
    {
        for (int i = 0; i < 6; i++)
        {
            Toggle toggle = togglegroup.transform.Find((i + 1).ToString()).GetComponent<Toggle>();
            // Only the toggle matching index is turned on; an index outside 1 to 6 turns all six
            // off.
            toggle.isOn = i + 1 == index;
        }
    }
    public void Show()
    {
        destext.text = string.Format(LgManager.GetLgById(446), GlobaleData.MoneySplit(MinMoney()),GetNeedTiLi());
        transform.gameObject.SetActive(true);
        transform.SetAsLastSibling();
        UpdateMoney();
        SetSelPoint(1);
        // Resets to ready so the previous round's result and counters don't carry into the new
        // one.
        SetDuBoState(DuBoState.DuBoState_ready);
        Game.Instance.IsShowFlyUI(true);
    }

    long GetInputMoney()
    {
        string inputstr = inputfield.text;
        if (inputstr == string.Empty)
            return 0;
        // long.Parse throws on text that is not a plain integer, including a value too large for
        // long.
        long inputm = long.Parse(inputstr);
        return inputm;
    }

    void BeginRandom()
    {
        int susrpoint = GetSetPoint();
        GlobaleData.ResetRandSeed();
        // The upper bound 7 is exclusive, which gives a face from 1 to 6.
        int tpoint = UnityEngine.Random.Range(1, 7);
        randomPoint = tpoint;
        randomSize = UnityEngine.Random.Range(40,55);
        SetDuBoState(DuBoState.DuBoState_ing);
    }

    public void Update()
    {
        if (playstate == DuBoState.DuBoState_ing)
        {
            curStep+=0.02f;
            if (0 < randomSize&& stepTime <= curStep)
            {
                curStep = 0;
                randomSize--;
                int point= UnityEngine.Random.Range(1, 7);
                // A repeat of the previous face is rerolled once so the animation visibly changes,
                // although the reroll can still repeat. The final tick is exempt because its face
                // is overwritten anyway.
                if (curpoint == point && randomSize!=0)
                {
                    point = UnityEngine.Random.Range(1, 7);
                }
                FamilyManager familyM = Game.GameDataManager.FamilyM;
                PeopleInfo selfinfo = familyM.SelfInfo;
                if (randomSize==0)
                {
                    // On the last tick the displayed face becomes the preset result. The bet is
                    // settled only once because the state leaves rolling here.
                    point = randomPoint;
                    SetDuBoState(DuBoState.DuBoState_end);
                    long inputm = GetInputMoney();
                    if (randomPoint == GetSetPoint())
                    {
                        // The stake is not deducted when the roll starts, so a win credits five
                        // times the stake: staking 2000 adds 10000.
                        int rate = 5;
                        string dcstr = string.Format("{0} X {1}", GlobaleData.MoneySplit(inputm), rate);
                        resulttext.text = string.Format(LgManager.GetLgById(449), dcstr);
                        victorynode.SetActive(true);
                        failnode.SetActive(false);
                        familyM.AddSelfMoney(inputm * rate, BillType.BillType_othershouru);
                        UpdateMoney();
                    }
                    else
                    {
                        victorynode.SetActive(false);
                        failnode.SetActive(true);
                        resulttext.text = string.Format(LgManager.GetLgById(450), GlobaleData.MoneySplit(inputm));
                        // The deposit is read before and after the debit. If it fell by less than
                        // the stake, the panel closes and a popup without a close button offers
                        // only the StopGame action. The early return then leaves pointText
                        // unchanged.
                        BigInteger olddeposit = familyM.GetSelfDeposit();
                        familyM.AddSelfMoney(-inputm, BillType.BillType_othershouru);
                        BigInteger newdeposit = familyM.GetSelfDeposit();
                        BigInteger dc = olddeposit - newdeposit;
                        if (dc < inputm)
                        {
                            Hide();
                            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
                            boxinfo.des = string.Format(LgManager.GetLgById(444), GlobaleData.GetQQString());
                            boxinfo.title = string.Empty;
                            boxinfo.btnTitle[0] = LgManager.GetLgById(445);
                            boxinfo.isReport = true;
                            boxinfo.isShowClose = false;
                            boxinfo.onClickEvent = StopGame;
                            Game.Instance.PopBox.Show(boxinfo, 0);
                            return;
                        }
                        else
                        {
                            UpdateMoney();
                        }
                    }
                }
                curpoint = point;
                pointText.text = string.Format(LgManager.GetLgById(448), point);
            }
        }
    }

    int StopGame(int type)
    {
        // Calls the settings UI's GameClick and then GlobaleData.QuitGame; the 0 it returns is the
        // popup callback result.
        Game.Instance.SetUI.GameClick();
        GlobaleData.QuitGame();
        return 0;
    }

    public void BtnClick(int type)
    {
        // Type 0 is the start request. Checks run in this order: empty input, a stake above the
        // deposit, a stake below MinMoney, then stamina. Each failure returns before BeginRandom,
        // so the round never starts.
        if (type == 0)
        {
            if (inputfield.text == string.Empty)
            {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(447), LogType.LogType_error);
                return;
            }
            long inputm = GetInputMoney();
            FamilyManager familyM = Game.GameDataManager.FamilyM;
            BigInteger deposit = familyM.GetSelfDeposit();
            if (deposit < inputm)
            {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(91), LogType.LogType_error);
                return;
            }
            if (inputm < MinMoney())
            {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(447), LogType.LogType_error);
                return;
            }
            int tili = familyM.GetTiLi();
            int tilineed = GetNeedTiLi();
            // Stamina is read before and after this call. The round starts only if stamina dropped
            // by exactly GetNeedTiLi (11) and both readings are under 1000; otherwise the StopGame
            // popup is shown.
            if (!Game.Instance.TiLiIsEngouth(tilineed, true))
            {
                return;
            }
            int newtili = familyM.GetTiLi();
            int dc = tili - newtili;
            int age = familyM.SelfInfo.Age();
            if (dc != tilineed || 1000 <= tili || 1000 <= newtili)
            {
                PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
                boxinfo.des =string.Format(LgManager.GetLgById(444),GlobaleData.GetQQString());
                boxinfo.title = string.Empty;
                boxinfo.btnTitle[0] = LgManager.GetLgById(445);
                boxinfo.isReport = true;
                boxinfo.isShowClose = false;
                boxinfo.onClickEvent = StopGame;
                Game.Instance.PopBox.Show(boxinfo, 0);
                return;
            }
            BeginRandom();
        }
        else
        {
            // Any other type closes the panel and refreshes the shared info display.
            Hide();
            Game.Instance.UpdateInfo();
        }
    }

    public void Hide()
    {
        transform.gameObject.SetActive(false);
        Game.Instance.IsShowFlyUI(false);
    }

    public int MinMoney()
    {
        return 1000;
    }

    public int GetNeedTiLi()
    {
        return 11;
    }
}
