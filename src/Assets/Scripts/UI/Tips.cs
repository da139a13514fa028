using UnityEngine;

/* 载入界面的小贴士 */
public static class Tips
{
    static string[] tips_cn = {
        "小贴士：每年开市的股票不同，闭市中的股票不能卖出。",
        "小贴士：持仓容量不够时，可以花钱扩充。",
        "小贴士：体力每年年初回满，不够时可以看视频补充。",
        "小贴士：年底要支付全家的开销，钱不够可以先欠着。",
        "小贴士：提升VIP等级可以增加开市股票的数量。",
        "小贴士：寿终之后，可以继承子女的身份继续人生。",
    };

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so every tip index can be picked.
    /// </summary>
    public static string GetTips()
    {
        return tips_cn[Random.Range(0, tips_cn.Length)];
    }
}
