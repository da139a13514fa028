/*
 * Exercises the stock market screens: buying and selling holdings, closed stocks, buying holding
 * capacity, the VIP and market-refresh popups, and the price charts. FirstOpenStock and Buy are
 * the shared helpers. Buy goes through the row click, number input and confirmation that the
 * buying test checks step by step, then returns the first owned holding, so tests call it once on
 * a fresh life. Cash figures start from the 2,000,000 a new life is expected to hold.
 */
using System.Collections.Generic;
using System.Xml;
using Xunit;

public class StockTests : GameStart
{
    /// <summary>
    /// Takes the first open stock; a fresh life is assumed to have at least one.
    /// </summary>
    static GuPiaoCellInfo FirstOpenStock()
    {
        List<CellDataInfo> list = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetCanUseShiChangGuPiaoList(ref list);
        return (GuPiaoCellInfo)list[0];
    }

    static GuPiaoCellInfo Buy(GuPiaoCellInfo stock, int num)
    {
        Run(Row("shichang", stock.GetName()) + " ClickEvent 0");
        // The amount is typed into the input field and committed with EndInputNumEvent before
        // button 0 confirms the purchase.
        Run("PopBox.inputfield = " + num);
        Run("PopBox EndInputNumEvent");
        Run("PopBox BtnClickEvent 0");
        List<CellDataInfo> own = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetPlayerGuPiaoList(ref own);
        return (GuPiaoCellInfo)own[0];
    }

    [Fact]
    public void BuyingTakesCashAndFillsTheHolding()
    {
        PeopleInfo player = NewLife();
        GuPiaoCellInfo stock = FirstOpenStock();
        long price = stock.GetCurSellPrice();
        string screen = Run(Row("shichang", stock.GetName()) + " ClickEvent 0");
        Assert.Contains("你是否打算买入「" + stock.GetName() + "」", screen);
        // The limit is the smaller of what the cash buys and 1000 shares; at a price of 3,000 that
        // is min(666, 1000) = 666.
        Assert.Contains("你当前最多可购买 " + System.Math.Min(2000000 / price, 1000) + " 股", screen);

        Run("PopBox.numslider = 100");
        // The slider value is set and then its change event is raised, after which the cost shown
        // must be 100 times the price.
        screen = Run("PopBox OnSliderValueChange 100");
        Assert.Contains("预计花费:" + GlobaleData.MoneySplit(100 * price), screen);
        screen = Run("PopBox BtnClickEvent 0");
        Assert.Equal(2000000 - 100 * price, long.Parse(player.Deposit.ToString()));
        Assert.Equal(100, Game.GameDataManager.FamilyM.GetPlayerCurGuPiaoNumByType(stock.GupiaoType));
        Assert.Contains("买入「" + stock.GetName() + "」", screen);
        // A ScroViewCell entry must appear within the 40 characters before the own-list path,
        // meaning the new holding is drawn.
        Assert.Contains("[ScroViewCell#", screen.Substring(screen.IndexOf("/own/") - 40));

        // 存款超出 64 位整数
        player.AddMoney(new BigInteger2.BigInteger("10000000000000000000", 10), BillType.BillType_dailylife);
        // With cash far beyond 64 bits, the limit becomes 1000 minus the 100 shares already held,
        // so the cash amount no longer sets it.
        Assert.Contains("你当前最多可购买 900 股", Run(Row("shichang", stock.GetName()) + " ClickEvent 0"));
        NoErrors();
    }

    [Fact]
    public void SellingGivesCashBackAndEmptiesTheHolding()
    {
        PeopleInfo player = NewLife();
        GuPiaoCellInfo held = Buy(FirstOpenStock(), 50);
        string screen = Run(Row("own", held.GetName()) + " ClickEvent 0");
        Assert.Contains("你是否打算出售「" + held.GetName() + "」", screen);
        screen = Run("PopBox BtnClickEvent 0");
        // Selling all 50 shares in the same year restores exactly 2,000,000, which relies on the
        // price not moving between the buy and the sell.
        Assert.Equal("2000000", player.Deposit.ToString());
        Assert.Equal(0, Game.GameDataManager.FamilyM.GetPlayerCurGuPiaoNumByType(held.GupiaoType));
        Assert.Contains("卖出「" + held.GetName() + "」", screen);
        NoErrors();
    }

    [Fact]
    public void AClosedStockCannotBeSold()
    {
        NewLife();
        GuPiaoCellInfo held = Buy(FirstOpenStock(), 10);
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        // Refreshes the open state until the held stock leaves the open list; UpdateInfo then
        // redraws before the row is clicked.
        while (familyM.GetCanUseShiChangGuPiaoInfo(held.GupiaoType) != null)
        {
            familyM.RefreshIsOpenState();
        }
        Game.Instance.UpdateInfo();
        string screen = Run(Row("own", held.GetName()) + " ClickEvent 0");
        Assert.Contains("当前股票闭市中～", screen);
        Assert.False(Game.Instance.PopBox.IsShowIng());
        NoErrors();
    }

