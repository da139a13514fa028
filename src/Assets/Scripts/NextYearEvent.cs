/*
 * Lowest-priority event that resets monthly data through GameDataManager and completes at once,
 * returning true.
 */
using UnityEngine;
using BigInteger2;


public class NextYearEvent : GameEvent
{
    public NextYearEvent(int beginTime)
        : base(beginTime)
    {
        EventType = GameEventType.event_nextYear;
        Priority = EventPriority.veryvery_low;
    }

    public NextYearEvent()
    {
        EventType = GameEventType.event_nextYear;
        Priority = EventPriority.veryvery_low;
    }

    public override bool Update(int day)
    {
        base.Update(day);
        Game.GameDataManager.ResetMonthInfo();
        IsDone = true;
        return true;
    }
}
