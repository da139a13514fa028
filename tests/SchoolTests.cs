/*
 * Drives the school screen through text commands sent with Run and reads the rendered screen that
 * Run returns. Each test starts from NewLife and sets education or age fields directly to choose
 * which schools are offered. It then clicks rows and popup buttons in the order the screens
 * appear. Enrol is the shared path that opens the screen, picks the first school and confirms the
 * start popup, and the steps after it rely on the player being enrolled.
 */
using System.Collections.Generic;
using Xunit;

public class SchoolTests : GameStart
{
    /// <summary>
    /// Button 0 is pressed twice: first for the payment choice, whose result must announce the
    /// start of term, then to dismiss that message.
    /// </summary>
    static void Enrol()
    {
        Run("FuncUI SchoolClick");
        Run(Row("schoolui", "") + " ClickEvent 0");
        Assert.Contains("开学啦！", Run("PopBox BtnClickEvent 0"));
        Run("PopBox BtnClickEvent 0");
    }

    [Fact]
    public void ThePlayerEnrolsPaysAndStudies()
    {
        PeopleInfo player = NewLife();
        // A finished high-school record puts university on offer, and the asserts below expect
        // that only self payment is offered.
        player.XueLi = XueLiType.XueLi_gaozhong;
        BigInteger2.BigInteger cash = player.Deposit;
        string screen = Run("FuncUI SchoolClick");
        Assert.Contains("大学", screen);
        screen = Run(Row("schoolui", "") + " ClickEvent 0");
        Assert.Contains("自己支付", screen);
        Assert.DoesNotContain("父母支付", screen);
        Run("PopBox BtnClickEvent 0");
        Run("PopBox BtnClickEvent 0");
        Assert.NotEqual(SchoolType.School_null, player.GetSchoolInfo().SchoolType);
        // The expected end date is built from the stored school record, so the screen must show
        // the same graduation year the model holds.
        Assert.Contains("毕业日期: " + player.GetSchoolInfo().GetEndYear() + "年12月30日", Run("FuncUI SchoolClick"));
        Assert.True(player.Deposit < cash);

        float before = player.GetLearnLevel();
        screen = Run(Row("schoolui", "努力学习") + " ClickEvent 0");
        Assert.Contains("学习感悟", screen);
        Assert.True(player.GetLearnLevel() > before);
        Run("PopBox BtnClickEvent 0");

        Run("FuncUI SchoolClick");
        Assert.Contains("同校", Run(Row("schoolui", player.Sex ? "泡帅哥" : "泡妹子") + " ClickEvent 0"));
        NoErrors();
    }

    [Fact]
    public void PayingAndPlayingNeedMoneyAndStamina()
    {
        PeopleInfo player = NewLife();
        player.XueLi = XueLiType.XueLi_xiaoxue;
        // With 360-day years this birth date makes the player 12; the 3 * 360 below gives 3, under
        // the age-5 limit the screen reports.
        player.DateOfBirth = Game.GameDataManager.Day - 12 * 360;
        Poor(player);
        Poor(player.Father());
        Poor(player.Mother());
        Run("FuncUI SchoolClick");
        Assert.Contains("父母支付", Run(Row("schoolui", "") + " ClickEvent 0"));
        // Button 0 tries self payment and button 1 parent payment; with all three people poor both
        // are refused, and button 2 leaves the popup.
        Assert.Contains("个人存款不足！", Run("PopBox BtnClickEvent 0"));
        Assert.Contains("父母资金不足！", Run("PopBox BtnClickEvent 1"));
        Run("PopBox BtnClickEvent 2");

        player.DateOfBirth = Game.GameDataManager.Day - 3 * 360;
        Run("FuncUI SchoolClick");
        Assert.Contains("年满5岁开启此功能", Run(Row("schoolui", "") + " ClickEvent 0"));

        player.DateOfBirth = Game.GameDataManager.Day - 12 * 360;
        player.AddMoney(1000000, BillType.BillType_othershouru);
        Enrol();
        // Cash is restored first so that enrolment goes through, then stamina is emptied so that
        // studying asks for an ad.
        NoStamina();
        Assert.Contains("是否观看视频获取体力", Run(Row("schoolui", "努力学习") + " ClickEvent 0"));
        NoErrors();
    }

