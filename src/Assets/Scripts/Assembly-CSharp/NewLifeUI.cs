/*
 * Drives the new-life screen that presents the freshly generated player and both parents. Init
 * runs once and hides the screen. Show resets the reroll counter and timer, fills the three panels
 * through UpdateInfo and starts a staged reveal. BtnClick(0) plays an ad once the countdown from
 * GetLeaveTime reaches zero, and PlayAds_Random rerolls the player when the ad completes. Any
 * other button hides the screen, records the player's constellation and opens a PopBox whose
 * button starts a new game; randomcount and gamebegintime are the state behind the countdown.
 */
using System.Collections;
using BigInteger2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewLifeUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text titletext;

    [SerializeField]
    private Text btntext1;

    [SerializeField]
    private Text btntext2;

    [SerializeField]
    private Image bgnode;

    [SerializeField]
    private Image selfbgcell;

    [SerializeField]
    private Image selfgirlIcon;

    [SerializeField]
    private Image selfboyIcon;

    [SerializeField]
    private PeoAttrNode selfpeoAttr;

    [SerializeField]
    private Text selnametext;

    [SerializeField]
    private Text selfText0;

    [SerializeField]
    private PeoAttrNode fatherpeoAttr;

    [SerializeField]
    private Text fathernametext;

    [SerializeField]
    private Text fatherText0;

    [SerializeField]
    private PeoAttrNode motherpeoAttr;

    [SerializeField]
    private Text mothernametext;

    [SerializeField]
    private Text motherText0;

    [SerializeField]
    private Transform titlenode;

    [SerializeField]
    private Transform selfnode;

    [SerializeField]
    private Transform linenode;

    [SerializeField]
    private Transform fathernode;

    [SerializeField]
    private Transform mothernde;

    [SerializeField]
    private Transform btnnode;

    [SerializeField]
    private Text cdtext;

    /// <summary>
    /// Count of completed ad rerolls since the last Show, passed to GetRandomCDByCount whenever the
    /// countdown is computed.
    /// </summary>
    public int randomcount;

    /// <summary>
    /// Real time in seconds at the last Init, Show or completed reroll; GetLeaveTime measures
    /// elapsed time from here.
    /// </summary>
    private float gamebegintime;

    private void PlayAnimation()
    {
        base.StartCoroutine(this.AddAnimation());
    }

    /// <summary>
    /// Hides every section and shows the title at once, then reveals the rest after 0.5 s waits:
    /// self at 1.0 s, the line at 1.5 s, father at 2.0 s, mother at 2.5 s and the buttons at 3.5 s.
    /// Nothing can be clicked before the layout is complete.
    /// </summary>
    private IEnumerator AddAnimation()
    {
        this.titlenode.gameObject.SetActive(value: false);
        this.selfnode.gameObject.SetActive(value: false);
        this.linenode.gameObject.SetActive(value: false);
        this.fathernode.gameObject.SetActive(value: false);
        this.mothernde.gameObject.SetActive(value: false);
        this.btnnode.gameObject.SetActive(value: false);
        this.titlenode.gameObject.SetActive(value: true);
        yield return new WaitForSeconds(0.5f);
        this.titlenode.gameObject.SetActive(value: true);
        yield return new WaitForSeconds(0.5f);
        this.selfnode.gameObject.SetActive(value: true);
        yield return new WaitForSeconds(0.5f);
        this.linenode.gameObject.SetActive(value: true);
        yield return new WaitForSeconds(0.5f);
        this.fathernode.gameObject.SetActive(value: true);
        yield return new WaitForSeconds(0.5f);
        this.mothernde.gameObject.SetActive(value: true);
        yield return new WaitForSeconds(1f);
        this.btnnode.gameObject.SetActive(value: true);
    }

    public void SetBgColor(Color bgcolor)
    {
        this.bgnode.color = bgcolor;
    }

    public void Init()
    {
        this.selfpeoAttr.Init();
        this.fatherpeoAttr.Init();
        this.motherpeoAttr.Init();
        this.Hide();
        this.gamebegintime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Refreshes the countdown label each frame while the screen is active; a remaining time of
    /// zero clears the label instead of printing a zero time.
    /// </summary>
    public void Update()
    {
        if (base.transform.gameObject.activeSelf)
        {
            int leaveTime = this.GetLeaveTime();
            if (leaveTime <= 0)
            {
                this.cdtext.text = string.Empty;
            }
            else
            {
                this.cdtext.text = GlobaleData.TimeToStr(leaveTime);
            }
        }
    }

    public void Show()
    {
        // Each showing starts with no rerolls counted and a fresh timer, so the countdown restarts
        // from GetRandomCDByCount(0).
        this.randomcount = 0;
        this.gamebegintime = Time.realtimeSinceStartup;
        base.transform.gameObject.SetActive(value: true);
        base.transform.SetAsLastSibling();
        this.UpdateInfo();
        this.PlayAnimation();
        this.titletext.text = LgManager.GetLgById(564);
        this.btntext1.text = LgManager.GetLgById(565);
        this.btntext2.text = LgManager.GetLgById(566);
    }

    public void Hide()
    {
        base.transform.gameObject.SetActive(value: false);
    }

    private void UpdateInfo()
    {
        this.Update();
        PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo();
        if (selfInfo.Sex)
        {
            this.selfgirlIcon.gameObject.SetActive(value: true);
            this.selfboyIcon.gameObject.SetActive(value: false);
            // Channels are given on a 0 to 255 scale and divided by 255 to reach Unity's 0 to 1
            // range, e.g. 243 becomes about 0.953.
            this.selfbgcell.color = new Color(243f, 231f, 254f, 255f) / 255f;
        }
        else
        {
            this.selfgirlIcon.gameObject.SetActive(value: false);
            this.selfboyIcon.gameObject.SetActive(value: true);
            this.selfbgcell.color = new Color(186f, 241f, 227f, 255f) / 255f;
        }
        this.selnametext.text = LgManager.GetKeyValue(PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_self), selfInfo.GetName());
        string sexStr = LgManager.GetKeyValue(LgManager.GetLgById(5), LgManager.GetSex(selfInfo.Sex));
        string birthStr = LgManager.GetKeyValue(LgManager.GetLgById(127), selfInfo.GetBirthStr());
        string xingzuoStr = LgManager.GetKeyValue(LgManager.GetLgById(346), selfInfo.GetXingZuoName());
        string xueliStr = LgManager.GetKeyValue(LgManager.GetLgById(98), PeopleInfoEnum.GetXueLiType(selfInfo.XueLi));
        // Each line pairs a localized key with its value through GetKeyValue, and the lines are
        // joined with newlines into one block; the parents' panels below follow the same pattern
        // with age, education and work.
        this.selfText0.text = $"{sexStr}\n{birthStr}\n{xingzuoStr}\n{xueliStr}";
        this.selfpeoAttr.UpdatePeoAttr(selfInfo);
        PeopleInfo fatherInfo = selfInfo.Father();
        this.fathernametext.text = LgManager.GetKeyValue(PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_father), fatherInfo.GetName());
        string fatherAgeStr = LgManager.GetKeyValue(LgManager.GetLgById(4), fatherInfo.Age().ToString());
        string fatherXueliStr = LgManager.GetKeyValue(LgManager.GetLgById(98), PeopleInfoEnum.GetXueLiType(fatherInfo.XueLi));
        string fatherWorkStr = LgManager.GetKeyValue(LgManager.GetLgById(99), fatherInfo.GetWorkTypeName());
        this.fatherText0.text = $"{fatherAgeStr}\n{fatherXueliStr}\n{fatherWorkStr}";
        this.fatherpeoAttr.UpdatePeoAttr(fatherInfo);
        PeopleInfo motherInfo = selfInfo.Mother();
        this.mothernametext.text = LgManager.GetKeyValue(PeopleInfoEnum.GetChengHu(ChengHuType.ChengHuType_mother), motherInfo.GetName());
        string motherAgeStr = LgManager.GetKeyValue(LgManager.GetLgById(4), motherInfo.Age().ToString());
        string motherXueliStr = LgManager.GetKeyValue(LgManager.GetLgById(98), PeopleInfoEnum.GetXueLiType(motherInfo.XueLi));
        string motherWorkStr = LgManager.GetKeyValue(LgManager.GetLgById(99), motherInfo.GetWorkTypeName());
        this.motherText0.text = $"{motherAgeStr}\n{motherXueliStr}\n{motherWorkStr}";
        this.motherpeoAttr.UpdatePeoAttr(motherInfo);
    }

    public int GetRandomCDByCount(int count)
    {
        return 0;
    }

    /// <summary>
    /// Remaining cooldown in whole seconds is the cooldown for the current reroll count minus the
    /// seconds since gamebegintime, floored at zero by Mathf.Max. The int cast truncates, so 7.9 s
    /// elapsed counts as 7.
    /// </summary>
    public int GetLeaveTime()
    {
        int cd = this.GetRandomCDByCount(this.randomcount);
        int passTime = (int)(Time.realtimeSinceStartup - this.gamebegintime);
        int leaveTime = cd - passTime;
        return Mathf.Max(leaveTime, 0);
    }

    /// <summary>
    /// Type 0 is the ad reroll; every other value accepts the current life.
    /// </summary>
    public void BtnClick(int type)
    {
        if (type == 0)
        {
            int leaveTime = this.GetLeaveTime();
            // While any cooldown remains, the reroll is refused with an error message and no ad is
            // requested.
            if (0 < leaveTime)
            {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(454), LogType.LogType_error);
                return;
            }
            PalyAdsInfo palyAdsInfo = new PalyAdsInfo();
            palyAdsInfo.palyAdsCallBack = this.PlayAds_Random;
            AdsManager.Instance.PlayAds(palyAdsInfo);
        }
        else
        {
            this.Hide();
            PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo();
            XingZuo xingZuo = selfInfo.GetXingZuo();
            Game.GameDataManager.ChengJiuM.AddXingZuoCount(xingZuo);
            PopBoxInfo popBoxInfo = new PopBoxInfo(string.Empty);
            popBoxInfo.btnTitle[0] = LgManager.GetLgById(647);
            popBoxInfo.title = string.Empty;
            popBoxInfo.isReport = false;
            popBoxInfo.isShowClose = false;
            popBoxInfo.des = string.Format(LgManager.GetLgById(646), PeopleInfoEnum.GetXueLiType(selfInfo.XueLi));
            // Only the first button has a title, so PopBox shows a single button, and its click
            // goes to PopBoxCLick.
            popBoxInfo.onClickEvent = this.PopBoxCLick;
            Game.Instance.PopBox.Show(popBoxInfo, 0);
        }
    }

    /// <summary>
    /// Ignores which button was pressed: it closes the popup itself, starts the new game and
    /// returns 0, which PopBox also treats as a request to hide.
    /// </summary>
    public int PopBoxCLick(int type)
    {
        Game.Instance.PopBox.Hide();
        Game.Instance.BeginNewGame();
        return 0;
    }

    public void PlayAds_Random(PalyAdsInfo palyAdsInfo)
    {
        // Only a completed ad counts; any other state leaves the player, the counter and the timer
        // unchanged.
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            this.randomcount++;
            // The timer restarts at the reroll, so the next countdown, for the incremented count,
            // is measured from now.
            this.gamebegintime = Time.realtimeSinceStartup;
            Game.Instance.RandomPlayerInfo();
            this.UpdateInfo();
        }
    }
}
