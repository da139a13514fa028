/*
 * Tests the "more" features (houses, the lab, odd jobs, companies, dice and the yearly stamina
 * refill) by sending UI commands through Run, then checking the screen text, money, stamina and
 * levels. Each test also checks the refusals for missing money, stamina or age, or for a dead
 * player.
 */
using System.Collections.Generic;
using Xunit;

public class MoreTests : GameStart
{
    [Fact]
    public void AHouseRaisesTheStaminaCap()
    {
        PeopleInfo player = NewLife();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        int cap = familyM.GetTiLiMax();
        Run("FuncUI MoreClick");
        Run("MoreUI FangChangClick");
        string row = Row("fangchanui", "");
        Assert.Contains("你是否打算购买", Run(row + " ClickEvent 0"));
        string screen = Run("PopBox BtnClickEvent 0");
        Assert.Contains("你购买了", screen);
        // Buying the first house raises the stamina cap, counts one house and costs money.
        Assert.True(familyM.GetTiLiMax() > cap);
        Assert.Equal(1, familyM.GetPlayerFhangChanSize());
        Assert.True(player.Deposit < 2000000);

        // Clicking the bought house again opens no popup.
        Run(row + " ClickEvent 0");
        Assert.False(Game.Instance.PopBox.IsShowIng());
        Poor(player);
        // With no money the villa purchase fails and the count stays at one.
        Run(Row("fangchanui", "别墅") + " ClickEvent 0");
        Assert.Contains("个人存款不足！", Run("PopBox BtnClickEvent 0"));
        Assert.Equal(1, familyM.GetPlayerFhangChanSize());
        NoErrors();
    }

    [Fact]
    public void TheLabRunsExperimentsAndUpgrades()
    {
        PeopleInfo player = NewLife();
        int tili = Game.GameDataManager.FamilyM.GetTiLi();
        Run("FuncUI MoreClick");
        Run("MoreUI SHiYanshiClick");
        string row = Row("shiyanUI", "");
        Assert.Contains("单次改造", Run(row + " ClickEvent -2"));
        string screen = Run("PopBox BtnClickEvent 1");
        Assert.True(screen.Contains("改造成功") || screen.Contains("改造失败"));
        // A single experiment costs 4 stamina and some money, and the result is either success or
        // failure.
        Assert.Equal(tili - 4, Game.GameDataManager.FamilyM.GetTiLi());
        Assert.True(player.Deposit < 2000000);

        Assert.Contains("进行升级", Run(row + " ClickEvent -1"));
        Assert.Contains("升级至", Run("PopBox BtnClickEvent 0"));

        // 十次延寿改造：成功几次，寿命加几年
        string life = Row("shiyanUI", "延寿实验室");
        Run(life + " ClickEvent -1");
        Run("PopBox BtnClickEvent 0");
        List<CellDataInfo> labs = new List<CellDataInfo>();
        Game.GameDataManager.FamilyM.GetShiYanList(ref labs);
        ShiYanCellInfo cs = (ShiYanCellInfo)labs[(int)ShiYanType.ShiYan_cs];
        // The lab is raised to level 99 directly so that the ten-try run below can take place.
        while (cs.GetLevel() < 99)
        {
            cs.BeginUpgrade();
        }
        int yuji = player.DateOfYuJiDead;
        Run(life + " ClickEvent -2");
        // Seed 1 fixes the ten rolls. The number after "改造成功「生命」+" is the count of successes, and
        // each success adds 360 days to the expected death day: 3 successes add 1080 days.
        UnityEngine.Random.InitState(1);
        screen = Run("PopBox BtnClickEvent 0");
        string done = "改造成功「生命」+";
        int n = int.Parse(screen.Substring(screen.IndexOf(done) + done.Length).Split('\n')[0]);
        Assert.True(n > 1);
        Assert.Equal(yuji + 360 * n, player.DateOfYuJiDead);

        // 60 级起升级费用翻倍
        ShiYanCellInfo lab = (ShiYanCellInfo)labs[0];
        while (lab.GetLevel() < 60)
        {
            lab.BeginUpgrade();
        }
        // The 10,000,000 added here covers the level-60 upgrade, which costs 60 × 20,000 × 2 =
        // 2,400,000.
        player.AddMoney(10000000, BillType.BillType_dailylife);
        BigInteger2.BigInteger cash = player.Deposit;
        Run(row + " ClickEvent -1");
        Assert.Equal(cash - 60 * 20000 * 2, player.Deposit);

        Poor(player);
        Run(row + " ClickEvent -2");
        Assert.Contains("个人存款不足！", Run("PopBox BtnClickEvent 1"));
        Run("PopBox BtnClickEvent 2");

        // At age 16 the lab is locked, and once the player is dead it answers "你已out!".
        player.DateOfBirth = Game.GameDataManager.Day - 16 * 360;
        Assert.Contains("年满18岁开启此功能", Run(row + " ClickEvent -2"));
        player.SetDead(Game.GameDataManager.Day);
        Assert.Contains("你已out!", Run(row + " ClickEvent -2"));
        NoErrors();
    }

