/*
 * Drives a VIP panel that shows VIP experience progress, level, buffs, a daily ad-for-experience
 * quota and sign-in state, all read from the FamilyManager. Show activates the panel, brings it to
 * the front and fills it through UpdateInfo. PlayVipAdsClick checks the daily ad limit, stores the
 * current achievement ad count in playsdcount, then requests an ad with PlayVIPAds_001 as the
 * callback. The callback grants experience only if that count has changed since the request, and
 * then refreshes the panel. Because the callback reads playsdcount, PlayVipAdsClick must run
 * before it.
 */
using UnityEngine;
using UnityEngine.UI;

public class VIPUI : MonoBehaviour,IUIManager
{

    [SerializeField] private Text titletext;
    [SerializeField] private Text vipdestext;
    [SerializeField] private Text vipadstitletext;
    [SerializeField] private Text signintitletext;
    [SerializeField] private Image vipbarImg;
    [SerializeField] private Text vipbartext;
    [SerializeField] private Text viplvltext;
    [SerializeField] private Text vipbuffdestext;
    [SerializeField] private Text playadsdestext;
    [SerializeField] private Text playadssizetext;
    [SerializeField] private Text updatetimetext;
    [SerializeField] private Text signdestext;
    [SerializeField] private Text signsizetext;
    [SerializeField] private Image bgnode;

