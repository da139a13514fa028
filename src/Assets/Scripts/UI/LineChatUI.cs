/*
 * Shows a scrolling list of price charts, one cell per GuPiaoCellInfo. Init wires the list's
 * update and click callbacks, and Show(list) pushes the data before showing. For each cell,
 * OnUpdateCellInfo reads the price history and pads it to start at the window's first year. It
 * then sets the y-axis from the values' spread, builds year and percent labels, and passes points
 * with buy and sell flags to the LineChat component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LineChatUI : MonoBehaviour, IUIManager
{
    ScroViewList dateScroList;
    GuPiaoCellInfo selDateInfo;

    [SerializeField]
    private Image bgnode;
    [SerializeField]
    private Image topnode;
    [SerializeField]
    private Image downnode;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
        topnode.color = bgcolor;
        downnode.color = bgcolor;
    }
    public void Init() {
        dateScroList = transform.Find("list").GetComponent<ScroViewList>();
        
        dateScroList.InitInfo();
        dateScroList.onUpdateDelegate = OnUpdateCellInfo;
        dateScroList.onClickDelegate = DateCellClick;


        Hide();
    }

    public void Show() {
        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }
    public void Show(List<CellDataInfo> showlist)
    {
        dateScroList.UpdateShow(showlist,true);
        Show();
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    void OnUpdateCellInfo(ScroViewCell cell,CellDataInfo dataInfo)
    {
        FamilyManager fManager = Game.GameDataManager.FamilyM;
        GuPiaoCellInfo info = (GuPiaoCellInfo)dataInfo;
        {
            Text text = cell.transform.Find("title").GetComponent<Text>();
            text.text = string.Format(LgManager.GetLgById(645), info.GetName());
        }
        // Despite the names, the loop below lowers maxValue to the smallest value and raises
        // minVale to the largest.
        float maxValue = 99999f;
        float minVale = -1f;
        List<GuPiaoPriceInfo> datalist = new List<GuPiaoPriceInfo>();
        info.GetHistorydatalist(datalist);

        string debugstr = info.GetName() +":";
        for (int i = 0; i < datalist.Count; i++)
        {
            debugstr = string.Format("{0} <{1},{2}%>", debugstr, datalist[i].year, datalist[i].value);
        }
        Debug.Log(debugstr);
        int endyear = Game.GameDataManager.GetTimeInfo().year;
        int fixnum = 99;
        // The window covers the 100 years ending at the current year, cut at the game's begin
        // year. Example: current year 300 and begin year 250 give startyear max(201, 250) = 250.
        int startyear = Mathf.Max(endyear - fixnum, GlobaleData.GetBeginYear());
        int endtimeuse= startyear  + fixnum;
        // An empty history becomes a single zero point at the current year, so datalist[0] below
        // always exists.
        if(datalist.Count == 0)
        {
            Debug.Log(info.GetName() +  "datalist == 0 ");
            datalist.Add(new GuPiaoPriceInfo(endyear, 0));
        }
        int datafirstyear = datalist[0].year;
        // Zero points are inserted before the first recorded year, with index i - startyear
        // keeping them in year order. Example: first data year 253 and startyear 250 insert 250,
        // 251 and 252 at indices 0, 1 and 2.
        for(int i= startyear; i < datafirstyear; i++)
        {
            datalist.Insert(i - startyear, new GuPiaoPriceInfo(i, 0));
        }

        List<int> buydatas = new List<int>();
        List<int> selldatas = new List<int>();

        Vector2[] values = new Vector2[datalist.Count];
        for (int j = 0; j < values.Length; j++)
        {
            float v1 = datalist[j].value;
            if (v1 < maxValue)
            {
                maxValue = v1;
            }
            if (minVale < v1)
            {
                minVale = v1;
            }
            Vector2 v2 = new Vector2();
            // x is the point's index, not its year; the buy and sell lists hold 1 or 0 at the same
            // index.
            v2.x = j;
            v2.y = v1;
            values[j] = v2;
            buydatas.Add(datalist[j].isbuy?1:0);
            selldatas.Add(datalist[j].issell ? 1 : 0);
        }
        float delta = 20f;
        // A spread under 10 is widened by 20 each way, then the axis adds a 20 margin and rounds
        // down to a multiple of 5. Example: values 40 to 45 become 20 to 65, giving an axis of 0
        // to floor(85/5)*5 = 85; values 12.3 to 57 give -10 to 75.
        if (Mathf.Abs(minVale - maxValue) < 10f)
        {
            minVale += delta;
            maxValue -= delta;
        }

        float showValueMin = Mathf.Floor((maxValue - delta) / 5f) * 5f;
        float showValueMax = Mathf.Floor((minVale + delta)/5f )* 5f;

        LineChat linechar = cell.transform.Find("linechat").GetComponent<LineChat>();
        linechar.axleMinValue.y = showValueMin;
        linechar.axleMaxValue.y = showValueMax;
        if (minVale < maxValue)
        {
            showValueMin = 0f;
            showValueMax = 100f;
            linechar.axleMinValue.y = showValueMin;
            linechar.axleMaxValue.y = showValueMax;
        }
  
        float rangeValue = showValueMax - showValueMin;
        int valueStep = 5;
        List<string> titles = new List<string>();
        // Six labels 20 years apart, from startyear to startyear + 100.
        for (int i = 0; i < 6; i++)
        {
            titles.Add(string.Format("{0}", startyear + i * 20));
        }

        List<string> vtitles = new List<string>();
        for (int i = 0; i < valueStep; i++)
        {
            // Five evenly spaced percent labels, truncated to int; an axis of 0 to 85 gives 0, 21,
            // 42, 63 and 85.
            float v = showValueMin + i * (showValueMax - showValueMin) / (valueStep-1);
            int v2 = (int)v;
            vtitles.Add(string.Format("{0}%", v2));
        }
        linechar.UpdateTitle(titles, vtitles);
        linechar.Clear();
        linechar.AddDatas(values, buydatas, selldatas);
    }
    void DateCellClick(CellDataInfo dateInfo,int type)
    {
        this.selDateInfo = (GuPiaoCellInfo)dateInfo;
        if (this.selDateInfo == null)
        {
            return;
        }
    }
    public void SortClick(int type) {
       
    }
    public void BackClick() {
        Hide();
    }
};
