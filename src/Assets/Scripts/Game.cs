/*
 * Scene singleton that wires the game together. Awake stores the instance in Instance and takes
 * GameDataManager and TurnBased from the same object as static properties. It then initializes the
 * data and calls Init on each serialized UI panel. Other code reaches panels through the read-only
 * properties and data through the static managers. A year runs from ReadyToNextYear, which saves,
 * reseeds Unity's random generator and sets TurnBased.IsBegin, to FinishToNextYear, which clears
 * the flag and refreshes the UI. Display preferences live in PlayerPrefs under fixed keys.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using BigInteger2;

public enum GameState
{
    GameState_mainUI,
    GameState_funcUI,
    GameState_roomUI,
    GameState_departmentUI,
    GameState_chengJiuUI,
    GameState_settUI,
    GameState_zichanUI,
};

/// <summary>
/// Ensures both components exist on this object, so the GetComponent calls in Awake find them.
/// </summary>
[RequireComponent(typeof(GameDataManager))]
[RequireComponent(typeof(TurnBased))]
public class Game : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; events and panels reach the game through it.
    /// </summary>
    public static Game Instance;

    [SerializeField]
    private MainUI mainUI;

    [SerializeField]
    private FuncUI funcUI;

    [SerializeField]
    private PopBox popBox;

    [SerializeField]
    private YearEndSettle yearpopBox;

    [SerializeField]
    private LogTextUI logTextUI;

    [SerializeField]
    private ChengJiuUI chengjiuUI;


    [SerializeField]
    private SetUI setUI;

    [SerializeField]
    private InputUI inputUI;

    [SerializeField]
    private SignInUI signnode;

    [SerializeField]
    private RemoveadsUI removeadsui;

    [SerializeField]
    private DuBoUI duboUI;

    [SerializeField]
    private SchoolUI schoolui;


    [SerializeField]
    private TargetUI targetui;


    [SerializeField]
    private XiangQinUI xiangqinui;

    [SerializeField]
    private FangChanUI fangchanui;


    [SerializeField]
    private VIPUI vipui;

    [SerializeField]
    private ProduceUI produceui;

    [SerializeField]
    private ShiYanShi shiyanUI;

    [SerializeField]
    private MoreUI moreui;

    [SerializeField]
    private GanHuoUI ganhuoui;

    [SerializeField]
    private JiaZuUI jiazuui;

    [SerializeField]
    private GuanXiUI guanxi;

    [SerializeField]
    private CommonListUI001 commonlist001;

    [SerializeField]
    private FlyUI flyui;

    [SerializeField]
    private DeathUI deathui;

    [SerializeField]
    private NewLifeUI newlifeui;

    [SerializeField]
    private LineChatUI linechatui;

    [SerializeField]
    private NetWorkTime networktime;

    private GameState gameState;

    public static GameDataManager GameDataManager
    {
        get;
        private set;
    }

    public static TurnBased TurnBased
    {
        get;
        private set;
    }

    public GameState GetGameState()
    {
        return gameState;
    }

    public MyPlatformType PlatformType
    {
        get;
        private set;
    }

    /// <summary>
    /// The static properties are assigned before the lines that use them. The data managers and
    /// TurnBased are initialized before any panel's Init runs.
    /// </summary>
    void Awake ()
    {
        PlatformType = MyPlatformType.Platform_Tap;
        Instance = this;

        NetWorkTime.Init();

        GameDataManager = GetComponent<GameDataManager>();
        GameDataManager.InitInfo();
        GameDataManager.ChengJiuM.InitInfo();
        GameDataManager.OpenGameBaseInfo();

        TurnBased = GetComponent<TurnBased>();
        TurnBased.InitInfo();

        MainUI.Init();
        FuncUI.Init();
        PopBox.Init();
        YearEndSettleBox.Init();
        LogTextUI.Init();
        ChengJiuUI.Init();

        SetUI.Init();
        InputUI.Init();
        SignInUI.Init();

        RemoveadsUI.Init();
        DuBoUI.Init();
        SchoolUI.Init();

        TargetUI.Init();
        XiangQinUI.Init();
        FangchanUI.Init();
        VipUI.Init();
        ProduceUI.Init();
        ShiYanUI.Init();
        MoreUI.Init();
        GanHuoUI.Init();

        CommonListUI001.Init();
        JiazuUI.Init();
        GuanxiUI.Init();

        FlyUI.Init();
        DeathUI.Init();
        NewLifeUI.Init();
        LineChatUI.Init();
    }

    //判断是否是英文 语言
    public bool IsEnglish()
    {
        // Returns false in all cases.
        return false;
    }

    /// <summary>
    /// Each case shows or hides a fixed set of panels, and panels not named in a case keep their
    /// current visibility. Only the main-UI case hides PopBox and InputUI.
    /// </summary>
    public void SetGameState(GameState state)
    {
        switch (state)
        {
            case GameState.GameState_mainUI:
                MainUI.Show();
                FuncUI.Hide();
                PopBox.Hide();
                InputUI.Hide();
                SetUI.Hide();
                break;
            case GameState.GameState_funcUI:
                MainUI.Hide();
                FuncUI.Show();
                ChengJiuUI.Hide();
                SetUI.Hide();
                break;
            case GameState.GameState_roomUI:
                MainUI.Hide();
            
                ChengJiuUI.Hide();
                SetUI.Hide();
                break;
            case GameState.GameState_departmentUI:
                MainUI.Hide();
               
                ChengJiuUI.Hide();
                SetUI.Hide();
                break;
            case GameState.GameState_chengJiuUI:
                MainUI.Hide();
             
                ChengJiuUI.Show();
                SetUI.Hide();
                break;
            case GameState.GameState_settUI:
                MainUI.Hide();
              
                ChengJiuUI.Hide();
                SetUI.Show();
                break;
            case GameState.GameState_zichanUI:
                MainUI.Hide();
       
                ChengJiuUI.Hide();
                SetUI.Hide();
                break;
        }
    }

    /// <summary>
    /// Sets ChengJiuM.IsProblem when any of four thresholds is met: stamina above 1500, a deposit
    /// of at least 99999999 within the first three played years, a VIP level above 5 with fewer
    /// than 10 ads played, or 23 or more listed stocks. Once at least 30 years are played with the
    /// flag set, it saves ChengJiuM. It then shows a box with no close button whose only button
    /// calls Endgame.
    /// </summary>
    public void Testbanben()
    {
        FamilyManager famm = GameDataManager.FamilyM;
        PeopleInfo info = famm.SelfInfo;
        int palytimes = GameDataManager.GetHavePlayYears();

        if (1500 < famm.GetTiLi() )
        {
            GameDataManager.ChengJiuM.IsProblem = true;
        }

        BigInteger money = info.Deposit;
        if (palytimes <= 3 && 99999999<=money)
        {
            GameDataManager.ChengJiuM.IsProblem = true;
        }

        if (GameDataManager.ChengJiuM.GetPlayAdsCount() < 10 && 5 < famm.GetVipLvl())
        {
            GameDataManager.ChengJiuM.IsProblem = true;
        }

        if (23<= famm.GetShiChangShowGuPiaoSize() )
        {
            GameDataManager.ChengJiuM.IsProblem = true;
        }

        if (30 <= palytimes && GameDataManager.ChengJiuM.IsProblem )
        {
            GameDataManager.ChengJiuM.Save();
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.des = string.Format(LgManager.GetLgById(StringData.g_string_id_444), GlobaleData.GetQQString());
            boxinfo.title = string.Empty;
            boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_445);
            boxinfo.isReport = true;
            boxinfo.isShowClose = false;
            boxinfo.onClickEvent = Endgame;
            Instance.PopBox.Show(boxinfo, 0);
        }
    }

    /// <summary>
    /// Calls SetUI.GameClick before GlobaleData.QuitGame and returns 0.
    /// </summary>
    private int Endgame(int type)
    {
        Instance.SetUI.GameClick();
        GlobaleData.QuitGame();
        return 0;
    }

    /// <summary>
    /// Delegates to FlyUI; istips defaults to true.
    /// </summary>
    public bool TiLiIsEngouth(int costtili,bool istips=true)
    {
        return this.FlyUI.TiLiIsEngouth(costtili,istips);
    }

    public void IsShowFlyUI(bool b)
    {
        if (b)
        {
            FlyUI.Show();
        }
        else
        {
            FlyUI.Hide();
        }
    }

    /// <summary>
    /// Resets game data before showing the main panel.
    /// </summary>
    public void BackToMainUI()
    {
        GameDataManager.Reset();
        SetGameState(GameState.GameState_mainUI);
    }

    /// <summary>
    /// The panel accessors return the references assigned in the scene through the serialized
    /// fields.
    /// </summary>
    public MainUI MainUI
    {
        get
        {
            return mainUI;
        }
    }

    public FuncUI FuncUI
    {
        get
        {
            return funcUI;
        }
    }

    public PopBox PopBox
    {
        get
        {
            return popBox;
        }
    }

    public YearEndSettle YearEndSettleBox
    {
        get
        {
            return yearpopBox;
        }
    }

    public LogTextUI LogTextUI
    {
        get
        {
            return logTextUI;
        }
    }

    public ChengJiuUI ChengJiuUI
    {
        get
        {
            return chengjiuUI;
        }
    }

    public SetUI SetUI
    {
        get
        {
            return setUI;
        }
    }

    public InputUI InputUI
    {
        get
        {
            return inputUI;
        }
    }

    public SignInUI SignInUI
    {
        get
        {
            return signnode;
        }
    }

    public RemoveadsUI RemoveadsUI
    {
        get
        {
            return removeadsui;
        }
    }

    public DuBoUI DuBoUI
    {
        get
        {
            return duboUI;
        }
    }

    public SchoolUI SchoolUI
    {
        get
        {
            return schoolui;
        }
    }

    public TargetUI TargetUI
    {
        get
        {
            return targetui;
        }
    }


    public XiangQinUI XiangQinUI
    {
        get
        {
            return xiangqinui;
        }
    }

    public FangChanUI FangchanUI
    {
        get
        {
            return fangchanui;
        }
    }

    public VIPUI VipUI
    {
        get
        {
            return vipui;
        }
    }
    public ProduceUI ProduceUI
    {
        get
        {
            return produceui;
        }
    }

    public ShiYanShi ShiYanUI
    {
        get
        {
            return shiyanUI;
        }
    }

    public MoreUI MoreUI 
    {
        get
        {
            return moreui;
        }
    }

    public GanHuoUI GanHuoUI
    {
        get
        {
            return ganhuoui;
        }
    }

    public JiaZuUI JiazuUI
    {
        get
        {
            return jiazuui;
        }
    }

    public GuanXiUI GuanxiUI
    {
        get
        {
            return guanxi;
        }
    }

    public CommonListUI001 CommonListUI001
    {
        get
        {
            return commonlist001;
        }
    }

    public FlyUI FlyUI
    {
        get
        {
            return flyui;
        }
    }
    public DeathUI DeathUI
    {
        get
        {
            return deathui;
        }
    }
    public NetWorkTime NetWorkTime
    {
        get
        {
            return networktime;
        }
    }

    public NewLifeUI NewLifeUI
    {
        get
        {
            return newlifeui;
        }
    }

    public LineChatUI LineChatUI
    {
        get
        {
            return linechatui;
        }
    }

    //是否 实列化 plmobile
    public bool IsHandle()
    {
        // Only Platform_Ios returns false. Awake sets Platform_Tap, so as set up here the result
        // is true.
        if (PlatformType == MyPlatformType.Platform_Ios)
        {
            //因为ios修改成插件，plmobile直接设置为null，不去实例化
            return false;
        }
        return true;
    }

    /// <summary>
    /// Refuses mid-year, while TurnBased.IsBegin is set, and when no player exists. The time is
    /// read before these checks only for the log line.
    /// </summary>
    public bool SaveGame()
    {
        TimeInfo tinfo = GameDataManager.GetTimeInfo();
        if (TurnBased.IsBegin)
        {
            Debug.Log(" TurnBased.IsBegin == true");
            return false;
        }

        if (GameDataManager.GetSelfInfo() == null)
        {
            return false;
        }

        GameDataManager.SaveGame();
        Debug.Log("保存存档 时间:" + LgManager.GetTimeInfo(tinfo.totalDay));
        return true;
    }

    /// <summary>
    /// The check and save run first because SaveGame returns false once IsBegin is true. The
    /// generator is reseeded with the init seed plus the current day; for example, seed 1000 on day
    /// 365 gives 1365. As a result, YearBeginSettlement and the draws that follow repeat for the
    /// same save and day.
    /// </summary>
    public void  ReadyToNextYear()
    {
        if (GetIsAutoSave())
        {
            Testbanben();
            SaveGame();
            Debug.Log("自动保存");
        }

        int day = GameDataManager.Day;
        int seed = GameDataManager.GetGameInitSeed();
        seed += day;
        Debug.Log("年初 ：" + LgManager.GetTimeInfo(day) + " seed:" + seed);
        UnityEngine.Random.InitState(seed);

        GameDataManager.YearBeginSettlement();
        TurnBased.IsBegin = true;
    }

    /// <summary>
    /// Clears IsBegin so a later SaveGame can succeed, refreshes the stock list and panels, then
    /// resets the random seed through GlobaleData.
    /// </summary>
    public void FinishToNextYear()
    {
        TurnBased.IsBegin = false;
        GameDataManager.FamilyM.RefreshShiChangGuPiaoList(false);
        UpdateInfo();

        GlobaleData.ResetRandSeed();
        Debug.Log("年结束");
    }

    void Start()
    {
        SetGameState(GameState.GameState_mainUI);
    }

    /// <summary>
    /// Opens a fixed developer page through Application.OpenURL.
    /// </summary>
    public void GamesUrl ()
    {
        Application.OpenURL("https://games.example/developer/apps");
    }

    /// <summary>
    /// Creates new game data and resets turn state without switching panels; BeginNewGame does the
    /// switch.
    /// </summary>
    public void RandomPlayerInfo()
    {
        GameDataManager.NewGame();
        TurnBased.Reset();
    }

    public void BeginNewGame()
    {
        SetGameState(GameState.GameState_funcUI);
        UpdateInfo();
    }

    /// <summary>
    /// Resets turn state for the loaded data and calls FuncUI.UpdateInfo with true, where
    /// UpdateInfo passes false.
    /// </summary>
    public void LoadGame()
    {
        TurnBased.Reset();
        SetGameState(GameState.GameState_funcUI);
        FuncUI.UpdateInfo(true);
    }

    public void UpdateInfo()
    {
        FuncUI.UpdateInfo(false);
        FlyUI.UpdateInfo();
    }

    string NightModeStr()
    {
        return "nightmode3";
    }

    /// <summary>
    /// Stored as an int in PlayerPrefs: a missing key reads as 0, meaning off.
    /// </summary>
    public bool GetIsNightMode()
    {
        string key = NightModeStr();
        int isnight = PlayerPrefs.GetInt(key, 0);
        return isnight!=0;
    }
    public void SetIsNightMode(bool isnight)
    {
        string key = NightModeStr();

        PlayerPrefs.SetInt(key, isnight ? 1 : 0);
    }

    string UnlockNightStr()
    {
        return "unlocknight3";
    }

    /// <summary>
    /// A missing key reads as 0, meaning locked.
    /// </summary>
    public bool GetIsUnLockNightMode()
    {
        string key = UnlockNightStr();
        int unlocknight = PlayerPrefs.GetInt(key, 0);
        return unlocknight != 0;
    }
    public void SetIsUnLockNightMode(bool isunlock)
    {
        string key = UnlockNightStr();
        PlayerPrefs.SetInt(key, isunlock ? 1 : 0);
    }


    string AutoSaveStr()
    {
        return "autosave";
    }
    /// <summary>
    /// Returns true whatever SetIsAutoSave stored, so ReadyToNextYear saves every year.
    /// </summary>
    public bool GetIsAutoSave()
    {
        return true;
    }

    public void SetIsAutoSave(bool isauto)
    {
        string key = AutoSaveStr();
        PlayerPrefs.SetInt(key, isauto ? 1 : 0);
    }

    /// <summary>
    /// Reads the night flag once and pushes the matching color to each panel listed below; a new
    /// panel needs its own line here to follow the setting.
    /// </summary>
    public void UpdateBgColor()
    {
        bool isnightmode = GetIsNightMode();
        Color color = GlobaleData.GetBgColor(isnightmode);
        MainUI.SetBgColor(color);
        FuncUI.SetBgColor(color);
        PopBox.SetBgColor(color);
        YearEndSettleBox.SetBgColor(color);
        LogTextUI.SetBgColor(color);
        ChengJiuUI.SetBgColor(color);
        SetUI.SetBgColor(color);
        InputUI.SetBgColor(color);
        SignInUI.SetBgColor(color);
        RemoveadsUI.SetBgColor(color);
        DuBoUI.SetBgColor(color);
        SchoolUI.SetBgColor(color);
        TargetUI.SetBgColor(color);
        XiangQinUI.SetBgColor(color);
        FangchanUI.SetBgColor(color);
        VipUI.SetBgColor(color);
        ProduceUI.SetBgColor(color);
        ShiYanUI.SetBgColor(color);
        MoreUI.SetBgColor(color);
        GanHuoUI.SetBgColor(color);
        CommonListUI001.SetBgColor(color);
        JiazuUI.SetBgColor(color);
        GuanxiUI.SetBgColor(color);
        FlyUI.SetBgColor(color);
        DeathUI.SetBgColor(color);
        NewLifeUI.SetBgColor(color);
        LineChatUI.SetBgColor(color);
    }
}