    [Fact]
    public void OddJobsPayForStamina()
    {
        PeopleInfo player = NewLife();
        Run("FuncUI MoreClick");
        Run("MoreUI GanHuoCLick");
        string row = Row("ganhuoui", "");
        int tili = Game.GameDataManager.FamilyM.GetTiLi();
        // A job pays money and costs stamina.
        Assert.Contains("获得报酬", Run(row + " ClickEvent 0"));
        Assert.True(player.Deposit > 2000000);
        Assert.True(Game.GameDataManager.FamilyM.GetTiLi() < tili);

        NoStamina();
        Assert.Contains("是否观看视频获取体力", Run(row + " ClickEvent 0"));
        Run("PopBox BtnClickEvent -1");
        player.SetDead(Game.GameDataManager.Day);
        Assert.Contains("你已out!", Run(row + " ClickEvent 0"));
        NoErrors();
    }

    [Fact]
    public void ACompanyIsUnlockedUpgradedAndPaysAtTheYearEnd()
    {
        PeopleInfo player = NewLife();
        // With zs at 10 the unlock is refused. With zs and qs at 250 it succeeds and costs
        // 600,000, leaving 1,400,000 of the starting 2,000,000.
        player.SetPeoAttr(PeoAttr.PeoAttr_zs, 10);
        Run("FuncUI GongSiClick");
        string row = Row("produceui", "爱心蛋糕坊");
        Assert.Contains("解锁「爱心蛋糕坊」", Run(row + " ClickEvent -2"));
        Assert.Contains("解锁条件不满足!", Run("PopBox BtnClickEvent 0"));
        player.SetPeoAttr(PeoAttr.PeoAttr_zs, 250);
        player.SetPeoAttr(PeoAttr.PeoAttr_qs, 250);
        Assert.Contains("成功解锁「爱心蛋糕坊」!", Run("PopBox BtnClickEvent 0"));
        Assert.Equal("1400000", player.Deposit.ToString());

        Assert.Contains("进行升级", Run(row + " ClickEvent -1"));
        Run("PopBox BtnClickEvent 0");
        int done = 0, all = 0;
        // The upgrade finishes exactly one goal.
        Game.GameDataManager.TargetInfoM.GetTargetProcess(ref done, ref all);
        Assert.Equal(1, done);
        Run("ProduceUI BackClick");
        long before = long.Parse(player.Deposit.ToString());
        string bill = Run("FuncUI NextClick");
        // 14 is the length of "finallykText: ". Commas are removed before the balance is parsed,
        // and after the year-end settlement the deposit must exceed the old deposit plus that
        // balance.
        bill = bill.Substring(bill.IndexOf("finallykText: ") + 14);
        long balance = long.Parse(bill.Substring(0, bill.IndexOf('\n')).Replace(",", ""));
        Run("YearEndSettle BtnClickEvent 0");
        Assert.True(long.Parse(player.Deposit.ToString()) > before + balance);

        Run("FuncUI GongSiClick");
        Poor(player);
        Run(Row("produceui", "便民超市") + " ClickEvent -2");
        Assert.Contains("个人存款不足！", Run("PopBox BtnClickEvent 0"));
        Run("PopBox BtnClickEvent 1");
        player.DateOfBirth = Game.GameDataManager.Day - 16 * 360;
        Assert.Contains("年满18岁开启此功能", Run(row + " ClickEvent -1"));
        NoErrors();
    }

    [Fact]
    public void TheDicePayOrTakeTheStake()
    {
        PeopleInfo player = NewLife();
        string screen = Run("DuBoUI Show");
        Assert.Contains("1,000起步", screen);
        // A 10,000 bet on point 3 either wins 50,000 (leaving 2,050,000) or loses the stake
        // (leaving 1,990,000). A 500 bet is below the 1,000 minimum.
        Run("DuBoUI SetSelPoint 3");
        Run("DuBoUI.inputfield = 500");
        Assert.Contains("输入资金过少～", Run("DuBoUI BtnClick 0"));
        Run("DuBoUI.inputfield = 10000");
        screen = Run("DuBoUI BtnClick 0");
        long cash = long.Parse(player.Deposit.ToString());
        if (screen.Contains("获得资金"))
        {
            Assert.Equal(2050000, cash);
        }
        else
        {
            Assert.Contains("花费资金:10,000", screen);
            Assert.Equal(1990000, cash);
        }
        Run("DuBoUI RandomMoney");
        // 100,000,000 is more than the deposit, so the bet is refused.
        Run("DuBoUI.inputfield = 100000000");
        Assert.Contains("个人存款不足！", Run("DuBoUI BtnClick 0"));
        Run("DuBoUI BtnClick 1");
        Assert.False(Game.Instance.DuBoUI.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void StaminaIsRefilledOnceAYear()
    {
        NewLife();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        NoStamina();
        Run("FuncUI MoreClick");
        Run("MoreUI GanHuoCLick");
        // The refill brings stamina to at least 100. A second refill in the same year is refused,
        // so an empty stamina pool then blocks a job.
        Assert.Contains("每年仅一次机会", Run("FlyUI AddTiliClick 0"));
        Run("PopBox BtnClickEvent 0");
        Assert.True(familyM.GetTiLi() >= 100);
        Assert.Contains("每年仅一次补充体力机会！", Run("FlyUI AddTiliClick 0"));
        NoStamina();
        Assert.Contains("当前体力不足！", Run(Row("ganhuoui", "") + " ClickEvent 0"));
        NoErrors();
    }
}
