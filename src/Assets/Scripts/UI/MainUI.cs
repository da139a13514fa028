/*
 * Drives the start screen: a progress bar that begins once the network time is fetched, followed
 * by a button that starts the game. Show sets the texts for the language and enters the ready
 * state, which asks NetWorkTime for the time. Success moves to the ing state, where Update raises
 * the bar to 100 and then enters finish, which shows the start button and readies ads. A failed
 * request opens a popup whose button repeats the request. On iOS the screen also shows one of two
 * promotion objects, whose clicks open a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

enum LoadState
{
    LoadState_ready,
    LoadState_ing,
    LoadState_finish,
};
public class MainUI : MonoBehaviour,IUIManager
{
    [SerializeField]
    private GameObject title_en;
    [SerializeField]
    private GameObject title_cn;
    [SerializeField]
    private Text startgametext;
    [SerializeField]
    private Button gotogamebtn;
    [SerializeField]
    private Text processText;
    [SerializeField]
    private Image processImg;

    [SerializeField]
    private Text tipsText;

    private LoadState loadsate;
    /// <summary>
    /// Update adds 0.02 to curStep each frame, so the bar gains one percent roughly every five
    /// frames; the count is per frame, not per second.
    /// </summary>
    private float stepTime = 0.1f;
    private int curprocess = 0;
    private float curStep = 0;

    [SerializeField]
    private Image bgnode;
    [SerializeField]
    private GameObject gameob;

    [SerializeField]
    private GameObject gameob2;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }

    /// <summary>
    /// On platforms other than iOS both promotion objects are hidden; on iOS an odd day of the
    /// month shows gameob and an even day shows gameob2.
    /// </summary>
    private void UpdateGameShow()
    {
        MyPlatformType paltform = Game.Instance.PlatformType;
        if (paltform != MyPlatformType.Platform_Ios)
        {
            gameob.SetActive(false);
            gameob2.SetActive(false);
            return;
        }
        int year = System.DateTime.Now.Year;
        int month = System.DateTime.Now.Month;
        int day = System.DateTime.Now.Day;

        Debug.Log(string.Format("{0}-{1}-{2}", year, month, day));
        if (day % 2 != 0)
        {
            gameob.SetActive(true);
            gameob2.SetActive(false);
        }
        else
        {
            gameob.SetActive(false);
            gameob2.SetActive(true);
        }
    }
    public void Init() {
        
    }

    public void Show() {

        string lgstr = Application.systemLanguage.ToString();

        Debug.Log("lgstr = " + lgstr);
        gameObject.SetActive(true);
        transform.SetAsLastSibling();
        SetLoadState(LoadState.LoadState_ready);

        Game.Instance.UpdateBgColor();

        tipsText.text = Tips.GetTips();

        startgametext.text= LgManager.GetLgById(519);

        if(Game.Instance.IsEnglish())
        {

            title_en.SetActive(true);
            title_cn.SetActive(false);
        }
        else {
            title_en.SetActive(false);
            title_cn.SetActive(true);
        }

        UpdateGameShow();
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Loads the saved game when GameDataManager opens its file; otherwise it rolls a random player
    /// and shows the new-life screen.
    /// </summary>
    public  void Begin()
    {
        
        bool openok = Game.GameDataManager.OpenFile();

        if (openok)
        {
            Game.Instance.LoadGame();
        }
        else
        {
            Game.Instance.RandomPlayerInfo();
            Game.Instance.NewLifeUI.Show();
        }
        


    }


    /// <summary>
    /// The ready state resets the bar, hides the start button and requests the network time; finish
    /// fills the bar, shows the button and readies ads. The ing state needs no setup because Update
    /// drives it.
    /// </summary>
    void SetLoadState(LoadState state)
    {
        loadsate = state;
        if (state == LoadState.LoadState_ready)
        {
            gotogamebtn.gameObject.SetActive(false);
            curStep = 0;
            SetProcess(0);
            HandleData();
        }
        else if (state == LoadState.LoadState_ing)
        {

        }
        else if (state == LoadState.LoadState_finish)
        {
            SetProcess(100);
            gotogamebtn.gameObject.SetActive(true);
            AdsManager.Instance.Ready();
        }
    }

    void HandleData()
    {
        // The init result does nothing. The callback is set before InitTime so the reply reaches
        // GetTimeResult, and each retry sets it again.
        GetTimeResult(TimeState.state_init);
        NetWorkTime netWorkTime = Game.Instance.NetWorkTime;
        netWorkTime.onNetWorkTimeDelCallBack = GetTimeResult;
        netWorkTime.InitTime();
    }
    void FinishHandleData()
    {
        // Only a screen in the ready state moves on, so a repeated success callback cannot restart
        // the progress run.
        if (loadsate == LoadState.LoadState_ready)
        {
            SetLoadState(LoadState.LoadState_ing);
        }
    }
    /// <summary>
    /// Clamps to 100 and mirrors the value on the bar and the label; for example, 37 gives a
    /// fillAmount of 0.37 and 37%.
    /// </summary>
    void SetProcess(int v)
    {
        this.curprocess = v;
        this.curprocess = Mathf.Min(100, this.curprocess);
        float amount = this.curprocess * 1.0f/ 100.0f;
        processImg.fillAmount = amount;
        processText.text = string.Format("{0}%",this.curprocess);
    }
    // Update is called once per frame
    void Update()
    {
        if (loadsate == LoadState.LoadState_ing)
        {
            this.curStep += 0.02f;
            if (this.stepTime <= this.curStep)
            {
                this.curStep = 0;
                this.curprocess++;
                SetProcess(this.curprocess);
            }
            // Reaching 100 switches to finish, which also stops this branch from running again.
            if (100 <= this.curprocess)
            {
                SetLoadState(LoadState.LoadState_finish);
            }
        }


    }

    void GetTimeResult(TimeState state)
    {
        if (state == TimeState.state_init)
        {

        }
        else if (state == TimeState.state_success)
        {
            this.FinishHandleData();

        }
        else if (state == TimeState.state_fail)
        {
            //弹框出来
            StartCoroutine(GetDataError());
        }
        
    }
    /// <summary>
    /// Waits one frame, then shows an error popup with its close button hidden; the popup's click
    /// handler retries HandleData.
    /// </summary>
    IEnumerator GetDataError()
    {
        yield return null;
        Debug.Log("get time fail");
        PopBoxInfo info = new PopBoxInfo(string.Empty);
        info.title = string.Empty;
        info.des = LgManager.GetLgById(490);
        info.btnTitle[0]=LgManager.GetLgById(491);
        info.isShowClose = false;
        info.isReport = false;
        info.onClickEvent = GetDataErrorBoxClick;
        Game.Instance.PopBox.Show(info,0);
    }
    /// <summary>
    /// Type 0 restarts the time request; every type returns 0.
    /// </summary>
    int GetDataErrorBoxClick(int type)
    {
        if (type == 0)
        {
            this.HandleData();
        }
        return 0;
    }


    /// <summary>
    /// Opens a store page chosen by PlatformType; platforms not listed in the switch keep the
    /// initial link.
    /// </summary>
    public void GameClick()
    {
        string clickStr = "https://www.taptap.com/app/200242";
        MyPlatformType plat = Game.Instance.PlatformType;
        switch (plat) {
            case MyPlatformType.Platform_Tap:
                clickStr = "https://www.taptap.com/app/200242";
                break;
            case MyPlatformType.Platform_Ios:
                clickStr = "https://apps.apple.com/app/id1539303832";
                break;
            case MyPlatformType.Platform_haouyou:
                clickStr = "https://www.3839.com/a/127083.htm";
                break;
            case MyPlatformType.Platform_4399:
                clickStr = "https://www.taptap.com/app/200242";
                break;
        }
        Application.OpenURL(clickStr);
    }

    /// <summary>
    /// Uses the same selection as GameClick, with the links for the second promotion object.
    /// </summary>
    public void GameClick2()
    {
        string clickStr = "https://www.taptap.com/app/215664";
        MyPlatformType plat = Game.Instance.PlatformType;
        switch (plat)
        {
            case MyPlatformType.Platform_Tap:
                clickStr = "https://www.taptap.com/app/215664";
                break;
            case MyPlatformType.Platform_Ios:
                clickStr = "https://apps.apple.com/app/id1565663801";
                break;
            case MyPlatformType.Platform_haouyou:
                clickStr = "https://www.3839.com/a/133681.htm";
                break;
            case MyPlatformType.Platform_4399:
                clickStr = "http://a.4399.cn/game-id-197075.html";
                break;
        }
        Application.OpenURL(clickStr);
    }
};
