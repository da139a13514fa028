/*
 * Groups PeopleInfo entries by PeoPleID in a dictionary, keeping the first entry for each ID, and
 * copies them out into caller-supplied lists of either element type.
 */
using UnityEngine;
using System.Collections.Generic;

public class JiaZuCellInfo : CellDataInfo
{
	Dictionary<int, PeopleInfo> peopleDict = new Dictionary<int, PeopleInfo>();
	public JiaZuCellInfo()
	{
	}
	public int Layer{ get; set;}


	public int GetPeopleNum()
	{
		return peopleDict.Count;
	}

	public void AddPeoPleList(ref List<CellDataInfo> listinfo)
	{
		for( int i=0; i<listinfo.Count; i++ )
		{
			// Each element is cast to PeopleInfo, so any other CellDataInfo subtype throws
			// InvalidCastException.
			AddPeoPleInfo((PeopleInfo)listinfo[i]);
		}
	}

	public void AddPeoPleInfo(PeopleInfo peoinfo)
	{
		int id = peoinfo.PeoPleID;
		if( !peopleDict.ContainsKey(id) )
		{
			peopleDict.Add(id, peoinfo);
		}
	}

	public void GetPeopleList(ref List<PeopleInfo> peopellist)
	{
		foreach(PeopleInfo info in peopleDict.Values )
		{
			peopellist.Add(info);
		}
	}

	public void GetPeopleList(ref List<CellDataInfo> peopellist)
	{
		foreach(PeopleInfo info in peopleDict.Values )
		{
			peopellist.Add(info);
		}
	}
}
