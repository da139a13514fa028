/* 游戏日期：一年 360 天，每月 30 天，年月日从 1 起；totalDay 为总天数 */
public struct TimeInfo
{
    public int year;
    public int month;
    public int day;
    /// <summary>
    /// For example, totalDay 361 gives year 2, month 1, day 1 through GlobaleData.GetTimeInfo.
    /// </summary>
    public int totalDay;
}

/* 一项账单：类型与金额 */
public struct BillInfo
{
    public BillType billtype;
    public long money;
}

/* VIP 特权 */
public struct VIPBUffInfo
{
    public int shichanggupiaosize;
    public int addtilivalue;
    public int begingameaddmoney;
    public int shiyanshirate;
    public int sellgupiaoprice;
}
