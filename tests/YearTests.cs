/*
 * Plays whole years through the turn loop: the year-end bill paid or owed, ten years in a row,
 * death with its new-life, revival and inheritance choices, the biography, births, free money and
 * family events. FinishYear and FinishYearUntil click through the popups a year raises, using the
 * year-end box when it shows and otherwise the first popup button, with a cap on clicks. Die
 * leaves a fresh life too poor to pay and chooses restart, and several tests begin from that dead
 * player.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class YearTests : GameStart
{
    // 点完一年里的弹框：年底账单支付（钱不够就先欠着），其他弹框点第一个按钮
    static void FinishYear()
    {
        // The 50-click cap ends the loop even if the popups never finish the turn; a box still
        // showing after button 0 means the payment was refused.
        for (int i = 0; i < 50 && Game.TurnBased.IsBegin; i++)
        {
            if (Game.Instance.YearEndSettleBox.IsShowIng())
            {
                Run("YearEndSettle BtnClickEvent 0");
                if (Game.Instance.YearEndSettleBox.IsShowIng())
                {
                    Run("YearEndSettle BtnClickEvent 1");
                }
            }
            else
            {
                Run("PopBox BtnClickEvent 0");
            }
        }
    }

    static PeopleInfo Die()
    {
        PeopleInfo player = NewLife();
        Poor(player);
        // With no money the bill cannot be paid, and button 2 leads to the restart popup confirmed
        // next.
        Run("FuncUI NextClick");
        Run("YearEndSettle BtnClickEvent 0");
        Assert.Contains("重新开局", Run("YearEndSettle BtnClickEvent 2"));
        Run("PopBox BtnClickEvent 0");
        Assert.True(player.IsDead());
        return player;
    }

    static PeopleInfo BirthChild(PeopleInfo player, int age, string name)
    {
        // Reuses an existing spouse, so several children share one marriage; only a player without
        // a spouse is married here.
        PeopleInfo spouse = player.Spouse() ?? Marry(player);
        PeopleInfo child = BirthChild(player, spouse, age);
        child.NameStr = name;
        return child;
    }

    [Fact]
    public void AYearPassesAndTheBillIsPaid()
    {
        PeopleInfo player = NewLife();
        int day = Game.GameDataManager.Day;
        int age = player.Age();
        string screen = Run("FuncUI NextClick");
        // Advancing the year has already written the save file before the settlement box is
        // answered.
        Assert.True(File.Exists(Path.Combine(dataPath, "gupiao_1.xml")));
        Assert.Contains("年度结算", screen);
        Assert.Contains("支付", screen);
        Assert.DoesNotContain("先欠着", screen);
        BigInteger2.BigInteger before = player.Deposit;

        screen = Run("YearEndSettle BtnClickEvent 0");
        Assert.False(Game.TurnBased.IsBegin);
        // A year is 360 days, so one settlement moves the day by 360 and the age by one.
        Assert.Equal(day + 360, Game.GameDataManager.Day);
        Assert.Equal(age + 1, player.Age());
        Assert.True(player.Deposit < before);
        Assert.Contains("年龄: " + (age + 1), screen);
        Assert.Contains("2020年", screen);
        NoErrors();
    }

    [Fact]
    public void ShortBillOffersToOweThroughAnAd()
    {
        PeopleInfo player = NewLife();
        int age = player.Age();
        Poor(player);
        Run("FuncUI NextClick");
        // Paying while poor is refused, and the box then offers to owe through an ad or to
        // restart.
        string screen = Run("YearEndSettle BtnClickEvent 0");
        Assert.Contains("可用资金不足！", screen);
        Assert.Contains("先欠着", screen);
        Assert.Contains("重新开局", screen);

        Run("YearEndSettle BtnClickEvent 1");
        Assert.False(Game.Instance.YearEndSettleBox.IsShowIng());
        // Owing leaves the deposit negative, yet the year still ends and the age still rises.
        Assert.True(player.Deposit < 0);
        Assert.Equal(age + 1, player.Age());
        NoErrors();
    }

    [Fact]
    public void TenYearsRunWithoutFaults()
    {
        PeopleInfo player = NewLife();
        int age = player.Age();
        player.AddMoney(20000000, BillType.BillType_othershouru);
        for (int i = 0; i < 10; i++)
        {
            Run("FuncUI NextClick");
            FinishYear();
        }
        Assert.Equal(age + 10, player.Age());
        // Beyond the age, the achievement manager must report no problem after ten years.
        Assert.False(Game.GameDataManager.ChengJiuM.IsProblem);
        NoErrors();
    }

    [Fact]
    public void DeathOffersANewLife()
    {
        Die();
        string screen = Run("FuncUI RebornClick");
        Assert.Contains("新的一生", screen);
        Assert.Contains("继承子女", screen);
        Assert.Contains("复活", screen);
        // Two first-button clicks choose a new life and pass the following popup, which leaves the
        // new-life screen with a living self.
        Run("PopBox BtnClickEvent 0");
        Run("PopBox BtnClickEvent 0");
        Assert.True(Game.Instance.NewLifeUI.gameObject.activeSelf);
        Assert.False(Game.GameDataManager.GetSelfInfo().IsDead());
        NoErrors();
    }

    [Fact]
    public void RevivalThroughAnAdHappensOnce()
    {
        PeopleInfo player = Die();
        Run("FuncUI RebornClick");
        // Button 2 picks revival, and the button 0 after it completes it, leaving the revival
        // count at one.
        Run("PopBox BtnClickEvent 2");
        Run("PopBox BtnClickEvent 0");
        Assert.False(player.IsDead());
        Assert.Equal(1, player.FuHuoCount);

        player.SetDead(Game.GameDataManager.Day);
        // After a second death the revival choice is gone, since the one revival has been used.
        Assert.DoesNotContain("复活", Run("FuncUI RebornClick"));
        NoErrors();
    }

    [Fact]
    public void AnAdultChildInherits()
    {
        PeopleInfo player = Die();
        // Three children cover the heir rules: one dead, one aged 10 below the 18 limit, and one
        // aged 20 who may inherit.
        PeopleInfo dead = BirthChild(player, 30, "长子");
        dead.SetDead(Game.GameDataManager.Day);
        PeopleInfo young = BirthChild(player, 10, "幺儿");
        PeopleInfo heir = BirthChild(player, 20, "次子");
        Run("FuncUI RebornClick");
        string screen = Run("PopBox BtnClickEvent 1");
        Assert.Contains("选择你要继承的子女", screen);

        Assert.Contains("该孩子已经去世了", Run(Row("commonlist001", dead.GetName()) + " ClickEvent 0"));
        Assert.Contains("继承人未满18岁", Run(Row("commonlist001", young.GetName()) + " ClickEvent 0"));
        Assert.Contains(heir.GetName(), Run(Row("commonlist001", heir.GetName()) + " ClickEvent 0"));
        screen = Run("PopBox BtnClickEvent 0");
        Assert.Same(heir, Game.GameDataManager.GetSelfInfo());
        Assert.Contains("姓名: " + heir.GetName(), screen);
        Assert.False(Game.GameDataManager.ChengJiuM.IsProblem);
        NoErrors();
    }

    [Fact]
    public void BiographyShowsTheLifeAndCloses()
    {
        PeopleInfo player = Die();
        SchoolInfo school = new SchoolInfo();
        school.SchoolType = SchoolType.School_daxue;
        // Starting university one 360-day year back dates the record from 2019, and the expected
        // record runs four years to 2023.
        player.GotoSchool(school, Game.GameDataManager.Day - 360);
        string screen = Run("FuncUI ZhuanJiClick");
        Assert.Contains(player.GetName(), screen);
        Assert.Contains("享年18岁", screen);
        Assert.Contains("recordText: 2019年01月01日-2023年01月01日,在" + school.GetName() + "求学", screen);
        Run("DeathUI BackClick");
        Assert.False(Game.Instance.DeathUI.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TheSecondYearGiftIsTakenFiveTimesThroughAnAd()
    {
        PeopleInfo player = NewLife();
        Run("FuncUI NextClick");
        FinishYear();
        BigInteger2.BigInteger before = player.Deposit;
        // The second year's popup offers the gift at five times through an ad; button 1 takes it
        // and adds 1,500,000.
        string screen = Run("FuncUI NextClick");
        Assert.Contains("看视频五倍", screen);
        screen = Run("PopBox BtnClickEvent 1");
        Assert.Equal(before + 1500000, player.Deposit);
        Assert.Contains("1,500,000", screen);
        NoErrors();
    }

    [Fact]
    public void ABirthIsAnnouncedAndTheNewbornRenamed()
    {
        PeopleInfo player = NewLife();
        PeopleInfo wife = Marry(player);
        PeopleInfo mother = player.Sex ? player : wife;
        // The mother is the player when player.Sex is true and the spouse otherwise; the pregnancy
        // is dated 200 days back so that the next turn announces a 2019 birth.
        mother.HuaiYunEvent(player.Sex ? wife : player, Game.GameDataManager.Day - 200);

        string screen = Run("FuncUI NextClick");
        Assert.Contains("小宝宝", screen);
        Assert.Contains("destext: 2019年", screen);
        Run("PopBox BtnClickEvent 1");
        System.Collections.Generic.List<CellDataInfo> children = new System.Collections.Generic.List<CellDataInfo>();
        Assert.Equal(1, player.GetChildrenList(ref children));
        PeopleInfo child = (PeopleInfo)children[0];
        // ClickEvent -1 on the child's row is what leads to InputUI here.
        Run(Row("commonlist001", child.GetName()) + " ClickEvent -1");
        Run("InputUI.inputfield = 天赐");
        screen = Run("InputUI BtnClickEvent 0");
        // Only the end of the name is checked against the typed text.
        Assert.EndsWith("天赐", child.GetName());
        Assert.Contains("天赐", screen);
        Run("PopBox BtnClickEvent 0");
        screen = Run("FuncUI GuanXiClick");
        // The relation list must show the newborn exactly when it is alive; the family tree must
        // show it in either case.
        Assert.Equal(!child.IsDead(), screen.Substring(screen.IndexOf("Game/guanxi/")).Contains(child.GetName()));
        Assert.Contains("headNodePrefab(Clone)/name: " + child.GetName(), Run("FuncUI JiaZuClick"));
        NoErrors();
    }

    [Fact]
    public void OwnDeathOffersTheBiography()
    {
        PeopleInfo player = NewLife();
        // A death date already passed and health set to 1 let the next turn end the life; clicking
        // then continues until the biography offer appears.
        player.DateOfYuJiDead = Game.GameDataManager.Day - 1;
        player.SetPeoAttr(PeoAttr.PeoAttr_jk, 1);
        Run("FuncUI NextClick");
        FinishYearUntil("查看传记");
        Assert.True(player.IsDead());
        string screen = Run("PopBox BtnClickEvent 0");
        Assert.True(Game.Instance.DeathUI.gameObject.activeSelf);
        Assert.Contains("享年", screen);
        NoErrors();
    }

    // 点完弹框，直到出现含 text 的弹框
    static void FinishYearUntil(string text)
    {
        for (int i = 0; i < 20 && !Scene.Screen().Contains(text); i++)
        {
            // Uses the settlement box's pay button while that box shows, otherwise the first popup
            // button; the loop stops after 20 clicks even if the text never appears.
            Run(Game.Instance.YearEndSettleBox.IsShowIng() ? "YearEndSettle BtnClickEvent 0" : "PopBox BtnClickEvent 0");
        }
    }

    [Fact]
    public void FreeMoneyComesThroughAnAd()
    {
        PeopleInfo player = NewLife();
        // Adds an ad event for the current year whose payout of 250,000 brings cash from 2,000,000
        // to 2,250,000.
        Game.GameDataManager.GameEventM.AddGameEvent(new PlayAdsEvent(Game.GameDataManager.GetTimeInfo().year));
        string screen = Run("FuncUI NextClick");
        Assert.Contains("送来一笔资金：250,000", screen);
        Run("PopBox BtnClickEvent 0");
        Assert.Equal(2250000, long.Parse(player.Deposit.ToString()));
        NoErrors();
    }

    [Fact]
    public void ChildrenGrowUpThroughTheYears()
    {
        PeopleInfo player = NewLife();
        player.AddMoney(20000000, BillType.BillType_othershouru);
        PeopleInfo pupil = BirthChild(player, 5, "小宝");
        SchoolInfo school = new SchoolInfo();
        school.SchoolType = SchoolType.School_youeryuan;
        // The five-year-old starts in kindergarten now, the four-year-old reaches school age
        // within the loop, and the 20-year-old supplies the third expected message.
        pupil.GotoSchool(school);
        BirthChild(player, 4, "二宝");
        BirthChild(player, 20, "大宝");
        string seen = string.Empty;
        for (int i = 0; i < 6; i++)
        {
            Run("FuncUI NextClick");
            for (int j = 0; j < 30 && Game.TurnBased.IsBegin; j++)
            {
                // Each popup's text is collected before it is clicked, because the messages are
                // checked only after all six years.
                seen += Game.Instance.PopBox.IsShowIng() ? Game.Instance.PopBox.GetCurDes() : string.Empty;
                Run(Game.Instance.YearEndSettleBox.IsShowIng() ? "YearEndSettle BtnClickEvent 0" : "PopBox BtnClickEvent 0");
            }
        }
        Assert.Contains("你的孩子「" + pupil.GetName() + "」完成了学业", seen);
        Assert.Contains("到了该上学的年纪了", seen);
        Assert.Contains("带着Ta的", seen);
        NoErrors();
    }

    [Fact]
    public void AParentsDeathIsAnnounced()
    {
        PeopleInfo player = NewLife();
        PeopleInfo father = player.Father();
        // The setup used for the player's own death is applied to the father, and the message
        // shown must name him.
        father.DateOfYuJiDead = Game.GameDataManager.Day - 1;
        father.SetPeoAttr(PeoAttr.PeoAttr_jk, 1);
        Run("FuncUI NextClick");
        FinishYearUntil("不幸离世");
        Assert.True(father.IsDead());
        Assert.Contains("你的「父亲 " + father.GetName() + "」不幸离世！", Scene.Screen());
        NoErrors();
    }
}
