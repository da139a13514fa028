/*
 * Models one stock as a cell, where a per-type base price times (1 + rate) gives the sell and buy
 * prices. Each year's sell rate is appended to a history capped at 100 records, and
 * GuPiaoPriceInfo is one such record with buy and sell marker flags. Holdings are kept in havenum
 * offset by a per-type initial count, and BuyEvent folds new purchases into a weighted average buy
 * rate. Save and Open round-trip all of this as XML.
 */
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public struct GuPiaoPriceInfo
{
	public int year;
	public float value;
	public bool isbuy;
	public bool issell;

	public GuPiaoPriceInfo(int y, float v)
	{
		year = y;
		value = v;
		isbuy = false;
		issell = false;
	}

	public GuPiaoPriceInfo(int y, float v, bool _isbuy, bool  _issell)
	{
		year = y;
		value = v;
		isbuy = _isbuy;
		issell = _issell;
	}

	/// <summary>
	/// string.Format and float.Parse in Open both use the current culture, so saving and loading
	/// must run under the same culture for value to round-trip.
	/// </summary>
	public string Save()
	{
		string str = string.Format("<gprpice year=\"{0}\" value=\"{1}\" isbuy=\"{2}\" issell=\"{3}\" > </gprpice>",
		                           year, value , isbuy?1:0, issell?1:0 );
		return str;
	}
	
	public void Open(XmlElement peoElm)
	{
		year = int.Parse(peoElm.GetAttribute("year"));
		value = float.Parse(peoElm.GetAttribute("value"));
		// Flags are stored as 1 or 0, and any other integer reads as false.
		isbuy = int.Parse(peoElm.GetAttribute("isbuy"))==1;
		issell = int.Parse(peoElm.GetAttribute("issell"))==1;
	}
}


public class GuPiaoCellInfo : CellDataInfo
{
	/// <summary>
	/// Cap on history records, also used as the year span and the 0..99 roll in TestData.
	/// </summary>
	private const int maxdatacount = 100;
	/// <summary>
	/// Oldest record first, because PushHistoryData drops index 0 when full.
	/// </summary>
	List<GuPiaoPriceInfo> historydatalist = new List<GuPiaoPriceInfo>();
	/// <summary>
	/// Includes the GetInitNum offset, which GetShowNum subtracts back out.
	/// </summary>
	private long havenum;
	private float sellrate; //出售的
	private float buyrate; //买入的

	public GuPiaoCellInfo()
	{
	}

	public GuPiaoType GupiaoType{ get; set;}
	public bool  IsOpen{ get; set;}

	public long GetBasePrice()
	{
		long reval = 100;
		switch( GupiaoType )
		{
		case GuPiaoType.GuPiao_001:
			reval = 125;
			break;
		case GuPiaoType.GuPiao_002:
			reval = 150;
			break;
		case GuPiaoType.GuPiao_003:
			reval = 200;
			break;
		case GuPiaoType.GuPiao_004:
			reval = 300;
			break;
		case GuPiaoType.GuPiao_005:
			reval = 450;
			break;
		case GuPiaoType.GuPiao_006:
			reval = 550;
			break;
		case GuPiaoType.GuPiao_007:
			reval = 600;
			break;
		case GuPiaoType.GuPiao_008:
			reval = 780;
			break;
		case GuPiaoType.GuPiao_009:
			reval = 900;
			break;
		case GuPiaoType.GuPiao_010:
			reval = 1500;
			break;
		case GuPiaoType.GuPiao_011:
			reval = 3000;
			break;
		case GuPiaoType.GuPiao_012:
			reval = 4500;
			break;
		case GuPiaoType.GuPiao_013:
			reval = 5500;
			break;
		case GuPiaoType.GuPiao_014:
			reval = 7000;
			break;
		case GuPiaoType.GuPiao_015:
			reval = 8000;
			break;
		case GuPiaoType.GuPiao_016:
			reval = 9000;
			break;
		case GuPiaoType.GuPiao_017:
			reval = 9500;
			break;
		case GuPiaoType.GuPiao_018:
			reval = 11000;
			break;
		case GuPiaoType.GuPiao_019:
			reval = 12000;
			break;
		case GuPiaoType.GuPiao_020:
			reval = 13000;
			break;
		default:
			break;
		}
		return reval;
	}

