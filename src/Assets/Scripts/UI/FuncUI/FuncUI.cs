/*
 * Drives the main game screen: it shows the player's name, age, cash, stock value and list
 * capacities, and lets the player trade stocks from a market list and an owned list, expand
 * capacity, refresh the market through an ad, and start a new life, inherit through a child or
 * revive after death. Init must run first, because it looks up the child nodes and wires the two
 * ScroViewList delegates that send cell drawing and clicks into shared buy and sell handlers. Most
 * actions open Game.Instance.PopBox with a PopBoxInfo whose callbacks read the chosen number back
 * with GetCurNum, change FamilyManager data and then call UpdateInfo to redraw. Fields carry state
 * between steps: curgupiaocellinfo holds the stock picked for the open trade box, jichengZilv the
 * child chosen as heir, and playAdsTime the moment the inheritance ad was started.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// 功能主界面
/// </summary>
public class FuncUI : MonoBehaviour, IUIManager
{
    public bool IsShowRemoveNode
    {
        set;
        get;
    }

    /// <summary>
    /// Only toggles downNode, which Init assigns, so calling this before Init finds downNode unset.
    /// </summary>
    public void SetUIState(bool b)
    {
        this.downNode.gameObject.SetActive(b);
    }

    public void TargetClick()
    {
        Game.Instance.TargetUI.Show();
    }

    /// <summary>
    /// Fills a fresh list with the current market stocks through FamilyManager and hands it to the
    /// line chart screen.
    /// </summary>
    public void LineChatClick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        var plist = new List<CellDataInfo>();
        familyM.GetCanUseShiChangGuPiaoList(ref plist);

        Game.Instance.LineChatUI.Show(plist);
    }

    /// <summary>
    /// First of three refresh steps: this confirmation box, then RefreshSHiChangBoxCallback plays
    /// an ad, then Refresh_PlayAdsCallBack spends one refresh. The text shows the remaining
    /// refreshes against the maximum.
    /// </summary>
    public void RefreshShiChangClick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(611);
        boxinfo.title = string.Empty;
        boxinfo.isReport = false;
        boxinfo.isShowClose = true;
        boxinfo.des = string.Format(LgManager.GetLgById(610), familyM.CanUseRefreshGPSize, familyM.GetCanUseRefreshGPSizeMax());
        boxinfo.IsShowNumBtn = false;
        boxinfo.onClickEvent = this.RefreshSHiChangBoxCallback;
        Game.Instance.PopBox.Show(boxinfo);
    }

    /// <summary>
    /// Any button other than confirm returns 0 and does nothing. Confirm starts an ad and returns
    /// 1, and the ad callback hides the box later.
    /// </summary>
    private int RefreshSHiChangBoxCallback(int type)
    {
        if (type != (int)PopBoxEnum.target_enter)
        {
            return 0;
        }
        PalyAdsInfo palyAdsInfo = new PalyAdsInfo();
        palyAdsInfo.palyAdsCallBack = this.Refresh_PlayAdsCallBack;
        AdsManager.Instance.PlayAds(palyAdsInfo);
        return 1;
    }

    /// <summary>
    /// Only a completed ad counts, and any other ad state leaves the refresh count unchanged and
    /// the box open. On success one refresh is used, FamilyManager re-evaluates its open state, and
    /// the screen redraws with isreset false.
    /// </summary>
    private void Refresh_PlayAdsCallBack(PalyAdsInfo info)
    {
        if (info.asdState == AdsState.AdsState_playOk)
        {
            FamilyManager familyM = Game.GameDataManager.FamilyM;
            familyM.CanUseRefreshGPSize--;
            familyM.RefreshIsOpenState();
            this.UpdateInfo(false);
            Game.Instance.PopBox.Hide();
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(612), LogType.LogType_good);
        }
    }

    /// <summary>
    /// Market capacity is not bought here. Confirming only opens the VIP screen.
    /// </summary>
    public void AddShiChangSizeClick()
    {
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(607);
        boxinfo.title = string.Empty;
        boxinfo.isReport = false;
        boxinfo.isShowClose = true;
        boxinfo.des = LgManager.GetLgById(606);
        boxinfo.IsShowNumBtn = false;
        boxinfo.onClickEvent = this.AddSHiChangSizeBoxClick;
        Game.Instance.PopBox.Show(boxinfo);
    }

    private int AddSHiChangSizeBoxClick(int type)
    {
        if (type != (int)PopBoxEnum.target_enter)
        {
            return 0;
        }
        Game.Instance.VipUI.Show();
        return 0;
    }

    /// <summary>
    /// Price for adding addsize slots to the player's stock capacity. The per-slot rate is picked
    /// by the tier that cursize falls in and stays fixed even if the added slots cross later
    /// thresholds. For example, a cursize in the first tier with addsize 50 costs 50 * 200 = 10000.
    /// The float products are cast back to long.
    /// </summary>
    public BigInteger2.BigInteger GetCostAddPlayerGpSize(long cursize, long addsize)
    {
        if (cursize < GlobaleData.N10K)
        {
            return addsize * 200;
        }
        else if (cursize < GlobaleData.N30K)
        {
            return (long)(addsize * 400f);
        }
        else if (cursize < GlobaleData.N60K)
        {
            return (long)(addsize * 600f);
        }
        else if (cursize < GlobaleData.N100K)
        {
            return (long)(addsize * 900f);
        }
        else if (cursize < GlobaleData.N200K)
        {
            return (long)(addsize * 1500f);
        }
        else if (cursize < GlobaleData.N300K)
        {
            return (long)(addsize * 1900f);
        }
        else if (cursize < GlobaleData.N400K)
        {
            return (long)(addsize * 2500f);
        }
        else if (cursize < GlobaleData.N500K)
        {
            return (long)(addsize * 3500f);
        }
        else if (cursize < GlobaleData.N600K)
        {
            return (long)(addsize * 4500f);
        }
        else
        {
            // Beyond the listed tiers the rate grows with capacity: a cursize of 800000 reaching
            // this branch gives 5500 + 800 = 6300 per slot.
            return addsize * (5500 + cursize / 1000);
        }
    }

    /// <summary>
    /// Multiplier on the current capacity that caps one expansion. At 1, a single expansion can at
    /// most double capacity.
    /// </summary>
    int GetExpendRate()
    {
        return 1;
    }

    /// <summary>
    /// The slider runs from 1 up to the current capacity times GetExpendRate and starts at its
    /// maximum, so the default offer doubles capacity. AddOwnSizeSliderBoxClick recomputes the cost
    /// text whenever the number changes.
    /// </summary>
    public void AddOwnSizeClick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.btnTitle[1] = LgManager.GetLgById(11);
        boxinfo.title = string.Empty;
        boxinfo.isReport = false;
        boxinfo.isShowClose = false;
        boxinfo.minNum = 1;
        boxinfo.maxNum = familyM.GetPlayerShowGuPiaoSize() * this.GetExpendRate();
        boxinfo.curNum = boxinfo.maxNum;
        boxinfo.des = GetAddownGPSizeDesString(boxinfo.curNum);
        boxinfo.IsShowNumBtn = true;
        boxinfo.onClickEvent = this.AddOwnSizeBoxClick;
        boxinfo.onNumClickEvent = this.AddOwnSizeSliderBoxClick;
        Game.Instance.PopBox.Show(boxinfo);
    }

    /// <summary>
    /// Builds the price line from the same GetCostAddPlayerGpSize used at purchase, so for the same
    /// num the shown price matches the price charged.
    /// </summary>
    private string GetAddownGPSizeDesString(long num)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        long cursize = familyM.GetPlayerShowGuPiaoSize();
        BigInteger2.BigInteger pice = this.GetCostAddPlayerGpSize(cursize, num);
        string res = string.Format(LgManager.GetLgById(608), num, GlobaleData.MoneySplit(pice.ToString()));
        return res;
    }

    /// <summary>
    /// Rereads capacity and the box number at confirm time and clamps the number to cursize *
    /// GetExpendRate, so a larger value cannot add more slots. Returns 1 when SelfDespotIsEnough
    /// refuses, leaving money and capacity untouched. Otherwise it deducts the price as daily-life
    /// spending before adding the slots.
    /// </summary>
    private int AddOwnSizeBoxClick(int type)
    {
        if (type != (int)PopBoxEnum.target_enter)
        {
            return 0;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        long cursize = familyM.GetPlayerShowGuPiaoSize();

        long maxexpand = cursize * this.GetExpendRate();
        long num = Game.Instance.PopBox.GetCurNum();
        if (num <= 0)
        {
            return 0;
        }
        if (maxexpand < num)
        {
            num = maxexpand;
        }
        BigInteger2.BigInteger pice = this.GetCostAddPlayerGpSize(cursize, num);
        if (!familyM.SelfDespotIsEnough(pice, true))
        {
            return 1;
        }
        familyM.AddSelfMoney(-pice, BillType.BillType_dailylife);
        familyM.AddPlayerGuPiaoSize(num);
        this.UpdateInfo(false);
        Game.Instance.LogTextUI.Show(LgManager.GetLgById(609), LogType.LogType_good);
        return 0;
    }

    /// <summary>
    /// Slider callback that only refreshes the description text and never charges.
    /// </summary>
    private int AddOwnSizeSliderBoxClick(long num)
    {
        string des = GetAddownGPSizeDesString(num);
        Game.Instance.PopBox.UpdateDes(des);
        return 0;
    }

    void TextHandle()
    {
    }

    [SerializeField]
    private Image bgnode;
    public void SetBgColor(Color bgcolor)
    {
        this.bgnode.color = bgcolor;
    }

    [SerializeField]
    private Text nametext;
    [SerializeField]
    private Image xingzuo;
    [SerializeField]
    private Text agetext;
    [SerializeField]
    private Text xianjin;
    [SerializeField]
    private Text gupiao;
    private Transform topNode;
    private Transform downNode;
    private GuPiaoCellInfo curgupiaocellinfo;
    private ScroViewList shichangList;
    private ScroViewList ownList;
    [SerializeField]
    private Transform lockNode;
    [SerializeField]
    private Text testremoveads;

    [SerializeField]
    private Transform vipnode;

    [SerializeField]
    private Transform signInNode;

    [SerializeField]
    private Transform removenode;

    [SerializeField]
    private Text shichangsizetext;

    [SerializeField]
    private Text playersizetext;

    [SerializeField]
    private Button nextBtn;

    [SerializeField]
    private Button reopenBtn;

    [SerializeField]
    private Button refreshbtn;

    [SerializeField]
    private Text agetext2;

    [SerializeField]
    private PeoAttrNode peoattrnode;

    [SerializeField]
    private GameObject yuehuiNode;

    [SerializeField]
    private GameObject zichanNode;

    /// <summary>
    /// Resolves the top and down nodes and both lists by child name, then hooks each list so
    /// drawing and clicks pass through the shared handlers with a fixed buy or sell mode. Every
    /// display method depends on these references.
    /// </summary>
    public void Init()
    {
        this.topNode = this.transform.Find("top");
        this.downNode = this.transform.Find("down");

        shichangList = this.transform.Find("shichang").GetComponent<ScroViewList>();
        this.shichangList.InitInfo();
        this.shichangList.onUpdateDelegate = this.OnUpdateShiChangGuPiaoCellInfo;
        this.shichangList.onClickDelegate = this.ShiChangGuPiaoClick;

        ownList = this.transform.Find("own").GetComponent<ScroViewList>();
        this.ownList.InitInfo();
        this.ownList.onUpdateDelegate = this.OnUpdateOwnGuPiaoCellInfo;
        this.ownList.onClickDelegate = this.OwnGuPiaoClick;

        this.peoattrnode.Init();
        this.TextHandle();
    }

    /// <summary>
    /// The market list always works in buy mode and the owned list in sell mode. These four
    /// wrappers only add that mode.
    /// </summary>
    void OnUpdateShiChangGuPiaoCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        this.OnUpdateGuPiaoCellInfo(cell, dataInfo, GuPiaoOpeType.GuPiaoOpeType_buy);
    }

    void ShiChangGuPiaoClick(CellDataInfo dateInfo, int type)
    {
        this.GuPiaoClick(dateInfo, type, GuPiaoOpeType.GuPiaoOpeType_buy);
    }

    void OnUpdateOwnGuPiaoCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        this.OnUpdateGuPiaoCellInfo(cell, dataInfo, GuPiaoOpeType.GuPiaoOpeType_sell);
    }
    void OwnGuPiaoClick(CellDataInfo dateInfo, int type)
    {
        this.GuPiaoClick(dateInfo, type, GuPiaoOpeType.GuPiaoOpeType_sell);
    }

    /// <summary>
    /// Draws one stock cell. The cell must have children named name, price, num and bishi. In buy
    /// mode it shows the current market price and change rate. In sell mode it shows the purchase
    /// price, the gap to today's market price and the amount held.
    /// </summary>
    void OnUpdateGuPiaoCellInfo(ScroViewCell cell, CellDataInfo dataInfo, GuPiaoOpeType opetype)
    {
        GuPiaoCellInfo gupiaoinfo = (GuPiaoCellInfo)dataInfo;
        Text nametext = cell.transform.Find("name").GetComponent<Text>();
        Text pricetext = cell.transform.Find("price").GetComponent<Text>();
        Text numtext = cell.transform.Find("num").GetComponent<Text>();
        GameObject bishiNode = cell.transform.Find("bishi").gameObject;
        nametext.text = gupiaoinfo.GetName();
        bishiNode.SetActive(false);
        if (opetype == GuPiaoOpeType.GuPiaoOpeType_buy)
        {
            long curngupiaoPrice = gupiaoinfo.GetCurSellPrice();
            pricetext.text = LgManager.GetKeyValue(LgManager.GetLgById(598), GlobaleData.MoneySplit(curngupiaoPrice));
            numtext.text = string.Empty;
            FamilyManager familyM = Game.GameDataManager.FamilyM;
            int curmonth = Game.GameDataManager.GetTimeInfo().year;
            // A rate whose integer part is -999 counts as no rate and leaves the text blank. Other
            // rates are shown as percents with two decimals: red with a plus sign for zero or
            // above, and green below. For example, 0.0525 shows (+5.25%).
            float changeRate = gupiaoinfo.GetSellCHangeRate(curmonth);
            int changeRate2 = (int)changeRate;
            if (changeRate2 == -999)
            {
                numtext.text = string.Empty;
            }
            else if (0f <= changeRate)
            {
                numtext.text = string.Format("<color=#db0a0aff>(+{0}%)</color>", (changeRate * 100).ToString("F2"));
            }
            else
            {
                numtext.text = string.Format("<color=#74bc45ff>({0}%)</color>", (changeRate * 100).ToString("F2"));
            }
        }
        else
        {
            long buy = gupiaoinfo.GetBuyPrice();
            FamilyManager familyM = Game.GameDataManager.FamilyM;
            // Looks up the same stock type in the market. The result is null when that type is not
            // on sale now.
            GuPiaoCellInfo canbuyinfo = familyM.GetCanUseShiChangGuPiaoInfo(gupiaoinfo.GupiaoType);
            string sellstr = string.Empty;
            if (canbuyinfo != null)
            {
                long selling = canbuyinfo.GetCurSellPrice();
                // A gain shows red with an up arrow. A zero or negative gap shows green with a
                // down arrow and the absolute value, so an unchanged price shows a down arrow with
                // 0.
                long sub = selling - buy;
                if (sub > 0)
                {
                    sellstr = string.Format("<color=#db0a0aff> (↑{0})</color>", GlobaleData.MoneySplit(sub));
                }
                else
                {
                    sellstr = string.Format("<color=#74bc45ff> (↓{0})</color>", GlobaleData.MoneySplit(-sub));
                }
            }
            pricetext.text = LgManager.GetKeyValue(LgManager.GetLgById(599), GlobaleData.MoneySplit(buy)) + sellstr;
            numtext.text = LgManager.GetKeyValue(LgManager.GetLgById(600), gupiaoinfo.GetShowNum().ToString());
            // The bishi marker appears only for held stocks that are missing from the market, the
            // same case GuPiaoClick refuses to sell.
            bishiNode.SetActive(canbuyinfo == null);
        }
    }

    /// <summary>
    /// Stores the clicked stock in curgupiaocellinfo, which every later buy or sell callback reads,
    /// then opens a number box. Selling is refused with a message when the stock type is not in the
    /// market, because the sale price comes from the market entry.
    /// </summary>
    void GuPiaoClick(CellDataInfo dateInfo, int type, GuPiaoOpeType opetype)
    {
        this.curgupiaocellinfo = (GuPiaoCellInfo)dateInfo;
        if (this.curgupiaocellinfo == null)
        {
            return;
        }
        if (opetype == GuPiaoOpeType.GuPiaoOpeType_buy)
        {
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.btnTitle[1] = LgManager.GetLgById(11);
            boxinfo.title = string.Empty;
            boxinfo.isReport = false;
            boxinfo.isShowClose = false;
            // -1 tells GetBuyDesString to choose the default amount and write it back through the
            // ref.
            long num = -1;
            string des = this.GetBuyDesString(ref num);
            boxinfo.curNum = num;
            long maxnum = this.GetMaxCanBuyNum();
            boxinfo.minNum = 0;
            boxinfo.maxNum = maxnum;
            boxinfo.des = des;
            boxinfo.IsShowNumBtn = true;
            boxinfo.onClickEvent = this.BuyBoxClick;
            boxinfo.onNumClickEvent = this.BuySliderBoxClick;
            Game.Instance.PopBox.Show(boxinfo);
        }
        else
        {
            FamilyManager familyM = Game.GameDataManager.FamilyM;
            GuPiaoCellInfo systemInfo = familyM.GetCanUseShiChangGuPiaoInfo(this.curgupiaocellinfo.GupiaoType);
            if (systemInfo == null)
            {
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(603), LogType.LogType_error);
                return;
            }
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.btnTitle[1] = LgManager.GetLgById(11);
            boxinfo.title = string.Empty;
            boxinfo.isReport = false;
            boxinfo.isShowClose = false;
            // The sell box defaults to the whole amount held, and the slider cannot go above it.
            long num = this.curgupiaocellinfo.GetShowNum();
            string des = this.GetSellDesString(num);
            boxinfo.curNum = num;
            long maxnum = this.curgupiaocellinfo.GetShowNum();
            boxinfo.minNum = 0;
            boxinfo.maxNum = maxnum;
            boxinfo.des = des;
            boxinfo.IsShowNumBtn = true;
            boxinfo.onClickEvent = this.SellBoxClick;
            boxinfo.onNumClickEvent = this.SellSliderBoxClick;
            Game.Instance.PopBox.Show(boxinfo);
        }
    }

    /// <summary>
    /// With num -1, the default is half the buyable maximum rounded down, or the whole maximum when
    /// half rounds to 0. A maximum of 7 gives 3, and a maximum of 1 gives 1. Any other num is kept
    /// as given. The shown cost is num times the current market price, and maxcan is shown
    /// alongside.
    /// </summary>
    string GetBuyDesString(ref long num)
    {
        long maxcan = this.GetMaxCanBuyNum();
        if (num == -1)
        {
            num = maxcan / 2;
            if (num == 0 && maxcan > 0)
            {
                num = maxcan;
            }
        }
        BigInteger2.BigInteger sum2 = num * this.curgupiaocellinfo.GetCurSellPrice();
        string res = string.Format(LgManager.GetLgById(601), this.curgupiaocellinfo.GetName(), GlobaleData.MoneySplit(sum2.ToString()), maxcan);
        return res;
    }

    /// <summary>
    /// VIP bonus on a sale's profit: profit times the VIP sellgupiaoprice value, divided by 100
    /// with integer division. A zero or negative profit gives no bonus. For example, profit 200
    /// with value 5 gives 10.
    /// </summary>
    BigInteger2.BigInteger VipLiRun(BigInteger2.BigInteger lirun)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        BigInteger2.BigInteger vipsystemnum = 0;
        if (lirun > 0)
        {
            vipsystemnum = lirun * familyM.GetVIPBuffInfo().sellgupiaoprice / 100;
        }
        return vipsystemnum;
    }

    /// <summary>
    /// Shows the gross proceeds, the profit over the buy price and the VIP bonus for num units,
    /// using the same formulas SellBoxClick credits.
    /// </summary>
    string GetSellDesString(long num)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        GuPiaoCellInfo systemInfo = familyM.GetCanUseShiChangGuPiaoInfo(this.curgupiaocellinfo.GupiaoType);
        BigInteger2.BigInteger sum = num * systemInfo.GetCurSellPrice();
        BigInteger2.BigInteger sum2 = num * (systemInfo.GetCurSellPrice() - this.curgupiaocellinfo.GetBuyPrice());
        BigInteger2.BigInteger vipsystemnum = VipLiRun(sum2);
        string res = string.Format(LgManager.GetLgById(602), this.curgupiaocellinfo.GetName(), GlobaleData.MoneySplit(sum.ToString()), GlobaleData.MoneySplit(sum2.ToString()), GlobaleData.MoneySplit(vipsystemnum.ToString()));
        return res;
    }

    /// <summary>
    /// Per-type holding limit of 200 * 1000 = 200000 units of one stock type.
    /// </summary>
    long GetSingleGuPiaoMax()
    {
        long num = 200 * 1000;
        return num;
    }

    /// <summary>
    /// Largest buy for the current stock. It starts with the units the deposit pays for, then cuts
    /// by the per-type limit minus the units held and by free capacity, and never goes below 0. The
    /// deposit is capped at long.MaxValue before dividing. For example, deposit 10000 at price 300
    /// gives 33, but if 199990 of that type are already held, the per-type room of 10 wins.
    /// </summary>
    long GetMaxCanBuyNum()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        BigInteger2.BigInteger history = familyM.GetSelfDeposit();
        long tt = history < long.MaxValue ? long.Parse(history.ToString()) : long.MaxValue;
        long curpice = this.curgupiaocellinfo.GetCurSellPrice();
        long num = tt / curpice;

        long single = this.GetSingleGuPiaoMax();
        long curnum = familyM.GetPlayerCurGuPiaoNumByType(this.curgupiaocellinfo.GupiaoType);
        single -= curnum;
        if (single < num)
        {
            num = single;
        }
        long max = familyM.GetCanUseGuPiaoSize();
        if (max < num)
        {
            num = max;
        }
        // Holdings above the per-type limit or negative free capacity would give a negative count
        // here. Clamping to 0 keeps the slider range valid.
        if (num < 0)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Clamps the chosen amount again against GetMaxCanBuyNum at confirm time, so the charge never
    /// exceeds what the current deposit and limits allow. Nothing happens when the result is 0.
    /// Money is deducted before BuyGuPiao records the units.
    /// </summary>
    int BuyBoxClick(int type)
    {
        if (type != (int)PopBoxEnum.target_enter)
        {
            return 0;
        }
        long num = Game.Instance.PopBox.GetCurNum();
        if (num <= 0)
        {
            return 0;
        }
        long maxcan = this.GetMaxCanBuyNum();
        if (maxcan < num)
        {
            num = maxcan;
        }
        if (num <= 0)
        {
            return 0;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        BigInteger2.BigInteger sum2 = num * this.curgupiaocellinfo.GetCurSellPrice();
        familyM.AddSelfMoney(-sum2, BillType.BillType_dailylife);
        familyM.BuyGuPiao(num, this.curgupiaocellinfo);
        this.UpdateInfo(false);
        Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(604), this.curgupiaocellinfo.GetName()), LogType.LogType_good);
        return 0;
    }

    /// <summary>
    /// Copies num so the slider value is used as given. Only the -1 passed by GuPiaoClick triggers
    /// the default pick.
    /// </summary>
    int BuySliderBoxClick(long num)
    {
        long num2 = num;
        string des = this.GetBuyDesString(ref num2);
        Game.Instance.PopBox.UpdateDes(des);
        return 0;
    }

    /// <summary>
    /// Sells at most the held amount and credits the gross proceeds plus the VIP bonus on profit,
    /// booked as other income. For example, 10 units bought at 100 and sold at 120 with a VIP value
    /// of 5 give 1200 proceeds, 200 profit and a 10 bonus, so 1210 is credited. The market entry is
    /// looked up again here rather than taken from the box.
    /// </summary>
    int SellBoxClick(int type)
    {
        if (type != (int)PopBoxEnum.target_enter)
        {
            return 0;
        }
        long num = Game.Instance.PopBox.GetCurNum();
        if (num <= 0)
        {
            return 0;
        }
        long maxcan = this.curgupiaocellinfo.GetShowNum();
        if (maxcan < num)
        {
            num = maxcan;
        }
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        GuPiaoCellInfo systemInfo = familyM.GetCanUseShiChangGuPiaoInfo(this.curgupiaocellinfo.GupiaoType);
        BigInteger2.BigInteger sum = num * systemInfo.GetCurSellPrice();
        BigInteger2.BigInteger sum2 = num * (systemInfo.GetCurSellPrice() - this.curgupiaocellinfo.GetBuyPrice());
        BigInteger2.BigInteger vipsystemnum = VipLiRun(sum2);
        familyM.AddSelfMoney(sum + vipsystemnum, BillType.BillType_othershouru);
        familyM.SellGuPiao(num, this.curgupiaocellinfo);
        this.UpdateInfo(false);
        Game.Instance.LogTextUI.Show(string.Format(LgManager.GetLgById(605), this.curgupiaocellinfo.GetName()), LogType.LogType_good);
        return 0;
    }

    int SellSliderBoxClick(long num)
    {
        string des = this.GetSellDesString(num);
        Game.Instance.PopBox.UpdateDes(des);
        return 0;
    }

    void UpdatePeoAttr()
    {
        PeopleInfo sef = Game.GameDataManager.GetSelfInfo();
        if (sef == null)
        {
            return;
        }
    }

    void SetLockState(bool islock)
    {
        this.lockNode.gameObject.SetActive(islock);
    }

    /// <summary>
    /// Does nothing, not even activating the panel, while there is no self info. Otherwise it
    /// redraws with a list reset before showing the panel.
    /// </summary>
    public void Show()
    {
        PeopleInfo selfInfo = Game.GameDataManager.GetSelfInfo();
        if (selfInfo == null)
        {
            return;
        }
        this.UpdateInfo(true);
        this.transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// 更新股篇显示
    /// </summary>
    public void UpdateGuPiaoList(bool isreset)
    {
        // Below adult age, the lists and the refresh button are left as they were. The refresh
        // button shows only while refreshes remain.
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo sef = familyM.SelfInfo;
        if (sef.Age() < GlobaleData.GetAdultAge())
        {
            return;
        }
        var shichanglist = new List<CellDataInfo>();
        familyM.GetCanUseShiChangGuPiaoList(ref shichanglist);
        this.shichangList.UpdateShow(shichanglist, isreset);

        var playerlist = new List<CellDataInfo>();
        familyM.GetPlayerGuPiaoList(ref playerlist);
        this.ownList.UpdateShow(playerlist, isreset);

        this.refreshbtn.gameObject.SetActive(0 < familyM.CanUseRefreshGPSize);
    }

    public void Hide()
    {
        this.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Full redraw from FamilyManager, called after every trade, expansion and refresh. isreset is
    /// passed on only to the two lists. Returns early when there is no self info.
    /// </summary>
    public void UpdateInfo(bool isreset)
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        PeopleInfo sef = familyM.SelfInfo;
        if (sef == null)
        {
            return;
        }

        this.UpdateSignState();

        this.UpdatePeoAttr();
        TimeInfo m_CurTime = Game.GameDataManager.GetTimeInfo();
        string namestr = sef.GetName() + " " + LgManager.GetSexSymbol(sef.Sex);
        this.nametext.text = LgManager.GetKeyValue(LgManager.GetLgById(27), namestr);
        this.agetext.text = LgManager.GetKeyValue(LgManager.GetLgById(4), sef.Age().ToString());

        int curyear = Game.GameDataManager.GetTimeInfo().year;
        this.agetext2.text = string.Format(LgManager.GetLgById(635), curyear);

        this.peoattrnode.UpdatePeoAttr(sef);
        this.xianjin.text = LgManager.GetKeyValue(LgManager.GetLgById(596), GlobaleData.MoneySplit(familyM.GetSelfDeposit().ToString()));
        this.gupiao.text = LgManager.GetKeyValue(LgManager.GetLgById(597), GlobaleData.MoneySplit(familyM.GetPlayerGuPiaoMoney().ToString()));

        // Both counters show used against maximum, but only the market counter is wrapped in
        // brackets.
        int shichangcount = familyM.GetCurCanUseShiChangGuPiaoNum();
        long shichangmax = familyM.GetShiChangShowGuPiaoSize();
        this.shichangsizetext.text = string.Format("({0}/{1})", shichangcount, shichangmax);

        long owncount = familyM.GetCurPlayerGuPiaoNum();
        long ownmax = familyM.GetPlayerShowGuPiaoSize();

        this.playersizetext.text = string.Format("{0}/{1}", owncount, ownmax);

        Sprite gysprite2 = Resources.Load(PeopleInfoEnum.GetXZFile(sef.GetXingZuo()), typeof(Sprite)) as Sprite;
        this.xingzuo.sprite = gysprite2;

        // When IsRemoveAds is true, the name and constellation icon get a gold tint: (255, 215, 0,
        // 255) divided by 255 is about (1, 0.84, 0, 1).
        if (Game.GameDataManager.ChengJiuM.IsRemoveAds())
        {
            Color testcolor = new Color(255f, 215f, 0,255) / 255;
            this.nametext.color = testcolor;
            this.xingzuo.color = testcolor;
        }
        else
        {
            this.nametext.color = GlobaleData.GetNormalColor();
            this.xingzuo.color = GlobaleData.GetNormalColor();
        }
        int playerage = sef.Age();

        this.removenode.gameObject.SetActive(false);

        this.UpdateGuPiaoList(isreset);

        // Exactly one of the reopen and next buttons is shown, depending on whether the player is
        // dead.
        if (sef.IsDead())
        {
            this.reopenBtn.gameObject.SetActive(true);
            this.nextBtn.gameObject.SetActive(false);
        }
        else
        {
            this.reopenBtn.gameObject.SetActive(false);
            this.nextBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only ever hides the sign-in node. Nothing here shows it again.
    /// </summary>
    public void UpdateSignState()
    {
        if (Game.GameDataManager.FamilyM.GetIsHaveSign() == true)
        {
            this.signInNode.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// When IsCanClick, called with true, refuses, the screen is redrawn with a reset instead of
    /// advancing the year.
    /// </summary>
    public void NextClick()
    {
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        if (!familyM.IsCanClick(true))
        {
            this.UpdateInfo(true);
            return;
        }
        Game.Instance.ReadyToNextYear();
    }
    public void SignInClick()
    {
        Game.Instance.SignInUI.Show();
    }

    public void JiaZuClick()
    {
        Game.Instance.JiazuUI.Show();
    }

    public void SchoolClick()
    {
        Game.Instance.SchoolUI.Show(Game.GameDataManager.GetSelfInfo());
    }
    public void XiangQinClick()
    {
        Game.Instance.XiangQinUI.Show();
    }


    public void MoreClick()
    {
        Game.Instance.MoreUI.Show();
    }

    public void GongSiClick()
    {
        Game.Instance.ProduceUI.Show();
    }

    public void GuanXiClick()
    {
        Game.Instance.GuanxiUI.Show();
    }

    public void VIPClickClick()
    {
        Game.Instance.VipUI.Show();
    }

    public void ZhuanJiClick()
    {
        Game.Instance.DeathUI.Show();
    }

    /// <summary>
    /// 广告界面
    /// </summary>
    public void RemoveClick()
    {
        Game.Instance.RemoveadsUI.Show();
    }

    /// <summary>
    /// 显示设置界面
    /// </summary>
    public void SetClick()
    {
        Game.Instance.SetUI.Show();
    }

    public void ChengJiuCLick()
    {
        Game.Instance.ChengJiuUI.Show();
    }

    public void Test_Save()
    {
        Game.Instance.SaveGame();
    }
    public void Text_Read()
    {
        Game.GameDataManager.PeopleM.AddTestData();
    }

    /// <summary>
    /// The third button, revive, is offered only while FuHuoCount is below 1, so it disappears once
    /// the player has revived.
    /// </summary>
    public void RebornClick()
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(272);
        boxinfo.btnTitle[1] = LgManager.GetLgById(273);
        if (player.FuHuoCount < 1)
        {
            boxinfo.btnTitle[2] = LgManager.GetLgById(274);
        }
        boxinfo.title = LgManager.GetLgById(277);
        boxinfo.isReport = false;
        boxinfo.isShowClose = true;
        boxinfo.des = LgManager.GetLgById(276);
        boxinfo.onClickEvent = this.RebornBoxClick;
        Game.Instance.PopBox.Show(boxinfo);
    }

    /// <summary>
    /// Routes the reborn choice. Escape returns 0. Confirm opens the new-life confirmation, report
    /// lists the player's children so an heir can be picked, and every other type opens the revive
    /// confirmation. Every path except escape returns 1.
    /// </summary>
    protected int RebornBoxClick(int type)
    {
        if (type == (int)PopBoxEnum.target_esc)
        {
            return 0;
        }

        if (type == (int)PopBoxEnum.target_enter)
        {
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.des = LgManager.GetLgById(282);
            boxinfo.title = LgManager.GetLgById(272);
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.btnTitle[1] = LgManager.GetLgById(94);
            boxinfo.isReport = false;
            boxinfo.isShowClose = false;
            boxinfo.onClickEvent = this.NewLife_BoxClick;
            Game.Instance.PopBox.Show(boxinfo);
        }
        else if (type == (int)PopBoxEnum.target_report)
        {
            PeopleInfo player = Game.GameDataManager.GetSelfInfo();

            CommonListInfo commonlistinfo;
            commonlistinfo = new CommonListInfo();

            commonlistinfo.onCellUpdate = this.JiCheng_OnUpdateCellInfo;
            commonlistinfo.oncellClick = this.JiCheng_DateCellClick;
            commonlistinfo.onCloseEvent = null;
            commonlistinfo.newcell = null;
            commonlistinfo.dateInfoList = new System.Collections.Generic.List<CellDataInfo>();
            // The title changes when the children list, requested with false, comes back empty.
            int count = player.GetChildrenList(ref commonlistinfo.dateInfoList, false);
            if (count == 0)
            {
                commonlistinfo.titleStr = LgManager.GetLgById(278);
            }
            else
            {
                commonlistinfo.titleStr = LgManager.GetLgById(279);
            }
            Game.Instance.CommonListUI001.Show(commonlistinfo);
        }
        else
        {
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.des = LgManager.GetLgById(283);
            boxinfo.title = LgManager.GetLgById(274);
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.btnTitle[1] = LgManager.GetLgById(94);
            boxinfo.isReport = false;
            boxinfo.isShowClose = false;
            boxinfo.onClickEvent = this.FuHuo_BoxClick;
            Game.Instance.PopBox.Show(boxinfo);
        }

        return 1;
    }

    /// <summary>
    /// Carries out the chosen rebirth. New life wipes the old data, resets the game data manager
    /// and rolls a new player. Inheritance wipes data, splits the deposit among the children, moves
    /// the self role to jichengZilv and sets the heir's work to stock trading. Revive restores the
    /// current player.
    /// </summary>
    private void RebornEvent(RebornType type)
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        FamilyManager familyM = Game.GameDataManager.FamilyM;

        if (type == RebornType.RebornType_newlife)
        {
            familyM.DelOldPlayerData_newlife();
            Game.GameDataManager.Reset();
            Game.Instance.RandomPlayerInfo();
            Game.Instance.NewLifeUI.Show();
        }
        else if (type == RebornType.RebornType_jicheng)
        {
            familyM.DelOldPlayerData_jicheng();

            BigInteger2.BigInteger jichengMPney = player.Deposit;
            List<CellDataInfo> dateinfo = new List<CellDataInfo>();
            int count = player.GetChildrenList(ref dateinfo, true);
            // A zero or negative deposit goes entirely to the heir, so debt passes to them, and
            // the player is credited the opposite amount.
            if (jichengMPney <= 0)
            {
                this.jichengZilv.AddMoney(jichengMPney, BillType.BillType_othershouru);
                player.AddMoney(-jichengMPney, BillType.BillType_dailylife);
            }
            else
            {
                // A positive deposit gives the heir JiChengRate percent, which is 80 here, and
                // splits the rest evenly among the other listed children with integer division.
                // The heir is matched by PeoPleID. For example, a deposit of 1000 with three
                // children gives the heir 800 and each of the other two 100.
                BigInteger2.BigInteger jichengZilvGet = jichengMPney * JiChengRate(jichengMPney) / 100;
                BigInteger2.BigInteger otherGet = jichengMPney - jichengZilvGet;
                for (int i = 0; i < count; i++)
                {
                    PeopleInfo peo = (PeopleInfo)dateinfo[i];
                    if (peo.PeoPleID == this.jichengZilv.PeoPleID)
                    {
                        peo.AddMoney(jichengZilvGet, BillType.BillType_othershouru);
                        player.AddMoney(-jichengZilvGet, BillType.BillType_dailylife);
                    }
                    else
                    {
                        // When the list holds a single child, reaching a non-heir entry ends the
                        // loop and the remainder is not paid out.
                        if (count <= 1)
                        {
                            break;
                        }
                        BigInteger2.BigInteger numotherget = otherGet / (count - 1);
                        peo.AddMoney(numotherget, BillType.BillType_othershouru);
                        player.AddMoney(-numotherget, BillType.BillType_dailylife);
                    }
                }
            }
            player.DeadHandle();
            // Self info switches to the heir only after the money has moved and the old player has
            // been handled as dead. The GetSelfInfo reads below happen after this switch.
            familyM.ChangeSelfInfoKey(this.jichengZilv);
            Game.Instance.UpdateInfo();

            //统计星座
            PeopleInfo playerinfo = Game.GameDataManager.GetSelfInfo();
            XingZuo curleve = playerinfo.GetXingZuo();
            Game.GameDataManager.ChengJiuM.AddXingZuoCount(curleve);

            //成为股民
            WorkInfo workinfo = playerinfo.GetWorkInfo();
            workinfo.Worktype = WorkType.workType_chaogu;
        }
        else
        {
            player.FuHuoCount++;
            // Integer Random.Range excludes its upper bound, so this adds 20 to 49 to PeoAttr_jk
            // and moves DateOfYuJiDead forward by 900 to 1499.
            player.AddPeoAttr(PeoAttr.PeoAttr_jk, UnityEngine.Random.Range(20, 50));
            player.SetDead(0);
            player.DateOfYuJiDead += UnityEngine.Random.Range(900, 1500);
            Game.Instance.UpdateInfo();
        }
        Debug.Log("RebornEvent: " + type);
    }
    /// <summary>
    /// Ad callback for revive. Only a completed ad hides the box and revives the player. The
    /// no-count state and every other state show the same error text.
    /// </summary>
    public void PlayAds_FuHuo(PalyAdsInfo palyAdsInfo)
    {
        int adsstate = (int)palyAdsInfo.asdState;
        switch (adsstate)
        {
            case (int)AdsState.AdsState_playNoTweenCount:
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(394), LogType.LogType_error);
                break;
            case (int)AdsState.AdsState_playOk:
                Game.Instance.PopBox.Hide();
                this.RebornEvent(RebornType.RebornType_fuhuo);
                break;
            default:
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(394), LogType.LogType_error);
                break;
        }
    }

    DateTime playAdsTime;
    /// <summary>
    /// Ad callback for inheritance, started by JiCheng_BoxClick, which stamps playAdsTime. A
    /// completed ad reported within 4 seconds of that stamp sets IsProblem, but the inheritance
    /// still goes ahead.
    /// </summary>
    public void PlayAds_JiCheng(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            DateTime now = DateTime.Now;
            TimeSpan os = now - this.playAdsTime;
            int sec = (int)os.TotalSeconds;
            if (sec <= 4)
            {
                //播放完成，隔的时间太短了，标记为问题数据 
                Game.GameDataManager.ChengJiuM.IsProblem = true;
            }
        }
        int adsstate = (int)palyAdsInfo.asdState;
        switch (adsstate)
        {
            case (int)AdsState.AdsState_playNoTweenCount:
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(489), LogType.LogType_error);
                break;
            case (int)AdsState.AdsState_playOk:
                // Even a completed ad does nothing while PlayAdsCount is 0. The method returns
                // after the error message and leaves the boxes open.
                if (Game.GameDataManager.ChengJiuM.PlayAdsCount == 0)
                {
                    Game.Instance.LogTextUI.Show(LgManager.GetLgById(489), LogType.LogType_error);
                    return;
                }

                Game.Instance.PopBox.Hide();
                Game.Instance.CommonListUI001.Hide();
                this.RebornEvent(RebornType.RebornType_jicheng);
                break;
            default:
                Game.Instance.LogTextUI.Show(LgManager.GetLgById(489), LogType.LogType_error);
                break;
        }
    }

    /// <summary>
    /// Heir picked in the children list. It is set on every click, even when the checks below
    /// reject the pick, and JiChengDes and RebornEvent read it.
    /// </summary>
    PeopleInfo jichengZilv;

    void JiCheng_OnUpdateCellInfo(ScroViewCell cell, CellDataInfo dataInfo)
    {
        PeopleInfo zl = (PeopleInfo)dataInfo;
        XiangQinUI.OnPeopleUpdateCell(cell, dataInfo, 1, 0);
    }

    /// <summary>
    /// Rejects children who are dead or under adult age with a message. Then, only if the player
    /// has children in the list requested with true, it opens the confirmation that leads to the
    /// ad.
    /// </summary>
    void JiCheng_DateCellClick(CellDataInfo dateInfo, int type)
    {
        this.jichengZilv = (PeopleInfo)dateInfo;
        if (this.jichengZilv.IsDead())
        {
            Game.Instance.LogTextUI.Show(LgManager.GetLgById(281), LogType.LogType_error);
            return;
        }
        int adultage = GlobaleData.GetAdultAge();
        if (this.jichengZilv.Age() < adultage)
        {
            string str = string.Format(LgManager.GetLgById(643), adultage);
            Game.Instance.LogTextUI.Show(str, LogType.LogType_error);
            return;
        }
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        List<CellDataInfo> jichengZilvList = new List<CellDataInfo>();
        int count = player.GetChildrenList(ref jichengZilvList, true);
        if (count == 0)
        {
            return;
        }

        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.des = this.JiChengDes();
        boxinfo.title = LgManager.GetLgById(273);
        boxinfo.btnTitle[0] = LgManager.GetLgById(10);
        boxinfo.btnTitle[1] = LgManager.GetLgById(94);
        boxinfo.isReport = false;
        boxinfo.isShowClose = false;
        boxinfo.IsShowNumBtn = false;
        boxinfo.onClickEvent = this.JiCheng_BoxClick;
        Game.Instance.PopBox.Show(boxinfo);
    }

    /// <summary>
    /// Text for the heir confirmation, computing the heir's share with the same rate RebornEvent
    /// uses. For example, a deposit of 1000 at 80 shows 800.
    /// </summary>
    string JiChengDes()
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();

        BigInteger2.BigInteger jichengMPney = player.Deposit;
        int rate = this.JiChengRate(jichengMPney);
        BigInteger2.BigInteger jichengZilvGet = jichengMPney * rate / 100;
        string res = string.Format(LgManager.GetLgById(280), jichengZilv.GetName(), rate, GlobaleData.MoneySplit(jichengZilvGet.ToString()));

        return res;
    }

    /// <summary>
    /// Percent of the deposit given to the heir: 100 for a negative deposit and 80 otherwise, zero
    /// included.
    /// </summary>
    int JiChengRate(BigInteger2.BigInteger peomoney)
    {
        if (peomoney < 0)
        {
            return 100;
        }
        return 80;
    }

    /// <summary>
    /// Only confirm starts a new life, and it hides the box before calling RebornEvent.
    /// </summary>
    int NewLife_BoxClick(int type)
    {
        if (type == (int)PopBoxEnum.target_enter)
        {
            Game.Instance.PopBox.Hide();
            this.RebornEvent(RebornType.RebornType_newlife);
        }
        return 0;
    }

    /// <summary>
    /// Stamps playAdsTime before starting the ad, so PlayAds_JiCheng can detect plays that finish
    /// within 4 seconds. Confirm returns 1, and every other button returns 0.
    /// </summary>
    int JiCheng_BoxClick(int type)
    {
        if (type == (int)PopBoxEnum.target_enter)
        {
            this.playAdsTime = DateTime.Now;
            PalyAdsInfo palyAdsInfo = new PalyAdsInfo();
            palyAdsInfo.palyAdsCallBack = this.PlayAds_JiCheng;
            AdsManager.Instance.PlayAds(palyAdsInfo);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Revive goes through an ad. Confirm returns 1, and PlayAds_FuHuo finishes the work once the
    /// ad reports back.
    /// </summary>
    int FuHuo_BoxClick(int type)
    {
        if (type == (int)PopBoxEnum.target_enter)
        {
            PalyAdsInfo palyAdsInfo = new PalyAdsInfo();
            palyAdsInfo.palyAdsCallBack = this.PlayAds_FuHuo;
            AdsManager.Instance.PlayAds(palyAdsInfo);
            return 1;
        }
        return 0;
    }
}
