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
    static readonly LocalTimeServer server = new LocalTimeServer();
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));

    protected GameStart()
    {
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

    protected static void NoErrors()
    {
        Assert.Empty(EngineLoop.Errors);
    }
}
