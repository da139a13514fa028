/*
 * Shows a notice with the name of child targetId in the id_244 text, with isReport set on the box;
 * any button marks the event done.
 */
using UnityEngine;

public class ChildBiYeEvent : GameEvent
{
    public int targetId;
    public ChildBiYeEvent(int beginTime)
        : base(beginTime)
    {
        EndYear = -1;
        EventType = GameEventType.event_childbiye;
    }

    public ChildBiYeEvent()
    {
        EndYear = -1;
        EventType = GameEventType.event_childbiye;
    }

    public override bool Update(int year)
    {
        base.Update(year);
        PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
        boxinfo.btnTitle[0] = LgManager.GetLgById(StringData.g_string_id_10);
        boxinfo.title = LgManager.GetLgById(StringData.g_string_id_245);
        // The child is looked up when the box is shown, so its current name is used.
        PeopleInfo child = Game.GameDataManager.PeopleM.GetPeopleInfo(targetId);
        boxinfo.des =  string.Format(LgManager.GetLgById(StringData.g_string_id_244), 
            child.GetName());
        boxinfo.onClickEvent = this.BoxClick;
        boxinfo.isReport = true;
        Game.Instance.PopBox.Show(boxinfo, 0);
        return true;
    }

    protected int BoxClick(int type)
    {
        IsDone = true;
        return StringData.g_int_zero;
    }
}
