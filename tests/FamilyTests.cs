/*
 * Tests dating, confession, marriage, encounters, visits to parents, renaming a child and the
 * family tree by sending UI commands through Run and checking both the returned screen text and
 * the people data behind it. Contact adds a ready-made person to the player's opposite-sex list,
 * and Lucky reseeds the random generator just before a button press so that a roll-based outcome
 * comes out the same on every run.
 */
using System.Collections.Generic;
using Xunit;

public class FamilyTests : GameStart
{
    // 下一个 Random.Range(0, 100) 小于 10 的种子
    static void Lucky()
    {
        for (int seed = 0; ; seed++)
        {
            UnityEngine.Random.InitState(seed);
            if (UnityEngine.Random.Range(0, 100) < 10)
            {
                UnityEngine.Random.InitState(seed);
                return;
            }
        }
    }

    /// <summary>
    /// The age is counted in 360-day years back from the current day: age 20 puts the birth 7200
    /// days before today. Cof is then raised by the given amount toward the player, so later checks
    /// start from a known value.
    /// </summary>
    static PeopleInfo Contact(PeopleInfo player, int age, string name, int cof)
    {
        PeopleInfo peo = Game.GameDataManager.PeopleM.GeneralPeopleInfo(true);
        peo.Sex = !player.Sex;
        peo.DateOfBirth = Game.GameDataManager.Day - age * 360;
        peo.NameStr = name;
        peo.SetPeoAttr(PeoAttr.PeoAttr_zs, 100);
        peo.SetPeoAttr(PeoAttr.PeoAttr_yz, 100);
        player.AddOppositeSex(peo);
        peo.AddCof(player, cof);
        return peo;
    }

    /// <summary>
    /// The row is picked by the person's name, so the name has to be unique in the dating list.
    /// When lucky is set, the reseed happens after the row opens its popup and before the button
    /// press, so the roll made by that press is the low one.
    /// </summary>
    static string Date(PeopleInfo peo, int button, bool lucky = false)
    {
        Run("FuncUI XiangQinClick");
        Run(Row("xiangqinui", peo.GetName()) + " ClickEvent 0");
        if (lucky)
        {
            Lucky();
        }
        return Run("PopBox BtnClickEvent " + button);
    }

    static void BuyHouse()
    {
        Run("FuncUI MoreClick");
        Run("MoreUI FangChangClick");
        Run(Row("fangchanui", "") + " ClickEvent 0");
        Run("PopBox BtnClickEvent 0");
        Run("FangChanUI BackClick");
        Run("MoreUI BackClick");
    }

    [Fact]
    public void DateConfessAndProposeEndInMarriage()
    {
        PeopleInfo player = NewLife();
        PeopleInfo peo = Contact(player, 20, "小美", 45);
        BigInteger2.BigInteger cash = player.Deposit;
        // A date with button 0 costs money and raises cof from the 45 set in Contact to at least
        // 53.
        string screen = Date(peo, 0);
        Assert.Contains("度过了一个美好时光", screen);
        Assert.True(player.Deposit < cash);
        Assert.True(peo.GetCof(player) >= 53);
        Run("PopBox BtnClickEvent 0");

        Assert.Contains("接受了你的表白", Date(peo, 1, true));
        Assert.True(player.IsLovers(peo.PeoPleID));
        Run("PopBox BtnClickEvent 0");

        // As lovers, button 1 now leads to a proposal. Without a house, confirming it gives the
        // refusal, which is cleared before the list is closed.
        Assert.Contains(peo.GetName() + "」求婚？", Date(peo, 1));
        Assert.Contains("说你连房子都没有", Run("PopBox BtnClickEvent 0"));
        Run("PopBox BtnClickEvent 0");
        Run("XiangQinUI BackClick");

        // The house and 50 extra cof come before the second proposal, and the reseed lands just
        // before the confirm press, so the only change from the refused attempt is the test's
        // setup.
        BuyHouse();
        peo.AddCof(player, 50);
        Date(peo, 1);
        Lucky();
        Assert.Contains("同意了你的求婚", Run("PopBox BtnClickEvent 0"));
        Assert.Equal(peo.PeoPleID, player.SpouseID);
        NoErrors();
    }

