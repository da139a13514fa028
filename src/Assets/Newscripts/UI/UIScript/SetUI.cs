/*
 * Settings panel driven by UI button callbacks. Each time it opens, it fills in the version, the
 * localized labels and the night-mode state. From here the player can redeem a code, toggle or
 * unlock night mode, save, open a store page, or end the current life. Unlocking night mode and
 * ending a life both call AdsManager.PlayAds, and they act only in the callback, once the ad
 * reports AdsState_playOk. The flags live in Game.Instance and Game.GameDataManager; this class
 * only reads and writes them and refreshes its own widgets.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SetUI : MonoBehaviour,IUIManager
{
    [SerializeField] private UnityEngine.UI.Text titletext;
    [SerializeField] private UnityEngine.UI.Text endlifetext;
    [SerializeField] private UnityEngine.UI.Text manualArchtext;
    [SerializeField] private UnityEngine.UI.Text unlockeyemodetext;
    [SerializeField] private UnityEngine.UI.Text eyemodetext;
    [SerializeField] private UnityEngine.UI.Text versiondestext;
    [SerializeField] private GameObject huiyuanleft;
    [SerializeField] private GameObject huiyuanright;
    [SerializeField] private UnityEngine.UI.Text versionText;
    /// <summary>
    /// Container for the code-entry widgets; SetCDKISShow is the only method here that changes its
    /// visibility.
    /// </summary>
    [SerializeField] private GameObject cdkNode;
    [SerializeField] private InputField cdkInputfield;
    [SerializeField] private UnityEngine.UI.Text cdkText;
    [SerializeField] private GameObject endlifeNode;
    [SerializeField] private GameObject kakakutext;
    /// <summary>
    /// UpdateOtherInfo keeps this lock overlay and nithtModeToggleRoot mutually exclusive: the lock
    /// shows until night mode is unlocked, and then the toggle replaces it.
    /// </summary>
    [SerializeField] private GameObject lockNightModeNode;
    [SerializeField] private GameObject nithtModeToggleRoot;
    [SerializeField] private Toggle nithtModeToggle;
    [SerializeField] private Image bgnode;
    public void SetCDKISShow(bool b)
    {
        cdkNode.SetActive(b);
    }
    /// <summary>
    /// Expects a three-character prefix followed by exactly GlobaleData.CDKLength() characters; any
    /// other length shows "error". The prefix is skipped, and the characters after it become the
    /// key sent to GlobaleData.GetServerStr.
    /// </summary>
    public void CDKSureClick()
    {
        string cdkcodeinput = cdkInputfield.text;

        string cdkskey = "cdk";
        int keylengh = cdkskey.Length;
        int mykeylenth = GlobaleData.CDKLength();
        int reslent = keylengh + mykeylenth;
        // Example: if CDKLength() returned 6, only input of 9 characters passes, and the
        // characters at indices 3 to 8 form the key.
        if (reslent != cdkcodeinput.Length)
        {
            cdkText.text = "error";
            return;
        }

        string inputKey = string.Empty;
        for (int i = keylengh; i < reslent; i++)
        {
            inputKey = inputKey + cdkcodeinput[i];
        }
        Debug.Log("input key = " + inputKey);
        string serverStr = GlobaleData.GetServerStr(inputKey);
        // The result is shown with a hyphen before the character at index 3, so "ABCDEF" becomes
        // "ABC-DEF". Results of three characters or fewer are shown unchanged.
        int space = 3;
        string r = string.Empty;
        for (int i = 0; i < serverStr.Length; i++)
        {
            if (i == space)
            {
                r = r + "-" + serverStr[i];
            }
            else
            {
                r = r + serverStr[i];
            }
        }
        cdkText.text = r;
    }
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }
    /// <summary>
    /// Init only hides the panel; Show fills in the widgets each time the panel opens.
    /// </summary>
    public void Init()
    {
        Hide();
    }
    /// <summary>
    /// Reads the unlock flag and the on/off flag from Game.Instance. Call this after either flag
    /// changes so the lock overlay, the toggle's visibility and the toggle's state match.
    /// </summary>
    private void UpdateOtherInfo()
    {
        bool isunlockNight = Game.Instance.GetIsUnLockNightMode();
        lockNightModeNode.SetActive(!isunlockNight);
        nithtModeToggleRoot.SetActive(isunlockNight);
        nithtModeToggle.isOn = Game.Instance.GetIsNightMode();
    }
    /// <summary>
    /// The toggle is flipped in code first, then its new value is stored and the background is
    /// recolored, so the stored flag matches what the toggle displays.
    /// </summary>
    public void NightModeClick()
    {
        nithtModeToggle.isOn = !nithtModeToggle.isOn;
        Game.Instance.SetIsNightMode(nithtModeToggle.isOn);
        Game.Instance.UpdateBgColor();
    }
    public void Show()
    {
        this.transform.gameObject.SetActive(true);
        // SetAsLastSibling draws the panel above its siblings.
        this.transform.SetAsLastSibling();
        versionText.text = GlobaleData.GetGameVersion();
        // Clears any earlier code entry and result, so each opening starts with an empty field and
        // the prompt text.
        cdkInputfield.text = string.Empty;
        cdkText.text = "input key";
        kakakutext.gameObject.SetActive(!Game.Instance.IsEnglish());
        UpdateOtherInfo();

        titletext.text = LgManager.GetLgById(578);
        endlifetext.text = LgManager.GetLgById(579);
        manualArchtext.text = LgManager.GetLgById(580);
        unlockeyemodetext.text = LgManager.GetLgById(583);
        eyemodetext.text = LgManager.GetLgById(584);
        versiondestext.text = LgManager.GetLgById(585);

        // Both huiyuan objects are hidden first and shown again only when ads are removed, so they
        // reflect the current state on every opening.
        huiyuanleft.SetActive(false);
        huiyuanright.SetActive(false);
        if (Game.GameDataManager.ChengJiuM.IsRemoveAds())
        {
            huiyuanleft.SetActive(true);
            huiyuanright.SetActive(true);
        }
    }
    /// <summary>
    /// Asks for confirmation; PopBox passes the index of the pressed button to EndLifeBoxClick.
    /// </summary>
    public void EndLifeClick()
    {
        PopBoxInfo msg = new PopBoxInfo(string.Empty);
        msg.btnTitle[0] = LgManager.GetLgById(10);
        msg.btnTitle[1] = LgManager.GetLgById(94);
        msg.title = string.Empty;
        msg.des = LgManager.GetLgById(425);
        msg.isReport = false;
        msg.onClickEvent = new PopBoxDelegate(this.EndLifeBoxClick);
        Game.Instance.PopBox.Show(msg, 0);
    }
    /// <summary>
    /// Button 0 confirms and starts an ad; any other index does nothing. Returns 0 in both cases.
    /// </summary>
    public int EndLifeBoxClick(int type)
    {
        if (type == 0)
        {
            PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();


            PalyAdsInfo palyAdsInfo;
            palyAdsInfo = new PalyAdsInfo();
            palyAdsInfo.palyAdsCallBack = PlayAds_EndLife;
            AdsManager.Instance.PlayAds(palyAdsInfo);
        }
        return 0;
    }
    /// <summary>
    /// Runs when the ad finishes, and only a playOk result continues. The switch then shows an
    /// error and stops for any state value other than 100. Otherwise the player is marked dead on
    /// the current day unless already dead. The popup and this panel close, game info refreshes and
    /// the death screen opens.
    /// </summary>
    public void PlayAds_EndLife(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            int backflag = (int)palyAdsInfo.asdState;
            switch (backflag)
            {
                case 100:
                    break;
                default:
                    {
                        Game.Instance.LogTextUI.Show(LgManager.GetLgById(394), LogType.LogType_error);
                        return;
                    }
            }

            PeopleInfo selfinfo = Game.GameDataManager.GetSelfInfo();
            if (selfinfo.IsDead() == false)
            {
                selfinfo.SetDead(Game.GameDataManager.Day);
            }
            Game.Instance.PopBox.Hide();
            Hide();
            Game.Instance.UpdateInfo();
            Game.Instance.DeathUI.Show();
        }
    }
    public void Hide()
    {
        this.transform.gameObject.SetActive(false);
    }
    public void BackClick()
    {
        Hide();
    }

    /// <summary>
    /// Returns the store page for the given platform; any platform not listed gets the default
    /// page. On iOS, the page chosen depends on whether ads have been removed.
    /// </summary>
    public static string GetGameUrl(MyPlatformType type)
    {
        string url_tap = "https://www.taptap.com/app/000000";
        switch (type)
        {
            case MyPlatformType.Platform_Tap:
                break;
            case MyPlatformType.Platform_Ios:
                {
                    url_tap = "https://apps.apple.com/app/id0000000000";
                    if (Game.GameDataManager.ChengJiuM.IsRemoveAds())
                    {
                        url_tap = "https://apps.apple.com/app/id0000000001";
                    }
                }
                break;
            case MyPlatformType.Platform_haouyou:
                {
                    url_tap = "https://www.3839.com/a/000000.htm";
                }
                break;
            case MyPlatformType.Platform_4399:
                {
                    url_tap = "http://a.4399.cn/game-id-000000.html";
                }
                break;
        }
        return url_tap;
    }
    public void GameClick()
    {
        Application.OpenURL(GetGameUrl(Game.Instance.PlatformType));
    }
    /// <summary>
    /// Unlocking night mode costs an ad view. PlayAds_UnLockNightMode sets the flag only on playOk,
    /// then UpdateOtherInfo swaps the lock overlay for the toggle.
    /// </summary>
    public void UnLockNightModeCLick()
    {
        PalyAdsInfo palyAdsInfo = new PalyAdsInfo();
        palyAdsInfo.palyAdsCallBack = PlayAds_UnLockNightMode;
        AdsManager.Instance.PlayAds(palyAdsInfo);
    }
    public void PlayAds_UnLockNightMode(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            Game.Instance.SetIsUnLockNightMode(true);
            UpdateOtherInfo();
            Debug.Log("unlock");
        }
    }
    /// <summary>
    /// Shows the boolean from Game.Instance.SaveGame as a success message or an error message.
    /// </summary>
    public void SaveGameClick()
    {
        bool b = Game.Instance.SaveGame();
        if (b)
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(467), LogType.LogType_good);
        }
        else
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(468), LogType.LogType_error);
        }

    }
}
