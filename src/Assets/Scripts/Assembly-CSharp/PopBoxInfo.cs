/*
 * Describes one popup for PopBox.Show: its texts, button titles, click and slider callbacks, and
 * number-picker bounds. Build it with the string constructor, which sizes btnTitle to btnSize with
 * empty titles and sets a range of 1 to 100 starting at 1; a default struct leaves btnTitle null.
 */
using UnityEngine.Events;

public struct PopBoxInfo
{
    public string title;

    public string des;

    public string[] btnTitle;

    public PopBoxDelegate onClickEvent;

    public bool isShowMoney;

    public bool isShowClose;

    public bool IsShowNumBtn;

    public long curNum;

    public long minNum;

    public long maxNum;

    public PopBoxSliderDelegate onNumClickEvent;

    public bool isReport;

    public static int btnSize = 4;

    public PopBoxInfo(string _title)
    {
        this.title = _title;
        this.des = string.Empty;
        this.btnTitle = new string[btnSize];
        for (int i = 0; i < btnSize; i++)
        {
            this.btnTitle[i] = string.Empty;
        }
        this.onClickEvent = null;
        this.isShowMoney = false;
        this.IsShowNumBtn = false;
        this.minNum = 1L;
        this.curNum = this.minNum;
        this.maxNum = 100L;
        this.onNumClickEvent = null;
        this.isReport = true;
        this.isShowClose = false;
    }
}
