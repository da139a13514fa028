/*
 * Tests the menu features, including sign-in, VIP ads, goals, achievements, settings, eye-care
 * mode, ending a life, key boxes, store links and music. Each test starts a life through
 * GameStart, drives the screens with Run commands and checks the screen text, the player's money
 * and the saved files.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameStart
{
    /// <summary>
    /// The list's Add is attached to Application.urlOpened, and the caller must detach it again, as
    /// the store test does before its check.
    /// </summary>
    static List<string> OpenedUrls()
    {
        List<string> urls = new List<string>();
        Application.urlOpened += urls.Add;
        return urls;
    }

    [Fact]
    public void SigningInThroughAnAdGivesSixteenTimes()
    {
        PeopleInfo player = NewLife();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        Assert.Contains("今日签到", Run("FuncUI SignInClick"));
        string screen = Run("SignInUI SureClick");
        Assert.Contains("超级签到成功！！！", screen);
        // A new life starts with 2,000,000. Signing in through the ad pays 18,888 × 16 = 302,208,
        // for 2,302,208 in total, plus 16 VIP experience.
        Assert.Equal(2000000 + 18888 * 16, long.Parse(player.Deposit.ToString()));
        Assert.Equal(16, familyM.GetVipExp());
        Assert.False(Game.Instance.SignInUI.gameObject.activeSelf);

        // A second sign-in on the same day does not open the panel at all.
        Run("FuncUI SignInClick");
        Assert.False(Game.Instance.SignInUI.gameObject.activeSelf);
        Run("FuncUI VIPClickClick");
        Assert.Contains("今日已签到", Run("VIPUI SignCLick"));
        NoErrors();
    }

    [Fact]
    public void SigningInWithoutTheAd()
    {
        PeopleInfo player = NewLife();
        Run("FuncUI SignInClick");
        // The field is cleared and IsSelPlayAds(false) is called, so the plain sign-in is chosen:
        // 2,018,888 in money and 1 VIP experience.
        Run("SignInUI.isSelAdsNode = false");
        Run("SignInUI IsSelPlayAds false");
        Assert.Contains("普通签到成功", Run("SignInUI SureClick"));
        Assert.Equal(2000000 + 18888, long.Parse(player.Deposit.ToString()));
        Assert.Equal(1, Game.GameDataManager.FamilyM.GetVipExp());
        NoErrors();
    }

    [Fact]
    public void VipAdsLevelUpAndStopForTheDay()
    {
        NewLife();
        FamilyManager familyM = Game.GameDataManager.FamilyM;
        long open = familyM.GetShiChangShowGuPiaoSize();
        bool up = false;
        // 38 experience plus the one ad watched below is enough to reach VIP level 1, which also
        // shows more stocks and gives start-of-game money.
        familyM.AddVipExp(38, ref up);
        Run("FuncUI VIPClickClick");
        string screen = Run("VIPUI PlayVipAdsClick");
        Assert.Contains("恭喜你提升至「VIP.1」", screen);
        Assert.Equal(1, familyM.GetVipLvl());
        Assert.True(familyM.GetShiChangShowGuPiaoSize() > open);
        Assert.True(familyM.GetVIPBuffInfo().begingameaddmoney > 0);

        // Limit − 1 more ads are counted on top of the one just watched, so today's count reaches
        // the limit and the next click reports that today is done.
        for (int i = 1; i < FamilyManager.GetVipPlayAdsLimit(); i++)
        {
            familyM.AddTodayVipAdsSize();
        }
        Run("PopBox BtnClickEvent 0");
        Assert.Contains("今日已完成", Run("VIPUI PlayVipAdsClick"));
        NoErrors();
    }

    [Fact]
    public void AFinishedGoalGivesItsReward()
    {
        PeopleInfo player = NewLife();
        Game.GameDataManager.TargetInfoM.FinishTargetEvent(TargetType.TargetType_yuehui);
        string screen = Run("FuncUI TargetClick");
        Assert.Contains("已完成:1/10", screen);
        string row = Row("targetui", "领取奖励");
        // The first claim pays out. A second click on the same row leaves the deposit unchanged.
        screen = Run(row + " ClickEvent 1");
        Assert.Contains("领取「", screen);
        Assert.True(player.Deposit > 2000000);
        BigInteger2.BigInteger cash = player.Deposit;
        Run(row + " ClickEvent 1");
        Assert.Equal(cash, player.Deposit);

        // Aging the player to 99 finishes a second goal, which shows once the goal screen is shown
        // again.
        player.DateOfBirth = Game.GameDataManager.Day - 99 * 360;
        Assert.Contains("已完成:2/10", Run("TargetUI Show"));
        NoErrors();
    }

    [Fact]
    public void AnAchievementIsClaimedOnceAndSaved()
    {
        PeopleInfo player = NewLife();
        string screen = Run("FuncUI ChengJiuCLick");
        Assert.Contains("已完成:1/28", screen);
        string row = Row("chengjiuUI", "领取奖励");
        screen = Run(row + " ClickEvent 1");
        Assert.Contains("领取「" + player.GetXingZuoName() + "」奖励", screen);
        Assert.DoesNotContain("领取奖励", screen.Substring(screen.IndexOf("chengjiuUI")));

        Game.GameDataManager.ChengJiuM.Open();
        List<CellDataInfo> list = new List<CellDataInfo>();
        Game.GameDataManager.GetChengJiuList(list);
        ChengJiuInfo got = (ChengJiuInfo)list.Find(c => ((ChengJiuInfo)c).IsGet);
        // The claimed achievement's reward is the only money added to the starting 2,000,000.
        Assert.Equal(2000000 + got.GetRewardInfo().rewardvalue, long.Parse(player.Deposit.ToString()));

        // 没有 petnum 的旧存档也能打开
        string path = Application.persistentDataPath + "/gupiao_chengjiu.xml";
        string text = File.ReadAllText(path);
        // The trailer, GetFileOffset characters long, is cut off and the petnum attributes are
        // removed. A new tail element is then written whose time attribute holds the MD5 hash of
        // the remaining text, followed by the closing root tag.
        string older = text.Substring(0, text.Length - GlobaleData.GetFileOffset()).Replace("petnum=\"0\" ", "");
        File.WriteAllText(path, older + "\n<tail  time=\"" + StrHadle.GetMD5Hash(System.Security.Cryptography.MD5.Create(), older) + "\"/>\n</kakaku>");
        Game.GameDataManager.ChengJiuM.Open();
        list.Clear();
        Game.GameDataManager.GetChengJiuList(list);
        Assert.Contains(list, c => ((ChengJiuInfo)c).IsGet);
        NoErrors();
    }

    [Fact]
    public void SettingsSaveAndRefuseDuringAYear()
    {
        NewLife();
        Run("FuncUI SetClick");
        Assert.Contains("存档成功", Run("SetUI SaveGameClick"));
        Run("FuncUI NextClick");
        // After the year advances through NextClick, saving is refused.
        Assert.Contains("存档异常，请稍后重试", Run("SetUI SaveGameClick"));
        NoErrors();
    }

    [Fact]
    public void EyeCareModeIsUnlockedThroughAnAdAndKept()
    {
        NewLife();
        Run("FuncUI SetClick");
        Run("SetUI UnLockNightModeCLick");
        Assert.True(Game.Instance.GetIsUnLockNightMode());
        Run("SetUI NightModeClick");
        Assert.True(Game.Instance.GetIsNightMode());
        Assert.Equal(GlobaleData.GetBgColor(true), Game.Instance.FuncUI.transform.Find("bgnode").GetComponent<UnityEngine.UI.Image>().color);
        // The setting is written to PlayerPrefs.txt as the key, a tab and 1, and it is still on
        // after Load.
        Assert.Contains("nightmode3\t1", File.ReadAllText(Path.Combine(dataPath, "PlayerPrefs.txt")));
        Load();
        Assert.True(Game.Instance.GetIsNightMode());
        NoErrors();
    }

    [Fact]
    public void EndingALifeOpensTheBiography()
    {
        PeopleInfo player = NewLife();
        Run("FuncUI SetClick");
        Assert.Contains("决定看视频结束本次生命模拟", Run("SetUI EndLifeClick"));
        string screen = Run("PopBox BtnClickEvent 0");
        Assert.True(player.IsDead());
        Assert.True(Game.Instance.DeathUI.gameObject.activeSelf);
        Assert.Contains("享年18岁", screen);
        NoErrors();
    }

    [Fact]
    public void TheCdkBoxOnlyFormatsAKey()
    {
        NewLife();
        Run("FuncUI SetClick");
        Run("SetUI.cdkInputfield = cdk123");
        // Text after "cdk" is shown split 3-and-5: "cdk12345678" gives "123-45678", while the
        // shorter "cdk123" gives "error".
        Assert.Contains("cdkText: error", Run("SetUI CDKSureClick"));
        Run("SetUI.cdkInputfield = cdk12345678");
        Assert.Contains("cdkText: 123-45678", Run("SetUI CDKSureClick"));
        NoErrors();
    }

    [Fact]
    public void EveryActivationCodeIsRefused()
    {
        NewLife();
        Run("FuncUI RemoveClick");
        Assert.True(Game.Instance.RemoveadsUI.gameObject.activeSelf);
        Run("RemoveadsUI BtnClickEvent 0");
        Assert.True(Game.Instance.RemoveadsUI.gameObject.activeSelf);
        // Even the key built from the game's own key index is refused, and the panel stays open
        // until button 1 closes it.
        Run("RemoveadsUI.inputfield = " + GlobaleData.GetKeyString(Game.GameDataManager.ChengJiuM.GetKeyIndex()));
        Assert.Contains("激活码错误！", Run("RemoveadsUI BtnClickEvent 0"));
        Assert.True(Game.Instance.RemoveadsUI.gameObject.activeSelf);
        Run("RemoveadsUI BtnClickEvent 1");
        Assert.False(Game.Instance.RemoveadsUI.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void StorePagesAndOtherGamesOpenTheirAddresses()
    {
        NewLife();
        List<string> urls = OpenedUrls();
        Run("OtherGame InitInfo");
        Assert.Equal(11, Scene.Active("OtherGameCell").Count - 1);
        Assert.Contains("空间想象力", Scene.Screen());
        Run("OtherGameCell#1 ClickEvent");
        Run("FuncUI SetClick");
        Run("SetUI GameClick");
        Run("Game GamesUrl");
        Run("VIPUI Show");
        Run("VIPUI NoAdsVersionClick_ios");
        // The handler is detached before the check, and the opened addresses must match these four
        // exactly and in this order.
        Application.urlOpened -= urls.Add;
        Assert.Equal(new[] { "https://www.taptap.com/app/TAPTAP_APP_ID_1", "https://www.taptap.com/app/000000",
            "https://games.example/developer/apps", "https://apps.apple.com/app/idYOUR_APP_ID" }, urls);
        NoErrors();
    }

    [Fact]
    public void BackgroundMusicPlaysItsClip()
    {
        Load();
        Run("MusicManager PlayMusic SoundType_bgm");
        // The third AudioSource on the music manager carries the background music, and turning
        // sound off stops it.
        AudioSource bgm = MusicManager.Instance.gameObject.GetComponents<AudioSource>()[2];
        Assert.True(bgm.isPlaying);
        Assert.Equal("sound/bgm_1", bgm.clip.name);
        MusicManager.Instance.IsPlaySound = false;
        Assert.False(bgm.isPlaying);
        NoErrors();
    }
}
