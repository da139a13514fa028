/*
 * Checks start-up: loading up to the start button, a failed time-server request with its retry
 * popup, accepting or rerolling a new life, and reopening a saved life after quitting or refusing
 * it after the file was edited. Screens are read as text from Scene.Screen or from the string Run
 * returns.
 */
using System;
using System.IO;
using UnityEngine.Networking;
using Xunit;

public class StartTests : GameStart
{
    [Fact]
    public void LoadingReachesTheStartButton()
    {
        Load();
        string screen = Scene.Screen();
        Assert.Contains("processText: 100%", screen);
        Assert.Contains("startgametext: 开始游戏", screen);
        Assert.False(Game.Instance.PopBox.IsShowIng());
        NoErrors();
    }

    [Fact]
    public void WithoutTheTimeServerTheRetryPopupShowsAndRetries()
    {
        // The redirect points at the loopback address on port 9, where loading is expected to
        // fail; the old value is kept so it can be restored before the second retry.
        string server = Environment.GetEnvironmentVariable(UnityWebRequest.RedirectVariable);
        Environment.SetEnvironmentVariable(UnityWebRequest.RedirectVariable, "http://127.0.0.1:9");
        Load();
        string screen = Scene.Screen();
        Assert.Contains("processText: 0%", screen);
        Assert.Contains("网络连接失败", screen);
        Assert.Contains("~重试~", screen);

        // The first retry still uses the failing address, so the failure popup comes back.
        Assert.Contains("网络连接失败", Run("PopBox BtnClickEvent 0"));
        Environment.SetEnvironmentVariable(UnityWebRequest.RedirectVariable, server);
        screen = Run("PopBox BtnClickEvent 0");
        Assert.DoesNotContain("网络连接失败", screen);
        Assert.Contains("processText: 100%", screen);
        NoErrors();
    }

    [Fact]
    public void AcceptedLifeOpensTheMainScreen()
    {
        Load();
        string screen = Run("MainUI Begin");
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        Assert.Contains("自己: " + player.GetName(), screen);
        Assert.Contains("父亲: " + player.Father().GetName(), screen);
        Assert.Contains("母亲: " + player.Mother().GetName(), screen);

        // Button 1 accepts the rolled life, and the next screen is expected to show starting cash
        // of 2,000,000.
        Assert.Contains("进击股市！", Run("NewLifeUI BtnClick 1"));
        screen = Run("PopBox BtnClickEvent 0");
        Assert.Contains("姓名: " + player.GetName(), screen);
        Assert.Contains("年龄: " + player.Age(), screen);
        Assert.Contains("现金: 2,000,000", screen);
        Assert.Contains("[ScroViewCell#0] Game/funcUI/shichang", screen);
        NoErrors();
    }

    [Fact]
    public void RerollThroughAnAdRollsAnotherFamily()
    {
        Load();
        Run("MainUI Begin");
        PeopleInfo first = Game.GameDataManager.GetSelfInfo();
        int ads = Game.GameDataManager.ChengJiuM.PlayAdsCount;
        // Button 0 rerolls through an ad, so a different self object and one more counted ad are
        // expected.
        string screen = Run("NewLifeUI BtnClick 0");
        PeopleInfo second = Game.GameDataManager.GetSelfInfo();
        Assert.NotSame(first, second);
        Assert.Equal(ads + 1, Game.GameDataManager.ChengJiuM.PlayAdsCount);
        Assert.Contains("自己: " + second.GetName(), screen);
        NoErrors();
    }

    [Fact]
    public void QuitSavesAndTheSavedLifeContinues()
    {
        PeopleInfo player = NewLife();
        string name = player.GetName();
        Run("quit");

        Load();
        string screen = Run("MainUI Begin");
        Assert.Contains("姓名: " + name, screen);
        // The reopened life is still in 2019 because quitting happened before any year was
        // advanced.
        Assert.Contains("2019年", screen);
        Assert.Contains("现金: " + GlobaleData.MoneySplit(player.Deposit.ToString()), screen);
        Assert.False(Game.Instance.NewLifeUI.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ChangedSaveIsRefusedAndANewLifeStarts()
    {
        NewLife();
        Run("quit");
        string file = Path.Combine(dataPath, "gupiao_1.xml");
        // Changing only the deposit attribute is enough for OpenFile to refuse the file, after
        // which the new-life screen must appear.
        File.WriteAllText(file, File.ReadAllText(file).Replace("deposit=\"2000000\"", "deposit=\"9000000\""));

        Load();
        Assert.False(Game.GameDataManager.OpenFile());
        Run("MainUI Begin");
        Assert.True(Game.Instance.NewLifeUI.gameObject.activeSelf);
        NoErrors();
    }
}