    [SerializeField] private GameObject liteNode_ios;
    [SerializeField] private GameObject liteNode_android;
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }
    //---------------------------------------------
    public void Init()
    {
        // Init only hides the panel; its contents are filled when Show is called.
        Hide();
    }
    //---------------------------------------------
    public void Show()
    {
        gameObject.SetActive(true);
        // Moving to the last sibling draws the panel over the other UI under the same parent.
        transform.SetAsLastSibling();
        UpdateInfo(true);

        titletext.text = LgManager.GetLgById(586);
        vipdestext.text = LgManager.GetLgById(587);
        vipadstitletext.text = LgManager.GetLgById(588);
        signintitletext.text = LgManager.GetLgById(522);
        signsizetext.text = LgManager.GetLgById(589);
        updatetimetext.text = LgManager.GetLgById(594);

        // Both lite nodes are switched off on every Show.
        liteNode_ios.SetActive(false);
        liteNode_android.SetActive(false);
    }
    //---------------------------------------------
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    //---------------------------------------------
    public void UpdateInfo(bool b)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;

        long curlvlmaxexp = familyM.GetCurLvlMaxVIPExp();
        long curvipexp = familyM.GetVipExp();

        // Multiplying by 1f makes this a float division, so 30 of 120 experience gives a fill of
        // 0.25 rather than an integer 0.
        vipbarImg.fillAmount = curvipexp * 1f / curlvlmaxexp;
        vipbartext.text = string.Format("{0}/{1}", curvipexp, curlvlmaxexp);

        if (Game.Instance.IsEnglish())
        {
            // The level line uses a hard-coded format chosen by IsEnglish rather than a LgManager
            // entry.
            viplvltext.text = string.Format("( Current Vip.{0} )", familyM.GetVipLvl());
        }
        else
        {
            viplvltext.text = string.Format("( 当前Vip.{0} )", familyM.GetVipLvl());
        }

        VIPBUffInfo buffInfo = familyM.GetVIPBuffInfo();
        // The five buff values fill placeholders in this order, so the argument order has to match
        // the format text.
        vipbuffdestext.text = string.Format(LgManager.GetLgById(626),
            buffInfo.shichanggupiaosize, 
            buffInfo.addtilivalue, 
            buffInfo.begingameaddmoney,
            buffInfo.shiyanshirate,
            buffInfo.sellgupiaoprice);



        int vipaddvalue = familyM.GetPlayadsAddVipExp();
        int limit = FamilyManager.GetVipPlayAdsLimit();
        playadsdestext.text = string.Format(LgManager.GetLgById(493), vipaddvalue, limit);


        int todayplaycount = familyM.GetTodayVipAdsSize();
        // Shows today's ad plays against the daily limit, for example "2/5".
        playadssizetext.text = string.Format("{0}/{1}", todayplaycount, limit);


        signdestext.text = LgManager.GetLgById(494);

        bool b_issign = familyM.GetIsHaveSign();
        // The sign label is visible only while GetIsHaveSign returns true.
        signsizetext.gameObject.SetActive(b_issign);
    }
    //---------------------------------------------
    public void PlayVipAdsClick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        int limit = FamilyManager.GetVipPlayAdsLimit();
        int todayplaycount = familyM.GetTodayVipAdsSize();

        // A count equal to or above the limit blocks the ad; with a limit of 5 and 5 plays, only
        // the error is shown.
        if (limit <= todayplaycount)
        {
            // 今天已达到上限
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(496),LogType.LogType_error);
            return;
        }


        // Stores the achievement ad count before the ad so the callback can tell whether this play
        // was counted.
        playsdcount = Game.GameDataManager.ChengJiuM.GetPlayAdsCount();


        PalyAdsInfo palyAdsInfo;
        palyAdsInfo = new PalyAdsInfo();
        palyAdsInfo.palyAdsCallBack = PlayVIPAds_001;
        AdsManager.Instance.PlayAds(palyAdsInfo);
    }

    /// <summary>
    /// Written by PlayVipAdsClick and read by PlayVIPAds_001.
    /// </summary>
    private int playsdcount;
    public void PlayVIPAds_001(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            int curplayadscount = Game.GameDataManager.ChengJiuM.GetPlayAdsCount();
            AdsState asdState = palyAdsInfo.asdState;
            // An unchanged ad count means the play was not recorded, so no experience is granted.
            if (asdState != AdsState.AdsState_playOk || curplayadscount == playsdcount)
            {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(394),LogType.LogType_error);
                return;
            }

            FamilyManager family = Game.GameDataManager.FamilyM;
            bool isUpLvl = false;
            // AddVipExp sets isUpLvl through the ref parameter when the added experience raises
            // the level.
            family.AddVipExp(family.GetPlayadsAddVipExp(),ref isUpLvl);
            // Today's ad count is raised after the experience is added, so the next limit check
            // sees this play.
            family.AddTodayVipAdsSize();

            if (isUpLvl)
            {
                PopBoxInfo info = new PopBoxInfo(string.Empty);
                info.des = string.Format(LgManager.GetLgById(497),family.GetVipLvl());
                info.title = string.Empty;
                info.btnTitle[0] = LgManager.GetLgById(10);
                info.isReport = true;
                info.isShowClose = false;
                info.onClickEvent = VIPUpLvlBoxClick;

                // Shows a level-up popup with a single button and no close button.
                Game.Instance.PopBox.Show(info,0);
            }

            // Refreshes the panel so the bar, level and ad count show the reward.
            UpdateInfo(false);
        }
    }

    /// <summary>
    /// Popup button handler; it takes no action and returns 0.
    /// </summary>
    public int VIPUpLvlBoxClick(int type)
    {
        return 0;
    }

    //---------------------------------------------
    public void SignCLick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;

        bool b_issign = familyM.GetIsHaveSign();
        // If the player has already signed in, an error is shown; otherwise the sign-in UI is
        // opened.
        if (b_issign)
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(495),LogType.LogType_error);
            return;
        }

        Game.Instance.SignInUI.Show();
    }
    //---------------------------------------------
    public void BackClick()
    {
        // Refreshes the main game info before the panel is hidden.
        Game.Instance.UpdateInfo();
        Hide();
    }
    public void NoAdsVersionClick_ios()
    {
        Application.OpenURL("https://apps.apple.com/app/idYOUR_APP_ID");
    }
    public void NoAdsVersionClick_android()
    {
    }
}