    [Fact]
    public void AGiftWithoutMoneyLowersTheMood()
    {
        PeopleInfo player = NewLife();
        player.XueLi = XueLiType.XueLi_gaozhong;
        Enrol();
        Run(Row("schoolui", player.Sex ? "泡帅哥" : "泡妹子") + " ClickEvent 0");
        List<CellDataInfo> students = new List<CellDataInfo>();
        player.GetSchoolInfo().GetStudentList(ref students, player);
        // Opens the first classmate offered; the money is removed only after this, just before
        // button 2 attempts the gift.
        Run(Row("commonlist001", students[0].GetName()) + " ClickEvent 0");
        Poor(player);
        float mood = player.GetPeoAttr(PeoAttr.PeoAttr_xq);
        Assert.Contains("准备付款时才发现自己没那么多钱", Run("PopBox BtnClickEvent 2"));
        Assert.True(player.GetPeoAttr(PeoAttr.PeoAttr_xq) < mood);
        NoErrors();
    }

    [Fact]
    public void AChildIsSentToSchool()
    {
        PeopleInfo player = NewLife();
        // The child is six, and the school screen opened for it is expected to offer kindergarten.
        PeopleInfo child = BirthChild(player, Marry(player), 6);
        child.NameStr = "小宝";
        Run("FuncUI GuanXiClick");
        Run(Row("guanxi", "小宝") + " ClickEvent 0");
        // Button 2 of the child's relation popup opens the school screen for the child, not for
        // the player.
        string screen = Run("PopBox BtnClickEvent 2");
        Assert.True(Game.Instance.SchoolUI.gameObject.activeSelf);
        Assert.Contains("幼儿园", screen);
        Run(Row("schoolui", "") + " ClickEvent 0");
        Assert.Contains("你给孩子「" + child.GetName() + "」选择了", Run("PopBox BtnClickEvent 0"));
        Run("PopBox BtnClickEvent 0");
        Assert.Equal(SchoolType.School_youeryuan, child.GetSchoolInfo().SchoolType);
        Assert.False(Game.Instance.SchoolUI.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ClassmatesAreRefreshedAndBecomeContacts()
    {
        PeopleInfo player = NewLife();
        player.XueLi = XueLiType.XueLi_gaozhong;
        Enrol();
        Run(Row("schoolui", player.Sex ? "泡帅哥" : "泡妹子") + " ClickEvent 0");
        List<CellDataInfo> before = new List<CellDataInfo>();
        player.GetSchoolInfo().GetStudentList(ref before, player);
        Assert.Contains("重新刷新列表", Run("CommonListUI001 RefreshClick"));
        Run("PopBox BtnClickEvent 0");
        List<CellDataInfo> after = new List<CellDataInfo>();
        player.GetSchoolInfo().GetStudentList(ref after, player);
        // After the refresh, the first classmate must be someone who was not in the earlier list.
        Assert.DoesNotContain(after[0], before);

        PeopleInfo classmate = (PeopleInfo)after[0];
        // Affinity is raised before the two confirmations that must end in the relationship
        // message and put the classmate among the opposite-sex contacts.
        classmate.AddCof(player, 20);
        Run(Row("commonlist001", classmate.GetName()) + " ClickEvent 0");
        Run("PopBox BtnClickEvent 0");
        string screen = Run("PopBox BtnClickEvent 0");
        Assert.Contains("可以和「" + classmate.GetName() + "」交往啦", screen);
        List<CellDataInfo> contacts = new List<CellDataInfo>();
        player.GetOppositeSexList(ref contacts);
        Assert.Contains(classmate, contacts);
        NoErrors();
    }
}