	public long GetPriceByRate(float rate)
	{
		// Example: base 200 at rate 0.25 gives (long)(200 * 1.25) = 250, and the cast truncates
		// toward zero.
		return (long)(GetBasePrice() * (1.0f+rate));
	}

	public long GetCurSellPrice()
	{
		return (long)(GetBasePrice() * (1.0f + sellrate));
	}

	public float GetSellRate()
	{
		return sellrate;
	}

	public float GetSellCHangeRate(int year )
	{
		// A year of 0 left in either record means that year was not found.
		GuPiaoPriceInfo  curdata = new GuPiaoPriceInfo(0, 0); 
		GuPiaoPriceInfo  prevyeardata = new GuPiaoPriceInfo(0, 0); 
		for( int i=0; i<historydatalist.Count; i++ )
		{
			GuPiaoPriceInfo data = historydatalist[i];
			if( data.year == year - 1 )
			{
				prevyeardata = data;
			}
			else if( data.year == year )
			{
				curdata = data;
			}
		}
		if( curdata.year != 0 && prevyeardata.year != 0 )
		{
			// Example: previous value 0.2 and current 0.5 give 0.3 / 1.2 = 0.25. If either year is
			// missing, -999 is returned, and if a year appears twice the later record wins.
			return (curdata.value-prevyeardata.value)/(1.0f+prevyeardata.value);
		}
		return -999;
	}

	public long GetBuyPrice()
	{
		return (long)(GetBasePrice() * (1.0f + buyrate));
	}

	public void SetSellRate(int year, float rate)
	{
		sellrate = rate;
		PushHistoryData(year, rate);
	}

	/// <summary>
	/// Appends copies with value times 100, so 0.25 shows as 25; the stored records are unchanged
	/// because each one is a struct copy.
	/// </summary>
	public void GetHistorydatalist(List<GuPiaoPriceInfo> datelist)
	{
		int cout = historydatalist.Count;
		for( int i=0; i<cout; i++)
		{
			GuPiaoPriceInfo temp = historydatalist[i];
			temp.value *= 100.0f;
			datelist.Add(temp);
		}
	}

	/// <summary>
	/// Rebuilds 100 years of history from GlobaleData.GetBeginYear(), each rate drawn from
	/// GlobaleData.NormalRand around the previous rate plus a 0.01 to 0.03 drift, with 8 in 100
	/// years flagged bought and 5 in 100 sold; sellrate itself is left untouched.
	/// </summary>
	public void TestData()
	{
		historydatalist.Clear();
		int year = GlobaleData.GetBeginYear();
		int maxyear = year+maxdatacount;
		float data = 0.0f;
		long oldprice = GetBasePrice();
		for( int i=year; i<maxyear; i++ )
		{
			data = GlobaleData.NormalRand(data, UnityEngine.Random.Range(0.2f, 0.4f)) + UnityEngine.Random.Range(0.01f, 0.03f);
			// Floor keeps the price at or above 20% of base.
			data = Mathf.Max(-0.8f, data);
			PushHistoryData(i, data);
			if(UnityEngine.Random.Range(0, maxdatacount)<8)
				PushBuyData(i, 1);
			if(UnityEngine.Random.Range(0, maxdatacount)<5)
				PushSellData(i, 1);
		}
		long curprice = GetPriceByRate(data);
		Debug.Log(string.Format("{0}: {1}->{2}", GetName(), oldprice, curprice ));
	}

	public void ResetBuySellInfo()
	{
		int cout = historydatalist.Count;
		for( int i=0; i<cout; i++)
		{
			GuPiaoPriceInfo temp = historydatalist[i];
			temp.issell = false;
			temp.isbuy = false;
			// Records are structs, so the changed copy must be written back.
			historydatalist[i] = temp;
		}
	}

	private void PushHistoryData(int year, float v)
	{
		if( maxdatacount <= historydatalist.Count)
		{
			historydatalist.RemoveAt(0);
		}

		historydatalist.Add( new GuPiaoPriceInfo(year, v) );
	}

