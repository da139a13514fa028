// 测试的开局：和 example 一样载入场景，每个测试一个新的存档目录，网页请求指向本地时间服务器。
using System;
using System.IO;
using Stubs;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameStart
{
    /// <summary>
    /// One local time server is shared by every test through this static field.
    /// </summary>
    static readonly LocalTimeServer server = new LocalTimeServer();
    /// <summary>
    /// Each test gets its own save folder, because xUnit builds a new test-class instance for every
    /// test.
    /// </summary>
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));

    protected GameStart()
    {
        // Environment variables belong to the whole process, so these settings only hold because
        // the assembly attribute above stops tests from running in parallel.
        Environment.SetEnvironmentVariable(Application.DataPathVariable, dataPath);
        Environment.SetEnvironmentVariable(UnityWebRequest.RedirectVariable, server.Address);
    }

    protected static void Load()
    {
        Scene.Load();
    }

    protected static string Run(string command)
    {
        return Scene.Run(command);
    }

    // 开始游戏，接受掷出的人生，进入主界面
    protected static PeopleInfo NewLife()
    {
        Load();
        Run("MainUI Begin");
        Run("NewLifeUI BtnClick 1");
        Run("PopBox BtnClickEvent 0");
        return Game.GameDataManager.GetSelfInfo();
    }

    protected static void Poor(PeopleInfo peo)
    {
        // Adding the negative of the deposit leaves exactly zero money.
        peo.AddMoney(-peo.Deposit, BillType.BillType_dailylife);
    }

    protected static void NoStamina()
    {
        Game.Instance.TiLiIsEngouth(Game.GameDataManager.FamilyM.GetTiLi(), false);
    }

    // 玩家和一个新人物结婚，返回配偶
    protected static PeopleInfo Marry(PeopleInfo player)
    {
        PeopleInfo spouse = Game.GameDataManager.PeopleM.GeneralPeopleInfo(true);
        spouse.Sex = !player.Sex;
        spouse.DateOfBirth = player.DateOfBirth;
        FamilyManager.JieHun(player, spouse, 0);
        return spouse;
    }

    // 玩家和配偶的孩子，age 岁
    protected static PeopleInfo BirthChild(PeopleInfo player, PeopleInfo spouse, int age)
    {
        // The player is the mother when Sex is true, and the spouse otherwise.
        PeopleInfo mother = player.Sex ? player : spouse;
        return mother.DirBirthChild(player.Sex ? spouse : player, Game.GameDataManager.Day - age * 360);
    }

    // 屏幕上某个界面中含有 text 的那一行列表的句柄，如 "ScroViewCell#7"
    protected static string Row(string screenName, string text)
    {
        // Header lines name a cell and its path. A header outside screenName clears the handle, so
        // only rows of that screen match. An empty text matches the first line after a matching
        // header. When nothing matches, the method throws.
        string handle = null;
        foreach (string line in Scene.Screen().Split('\n'))
        {
            if (line.StartsWith("[ScroViewCell#"))
            {
                handle = line.Contains("/" + screenName + "/") ? line.Substring(1, line.IndexOf(']') - 1) : null;
            }
            else if (handle != null && line.Contains(text))
            {
                return handle;
            }
        }
        throw new InvalidOperationException("no row with " + text);
    }

    protected static void NoErrors()
    {
        Assert.Empty(EngineLoop.Errors);
    }
}
