// 开局的入口：起本地时间服务器并把网页请求指向它，载入场景，然后一行一条命令，每条命令后打印屏幕。
using System;
using Stubs;
using UnityEngine;
using UnityEngine.Networking;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        using LocalTimeServer server = new LocalTimeServer();
        // A redirect variable that is already set is kept; only a missing or empty one is pointed
        // at the local server.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(UnityWebRequest.RedirectVariable)))
        {
            Environment.SetEnvironmentVariable(UnityWebRequest.RedirectVariable, server.Address);
        }
        Scene.Load();
        Console.Write(Scene.Screen());
        string line;
        // Stops at end of input or once EngineLoop reports quit, whichever comes first.
        while (!EngineLoop.IsQuit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Console.Write(Scene.Run(line));
            Console.WriteLine();
        }
        EngineLoop.Quit();
        return 0;
    }
}
