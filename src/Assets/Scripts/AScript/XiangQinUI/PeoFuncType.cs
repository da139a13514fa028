/// <summary>
/// Enum of seven person actions, plus encounter costs for three venues and stamina.
/// </summary>
public enum PeoFuncType
{
    yuehui,
    biaobai,
    qingmi,
    qiuhun,
    fenshou,
    lihun,
    del,
}

/* 邂逅的花费：马路边、酒吧、高级酒会，以及所需体力 */
public struct OuYuCost
{
    public long malucost;
    public long jiubacost;
    public long jiuhuicost;
    public int needtili;
}