	/// <summary>
	/// Marks only the first record of that year and does nothing if the year is absent.
	/// </summary>
	public void PushBuyData(int year,int num)
	{
		int cout = historydatalist.Count;
		for( int i=0; i<cout; i++)
		{
			GuPiaoPriceInfo temp = historydatalist[i];
			if( temp.year == year ) 
			{
				temp.isbuy = true;
				historydatalist[i] = temp;
				break;
			}
		}
	}

	public void PushSellData(int year,int num)
	{
		int cout = historydatalist.Count;
		for( int i=0; i<cout; i++)
		{
			GuPiaoPriceInfo temp = historydatalist[i];
			if( temp.year == year ) 
			{
				temp.issell = true;
				historydatalist[i] = temp;
				break;
			}
		}
	}

	public long GetInitNum()
	{
		// Example: an enum value of 3 gives 588 + 3 * 16 = 636.
		int initnumber = 588;
		return initnumber+(int)GupiaoType*16;
	}

	public void InitHaveNum()
	{
		havenum = GetInitNum();
	}

	public void AddHaveNum(long num)
	{
		havenum += num;
	}

	public long GetShowNum()
	{
		// Holdings at or below the initial offset show as zero.
		long showvalue = havenum - GetInitNum();
		if( showvalue <= 0)
		{
			showvalue = 0;
		}
		return showvalue;
	}

	/// <summary>
	/// Weights the held shares at the old buy rate against the new ones at _curSellrate: holding
	/// 100 at 0.1 and buying 100 at 0.3 gives (110 + 130) / 200 - 1 = 0.2. With nothing held, the
	/// new rate is taken as is, and havenum is then reset to the offset plus the combined count.
	/// </summary>
	public void BuyEvent( long _curbuynum,float _curSellrate )
	{
		long curnum = 0;
		float curbuyrate = buyrate;
		float curSellrate = _curSellrate;
		if( 0 < GetShowNum() )
		{
			curnum = GetShowNum();
			curSellrate = ( curnum*(1.0f+curbuyrate) + _curbuynum*( 1.0f+_curSellrate ))/(_curbuynum+curnum)-1.0f;
		}

		buyrate = curSellrate;
		long temp = curnum+_curbuynum;
		InitHaveNum();
		AddHaveNum( temp );
	}

	public override string Save ()
	{
		string attr = string.Format(" type=\"{0}\" isopen=\"{1}\" havenum=\"{2}\" sellrate=\"{3}\" buyrate=\"{4}\" >"
		                            ,(int)GupiaoType, IsOpen?1:0,havenum,sellrate,buyrate);
		StringBuilder hislistbuild = new StringBuilder();
		int curcout = historydatalist.Count;
		for( int i=0; i<curcout; i++)
		{
			string temp = historydatalist[i].Save();
			hislistbuild.Append("\n");
			hislistbuild.Append(temp);
		}
		string hislistattr = hislistbuild.ToString();
		string hisdataelm = string.Format("<historydatalist>\n{0}\n</historydatalist>", hislistattr);

		string str = string.Format("<gupiaocell {0}\n{1}\n</gupiaocell>", attr, hisdataelm);
		return str;
	}
	
	public override void Open(XmlElement dateElm)
	{
		// Clearing first keeps old history from mixing with the loaded records.
		historydatalist.Clear();
		GupiaoType = (GuPiaoType)int.Parse(dateElm.GetAttribute("type"));
		IsOpen = int.Parse(dateElm.GetAttribute("isopen")) == 1;
		havenum = long.Parse(dateElm.GetAttribute("havenum"));
		sellrate = float.Parse(dateElm.GetAttribute("sellrate"));
		buyrate = float.Parse(dateElm.GetAttribute("buyrate"));
		// Each child of historydatalist becomes one record, in saved order.
		XmlNodeList hislist = dateElm.SelectSingleNode("historydatalist").ChildNodes;
		foreach( XmlElement elm in hislist )
		{
			GuPiaoPriceInfo hisinfo;
			hisinfo = new GuPiaoPriceInfo();
			hisinfo.Open(elm);
			historydatalist.Add(hisinfo);
		}
	}
	
	public override string GetName()
	{
		return PeopleInfoEnum.GetGuPiaoInfoStruct(GupiaoType).name;
	}
}