    [Fact]
    public void DatingRulesRefuse()
    {
        PeopleInfo player = NewLife();
        PeopleInfo young = Contact(player, 16, "小妹", 60);
        // The pair are made lovers directly, so button 1 takes the proposal path, which is refused
        // for a 16-year-old.
        Game.GameDataManager.FamilyM.BiaoBai(player, young);
        Date(young, 1);
        Assert.Contains("双方成年（18岁）以后才可以哦～", Scene.Screen());

        PeopleInfo spouse = Contact(player, 20, "阿娇", 60);
        // Once the player is married, proposing to a second lover is refused with the "already
        // have" message.
        FamilyManager.JieHun(player, spouse, 0);
        PeopleInfo lover = Contact(player, 20, "阿美", 60);
        Game.GameDataManager.FamilyM.BiaoBai(player, lover);
        Assert.Contains("你已经有", Date(lover, 1));

        PeopleInfo dead = Contact(player, 20, "阿丽", 60);
        dead.SetDead(Game.GameDataManager.Day);
        Run("PopBox BtnClickEvent -1");
        Run("FuncUI XiangQinClick");
        Run(Row("xiangqinui", "阿丽") + " ClickEvent 0");
        Assert.Contains("离开了这个世界", Scene.Screen());
        Run("PopBox BtnClickEvent 0");

        // An empty deposit makes the paid date from the first test fail.
        Poor(player);
        Assert.Contains("个人存款不足！", Date(lover, 0));

        NoStamina();
        Run("PopBox BtnClickEvent -1");
        Run("FuncUI XiangQinClick");
        Run(Row("xiangqinui", "阿美") + " ClickEvent 0");
        Assert.Contains("当前体力不足！\n    是否观看视频获取体力?", Run("PopBox BtnClickEvent 3"));
        NoErrors();
    }

    [Fact]
    public void AnEncounterIsKeptAsAContact()
    {
        PeopleInfo player = NewLife();
        Run("FuncUI XiangQinClick");
        // 35 × 20 = 700 stamina is added up front for the loop's at most 20 tries.
        Game.GameDataManager.FamilyM.AddTiLi(35 * 20);
        string screen = string.Empty;
        // Encounters are retried until a result offers the "too ugly" choice; if none appears
        // within 20 tries, the assertion after the loop fails.
        for (int i = 0; i < 20 && !screen.Contains("太丑了不要"); i++)
        {
            Run("PopBox BtnClickEvent 0");
            Assert.Contains("马路边边", Run("XiangQinUI OuYuClick"));
            screen = Run("PopBox BtnClickEvent 0");
        }
        Assert.Contains("太丑了不要", screen);
        // Button 2 opens the target list. After backing out, button 1 accepts, and the player's
        // opposite-sex list then holds exactly one person.
        Assert.Contains("邂逅目标", Run("PopBox BtnClickEvent 2"));
        Run("CommonListUI001 BackClick");
        screen = Run("PopBox BtnClickEvent 1");
        Assert.Contains("已经成功答应和你交往", screen);
        List<CellDataInfo> list = new List<CellDataInfo>();
        player.GetOppositeSexList(ref list);
        Assert.Single(list);
        Assert.Contains(list[0].GetName(), Run("PopBox BtnClickEvent 0"));

        // Moving the birth date to 16 years back puts the player under 18, which locks encounters
        // again.
        player.DateOfBirth = Game.GameDataManager.Day - 16 * 360;
        Assert.Contains("年满18岁开启此功能", Run("XiangQinUI OuYuClick"));
        NoErrors();
    }

