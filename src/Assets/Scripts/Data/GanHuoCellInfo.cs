/*
 * A cell for one GanHuoType: name and description come from PeopleInfoEnum, while the pay range,
 * tili cost and icon path are fixed per type in switches, each with a fallback for unlisted types.
 */
using UnityEngine;

public class GanHuoCellInfo : CellDataInfo
{
	public GanHuoCellInfo()
	{
	}
	
	public GanHuoType GanHUoType{ get; set;}

	public string GetDes()
	{
		return PeopleInfoEnum.GetGanHuoInfoStruct(GanHUoType).des;
	}
	
	public override string GetName()
	{
		return PeopleInfoEnum.GetGanHuoInfoStruct(GanHUoType).name;
	}

	public long GetMoney()
	{
		// Defaults for types that match no case below.
		long minm = 10;
		long maxm = 100;
		switch( GanHUoType )
		{
		case GanHuoType.GanHuoType_xiwan:
			minm = 5000;
			maxm = 12000;
			break;
		case GanHuoType.GanHuoType_tuodi:
			minm = 9000;
			maxm = 13000;
			break;
		case GanHuoType.GanHuoType_shouyinyuan:
			minm = 8000;
			maxm = 17000;
			break;
		case GanHuoType.GanHuoType_fachuandan:
			minm = 8800;
			maxm = 16500;
			break;
		case GanHuoType.GanHuoType_banzhuang:
			minm = 10000;
			maxm = 18000;
			break;
		case GanHuoType.GanHuoType_xiche:
			minm = 8200;
			maxm = 20000;
			break;
		default:
			break;
		}
		// long converts implicitly to float but not to int, so the float overload runs with both
		// ends inclusive, and the cast truncates; xiwan pays 5000 to 12000, unlisted types 10 to
		// 100.
		return (long)UnityEngine.Random.Range(minm, maxm);
	}

	public int GetNeedTili()
	{
		// Types not in the switch cost 1 tili.
		int needtili = 1;
		switch( GanHUoType )
		{
		case GanHuoType.GanHuoType_xiwan:
			needtili = 18;
			break;
		case GanHuoType.GanHuoType_tuodi:
			needtili = 19;
			break;
		case GanHuoType.GanHuoType_shouyinyuan:
			needtili = 20;
			break;
		case GanHuoType.GanHuoType_fachuandan:
			needtili = 23;
			break;
		case GanHuoType.GanHuoType_banzhuang:
			needtili = 27;
			break;
		case GanHuoType.GanHuoType_xiche:
			needtili = 24;
			break;
		default:
			break;
		}
		return needtili;
	}

	public string GetIconFile()
	{
		switch( GanHUoType )
		{
		case GanHuoType.GanHuoType_xiwan:
			return "ganhuo/xiwan";
		case GanHuoType.GanHuoType_tuodi:
			return "ganhuo/tuodi";
		case GanHuoType.GanHuoType_shouyinyuan:
			return "ganhuo/shouyin";
		case GanHuoType.GanHuoType_fachuandan:
			return "ganhuo/fachuandan";
		case GanHuoType.GanHuoType_banzhuang:
			return "ganhuo/banzhuan";
		case GanHuoType.GanHuoType_xiche:
			return "ganhuo/xiche";
		default:
			// Unlisted types reuse the xiwan icon.
			return "ganhuo/xiwan";
		}
	}
}
