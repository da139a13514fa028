/*
 * Base type for list-cell data: subclasses override the name, daily settlement, XML save string
 * and load hooks, whose defaults do nothing.
 */
using System.Xml;
using UnityEngine;

public class CellDataInfo
{
    public virtual string GetName()
    {
        return "XXX";
    }

    public CellDataInfo()
    {
    }

    public virtual void DailySettlement()
    {
    }

    public virtual string Save()
    {
        return string.Empty;
    }

    public virtual void Open(XmlElement peoElm)
    {

    }
}
