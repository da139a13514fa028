// 事件类型：同一年、同一优先级的事件按此顺序执行（GameEventManager.SortEvent）
public enum GameEventType
{
    /// <summary>
    /// Declared first with value 0, so stock events run before the others of the same year and
    /// priority.
    /// </summary>
    event_gupiaoevent,
    event_beginAddMoney,
    event_palyAds,
    event_bitrhChild,
    event_childkaixuetips,
    event_childbiye,
    event_childgetlover,
    event_childgetspouce,
    event_waiyu,
    event_faxiandixiaqing,
    event_relativeDeath,
    event_playerdeath,
    event_yearsettle,
    event_nextYear,
}

// 优先级越大执行越先：年末结算(very_low)与下一年(veryvery_low)排在普通事件之后
public enum EventPriority
{
    veryvery_low,
    very_low,
    /// <summary>
    /// low is the largest value, 2, so under the rule above it runs first of the three.
    /// </summary>
    low,
}
