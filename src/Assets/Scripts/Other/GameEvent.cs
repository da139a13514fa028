/*
 * GameEvent is the base for timed events. Step advances StepYear and calls the virtual Update only
 * once BeginYear + StepYear has reached the given year. Save and Open write and read one XML event
 * element, and SaveOther and OpenOther supply any extra attributes. GuPiaoEvent reads its stock
 * config entry for the year through GameEventManager.GetGuPiaoConfig and shows one pop-up per
 * config year.
 */
using System.Xml;
using UnityEngine;

public class GuPiaoEvent :GameEvent
{
    public int configid;
    public int curyear;
    public GuPiaoEvent(int beginTime)
        : base(beginTime)
    {
        EventType = GameEventType.event_gupiaoevent;
    }
    public GuPiaoEvent()
    {
        EventType = GameEventType.event_gupiaoevent;
    }
    public override bool Update(int year)
    {

        base.Update(year);
        GuPiaoConfig config = Game.GameDataManager.GameEventM.GetGuPiaoConfig(this.configid,year);
        // When the matched entry is the last one, the event marks itself done, but this same call
        // can still show that final entry's pop-up.
        if (!config.isHaveNext)
        {
            IsDone = true;
        }

        // curyear holds the last config year already shown, so each entry pops up only once even
        // though the event keeps stepping; an lgId of 0 or less shows nothing.
        if (config.year == year && this.curyear!=config.year && 0 < config.lgId)
        {
            curyear = config.year;
            PopBoxInfo boxinfo = new PopBoxInfo(string.Empty);
            boxinfo.title = string.Empty;
            boxinfo.des =string.Format( LgManager.GetGuPiaoEventDes(config.lgId));
            boxinfo.btnTitle[0] = LgManager.GetLgById(10);
            boxinfo.isShowClose = false;
            boxinfo.isReport = false;
            boxinfo.onClickEvent = BoxClick;
            Game.Instance.PopBox.Show(boxinfo);

            return true;
        }
        return false;
    }

    /// <summary>
    /// Does not set IsDone, so the event stays in the list and keeps stepping until isHaveNext is
    /// false.
    /// </summary>
    int BoxClick(int type)
    {
        return 0;
    }

    public override string SaveOther()
    {

        string str = string.Format(" configid=\"{0}\"  curyear=\"{1}\" ", configid, curyear);
        return str;
    }

    public override void OpenOther(XmlElement elm)
    {

        // Runs after GameEvent.Open has parsed the common attributes; both attributes must hold
        // integers, because int.Parse throws otherwise.
        configid = int.Parse(elm.GetAttribute("configid"));
        curyear = int.Parse(elm.GetAttribute("curyear"));
    }
}

public class GameEvent
{
    public GameEvent(int beginYear)
    {
        this.BeginYear = beginYear;
        this.EndYear = beginYear;
        this.StepYear = 0;
        this.IsDone = false;
        this.Priority = EventPriority.low;
    }
    public GameEvent()
    {
        this.BeginYear = 0;
        this.EndYear = 0;
        this.StepYear = 0;
        this.IsDone = false;
        this.Priority = EventPriority.low;
    }

    /// <summary>
    /// 优先级 优先级越大执行越先
    /// </summary>
    public EventPriority Priority { get; set; }
    public GameEventType EventType{ get; set; }
    /// <summary>
    /// 开始年
    /// </summary>
    public int BeginYear { get; protected set; }
    /// <summary>
    /// 结束年
    /// </summary>
    public int EndYear { get; protected set; }
    /// <summary>
    /// 第几年
    /// </summary>
    public int StepYear { get; protected set; }

    public virtual bool IsCanBegin(int year)
    {
        // Example: with BeginYear 2025 and StepYear 0 the event can begin in 2025; once Step
        // raises StepYear to 1, it waits for 2026. With BeginYear 0 the check passes while
        // StepYear is at most year.
        int stepyear = BeginYear + StepYear;
        if (stepyear <= year)
        {
            return true;
        }
        return false;
    }
    public virtual void Stop()
    {
        this.IsDone = true;
    }
    protected int GetDuration()
    {
        return EndYear - BeginYear;
    }
    protected int GetWhatYear(int year)
    {
        return year - EndYear;
    }

    /// <summary>
    /// 是否完成
    /// </summary>
    public bool IsDone { get; protected set; }
    public virtual bool Step(int year)
    {
        if (IsCanBegin(year))
        {
            StepYear++;
            return Update(year);
        }
        return false;
    }
    /// <summary>
    /// 每年更新
    /// </summary>
    /// <param name="day"></param>
    public virtual bool Update(int day)
    {
        return false;
    }

    public virtual string Save()
    {
        string other = SaveOther();
       // Writes a self-closing element with SaveOther's text inside the tag, so subclass text must
       // hold attributes set off by spaces.
       string str = string.Format( "<event type=\"{0}\" beginyear=\"{1}\" endyear=\"{2}\" stepyear=\"{3}\" {4} /> ",(int)EventType ,BeginYear,EndYear,StepYear,other);
        return str;
    }

    public virtual void Open(XmlElement elm)
    {
        // Mirrors Save: the same attribute names are parsed as ints, and then OpenOther reads the
        // subclass attributes.
        EventType = (GameEventType)(int.Parse(elm.GetAttribute("type")));
        BeginYear = int.Parse(elm.GetAttribute("beginyear"));
        EndYear = int.Parse(elm.GetAttribute("endyear"));
        StepYear = int.Parse(elm.GetAttribute("stepyear"));
        OpenOther(elm);
    }

    public virtual string SaveOther()
    {
        string str = string.Empty;
        return str;
    }

    public virtual void OpenOther(XmlElement elm)
    {

    }
}

public struct GuPiaoConfigBase
{
    public GuPiaoType gupiaoid;
    public string configstr;
    public GuPiaoConfigBase(GuPiaoType type,string str)
    {
        gupiaoid = type;
        configstr = str;
    }
}
