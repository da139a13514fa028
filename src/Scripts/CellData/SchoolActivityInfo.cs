/*
 * Describes one school activity type: its name and description come from PeopleInfoEnum, with a
 * fixed TiLi cost and no money cost.
 */
using UnityEngine;

public class SchoolActivityInfo : CellDataInfo
{
    public SchoolActivityInfo()
    {

    }

    public SchoolActivityType SchoolactivityType { get; set; }

    public override string GetName()
    {
         string name = PeopleInfoEnum.GetSchoolActivity(SchoolactivityType).name;
        return name;
    }
    /// <summary>
    /// activity_xue needs 20, activity_paomeizi 17, and every other type 15.
    /// </summary>
    public int GetNeedTiLi()
    {
        if(SchoolactivityType == SchoolActivityType.activity_xue)
        {
            return 20;
        }
        else if(SchoolactivityType == SchoolActivityType.activity_paomeizi)
        {
            return 17;
        }
        return 15;
    }

    /// <summary>
    /// Returns 0 for every activity type.
    /// </summary>
    public long GetNeedMoney()
    {
        return 0;
    }
    public string GetDes()
    {
        string des = PeopleInfoEnum.GetSchoolActivity(SchoolactivityType).des;
        return des;
    }
}