    [Fact]
    public void HoldingCapacityIsBoughtAndRefusedWithoutCash()
    {
        PeopleInfo player = NewLife();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        string screen = Run("FuncUI AddOwnSizeClick");
        Assert.Contains("你是否打算新增「1000」个容量？", screen);
        Assert.Contains("200,000", screen);
        screen = Run("PopBox BtnClickEvent 0");
        Assert.Equal(2000, familyM.GetPlayerShowGuPiaoSize());
        // 1000 more capacity costs 200,000, so cash drops from 2,000,000 to 1,800,000 and capacity
        // rises from 1000 to 2000.
        Assert.Equal("1800000", player.Deposit.ToString());
        Assert.Contains("新增容量成功", screen);

        Poor(player);
        Run("FuncUI AddOwnSizeClick");
        screen = Run("PopBox BtnClickEvent 0");
        Assert.Contains("个人存款不足！", screen);
        Assert.True(Game.Instance.PopBox.IsShowIng());
        Assert.Equal(2000, familyM.GetPlayerShowGuPiaoSize());
        NoErrors();
    }

    [Fact]
    public void MoreOpenStocksPointsToVip()
    {
        NewLife();
        Assert.Contains("提升vip等级可以增加", Run("FuncUI AddShiChangSizeClick"));
        Run("PopBox BtnClickEvent 0");
        Assert.True(Game.Instance.VipUI.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TheMarketIsRedrawnThroughAnAd()
    {
        NewLife();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        int chances = familyM.CanUseRefreshGPSize;
        Assert.Contains("刷新本轮哪些股票", Run("FuncUI RefreshShiChangClick"));
        string screen = Run("PopBox BtnClickEvent 0");
        Assert.Equal(chances - 1, familyM.CanUseRefreshGPSize);
        Assert.Contains("刷新成功", screen);
        Assert.False(Game.Instance.PopBox.IsShowIng());
        NoErrors();
    }

    [Fact]
    public void PriceChartsShowEveryOpenStock()
    {
        NewLife();
        Buy(FirstOpenStock(), 10);
        // Advancing one year gives the stock prices for both the previous and the current year,
        // which the percentage below compares.
        Run("FuncUI NextClick");
        string screen = Run("YearEndSettle BtnClickEvent 0");
        GuPiaoCellInfo first = FirstOpenStock();
        List<GuPiaoPriceInfo> history = new List<GuPiaoPriceInfo>();
        first.GetHistorydatalist(history);
        int year = Game.GameDataManager.GetTimeInfo().year;
        float a = history.Find(p => p.year == year - 1).value / 100, b = history.Find(p => p.year == year).value / 100;
        string row = screen.Substring(screen.IndexOf("shichang/content/cellPrefab(Clone)/name: " + first.GetName()));
        // The number between ">(" and "%)" must equal (b - a) / (1 + a) * 100 within 0.01; for
        // example, a = 0.5 and b = 0.8 give 0.3 / 1.5 * 100 = 20.
        float shown = float.Parse(row.Substring(row.IndexOf(">(") + 2, row.IndexOf("%)") - row.IndexOf(">(") - 2));
        Assert.InRange(shown, (b - a) / (1 + a) * 100 - 0.01f, (b - a) / (1 + a) * 100 + 0.01f);

        // 股价记录从 2010 年才开始：之前的年份补在前面
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(first.Save());
        XmlNode kept = doc.DocumentElement.SelectSingleNode("historydatalist");
        // Drops the first ten stored entries and reloads the stock through Open, leaving a shorter
        // history for the chart.
        for (int i = 0; i < 10; i++)
        {
            kept.RemoveChild(kept.FirstChild);
        }
        first.Open(doc.DocumentElement);

        screen = Run("FuncUI LineChatClick");
        List<CellDataInfo> open = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetCanUseShiChangGuPiaoList(ref open);
        foreach (CellDataInfo stock in open)
        {
            Assert.Contains("<" + stock.GetName() + ">股价趋势图", screen);
        }
        // The x axis must be labelled in 20-year steps from 2000, with one chart per open stock
        // and every vertex left of x = 50.
        Assert.Contains("xTitleText: 2000  2020  2040", screen);
        List<UnityEngine.Component> charts = Scene.Active("LineChat");
        Assert.Equal(open.Count, charts.Count);
        Assert.NotEmpty(((LineChat)charts[0]).mesh.vertices);
        Assert.All(((LineChat)charts[0]).mesh.vertices, v => Assert.True(v.position.x < 50));
        List<UnityEngine.UI.UIVertex> line = ((LineChat)charts[0]).mesh.vertices;
        // In each of the first nine groups of four vertices, the first two must share a height, so
        // those early years are drawn flat.
        for (int i = 0; i < 9; i++)
        {
            Assert.Equal(line[4 * i].position.y, line[4 * i + 1].position.y);
        }
        Run(Row("linechatui", first.GetName()) + " ClickEvent 0");
        Run("LineChatUI BackClick");
        Assert.False(Game.Instance.LineChatUI.gameObject.activeSelf);
        NoErrors();
    }
}