    [Fact]
    public void KeepingAParentCompanyCostsStamina()
    {
        PeopleInfo player = NewLife();
        int tili = Game.GameDataManager.FamilyM.GetTiLi();
        Run("FuncUI GuanXiClick");
        Assert.Contains("我爱我自己", Run(Row("guanxi", "(自己)") + " ClickEvent 0"));
        Run(Row("guanxi", "(父亲)") + " ClickEvent 0");
        Assert.Contains("门前老树长新芽", Run("PopBox BtnClickEvent 0"));
        // One visit to the father with button 0 costs exactly 17 stamina.
        Assert.Equal(tili - 17, Game.GameDataManager.FamilyM.GetTiLi());
        Run("PopBox BtnClickEvent 0");

        Poor(player);
        Run(Row("guanxi", "(母亲)") + " ClickEvent 0");
        Assert.Contains("你没有多余的资金给父母", Run("PopBox BtnClickEvent 1"));
        Run("PopBox BtnClickEvent 0");

        // A dead father answers with the rest-in-peace message, and once the relations screen is
        // shown again his row is gone.
        player.Father().SetDead(Game.GameDataManager.Day);
        Assert.Contains("逝者安息!", Run(Row("guanxi", "(父亲)") + " ClickEvent 0"));
        Game.Instance.GuanxiUI.Show();
        Assert.DoesNotContain("(父亲)", Scene.Screen());
        NoErrors();
    }

    [Fact]
    public void AChildIsRenamedThroughAnAd()
    {
        PeopleInfo player = NewLife();
        PeopleInfo child = BirthChild(player, Marry(player), 2);
        string surname = child.GetSurName();

        Run("FuncUI GuanXiClick");
        Run(Row("guanxi", child.GetName()) + " ClickEvent -1");
        Assert.Contains("取个名字吧", Scene.Screen());
        // An empty name is rejected and the input box stays open.
        Run("InputUI.inputfield = ");
        Run("InputUI BtnClickEvent 0");
        Assert.True(Game.Instance.InputUI.gameObject.activeSelf);

        Run("InputUI.inputfield = 天<赐>");
        string screen = Run("InputUI BtnClickEvent 0");
        // Each angle bracket in the entered name becomes "-": "天<赐>" is stored as "天-赐-" after the
        // surname.
        Assert.Equal(surname + "天-赐-", child.GetName());
        Assert.Contains("改名成功！", screen);
        Assert.Contains(child.GetName(), screen);

        Run(Row("guanxi", child.GetName()) + " ClickEvent 0");
        // A 2-year-old child cannot be sent to school, because the minimum age is 5.
        Assert.Contains("5岁以上才可以入学哦", Run("PopBox BtnClickEvent 2"));
        Poor(player);
        Run(Row("guanxi", child.GetName()) + " ClickEvent 0");
        Assert.Contains("你没有多余的资金给子女", Run("PopBox BtnClickEvent 1"));
        NoErrors();
    }

    [Fact]
    public void TheFamilyTreeHoldsTheFamily()
    {
        PeopleInfo player = NewLife();
        PeopleInfo wife = Contact(player, 20, "阿娇", 60);
        FamilyManager.JieHun(player, wife, 0);
        string screen = Run("FuncUI JiaZuClick");
        Assert.Contains("headNodePrefab(Clone)/name: " + player.GetName(), screen);
        Assert.Contains("headNodePrefab(Clone)/name: " + player.Father().GetName(), screen);

        List<UnityEngine.Component> heads = Scene.Active("HeadNode");
        // The player's own head node is looked up by its person, so the clicks below act on the
        // player. Cutting the screen at "commonlist001" keeps each check inside the list that
        // opens, not the tree behind it.
        HeadNode own = (HeadNode)heads.Find(h => ((HeadNode)h).Peopleinfo == player);
        own.HeadClickEvent(0);
        screen = Scene.Screen();
        Assert.Contains("目标人物&父母", screen);
        Assert.Contains(player.Father().GetName(), screen.Substring(screen.IndexOf("commonlist001")));
        Run("CommonListUI001 BackClick");
        own.HeadClickEvent(1);
        screen = Scene.Screen();
        Assert.Contains("目标配偶", screen);
        Assert.Contains("阿娇", screen.Substring(screen.IndexOf("commonlist001")));
        NoErrors();
    }
}
