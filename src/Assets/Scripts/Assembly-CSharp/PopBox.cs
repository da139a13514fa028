/*
 * Runs one reusable modal popup; Init must run first, because it finds the child buttons and the
 * picker controls. Show(PopBoxInfo) keeps a copy of the description and shows only the buttons
 * that have a title, plus an optional money line, close button and number picker. A button click
 * goes to the caller's onClickEvent, and its return value decides the result: 0 hides the popup
 * and anything else keeps it open. Number edits flow from the input field through the slider into
 * curNum and onNumClickEvent.
 */
using BigInteger2;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PopBox : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Text titletext;

    [SerializeField]
    private Text destext;

    [SerializeField]
    private Text moneyText;

    [SerializeField]
    private Button closebtn;

    [SerializeField]
    private Image bgnode;

    private Transform numNode;

    private InputField inputfield;

    private Slider numslider;

    /// <summary>
    /// A copy of the struct passed to Show, so UpdateDes and the picker change this copy and not
    /// the caller's; btnTitle is still a shared array.
    /// </summary>
    private PopBoxInfo popBoxInfo;

    private Button[] funcBtn = new Button[PopBoxInfo.btnSize];

    public void SetBgColor(Color bgcolor)
    {
        this.bgnode.color = bgcolor;
    }

    /// <summary>
    /// Buttons are found by the child names 0 to btnSize-1 under plane/btnlist, so a button's index
    /// is its child name and the value reported to onClickEvent.
    /// </summary>
    public void Init()
    {
        Transform planeTrans = base.transform.Find("plane");
        Transform btnlistTrans = planeTrans.Find("btnlist").transform;
        for (int i = 0; i < PopBoxInfo.btnSize; i++)
        {
            this.funcBtn[i] = btnlistTrans.Find(i.ToString()).GetComponent<Button>();
        }
        this.numNode = planeTrans.Find("num").transform;
        this.inputfield = this.numNode.Find("Inputnum").GetComponent<InputField>();
        this.numslider = this.numNode.Find("slider").GetComponent<Slider>();
        this.Hide();
    }

    private void UpdateDesText(string strDes)
    {
        this.destext.text = this.popBoxInfo.des;
        if (this.popBoxInfo.isReport)
        {
        }
    }

    /// <summary>
    /// Cleans typed input: non-numeric text and negatives become 0, and values above maxNum become
    /// maxNum, e.g. 250 with a maxNum of 100 becomes 100. The slider clamps to its own range, so an
    /// input of 0 with a minNum of 1 ends as curNum 1.
    /// </summary>
    public void EndInputNumEvent()
    {
        long num;
        if (!long.TryParse(this.inputfield.text, out num))
        {
            num = 0L;
        }
        if (num < 0L)
        {
            num = 0L;
        }
        if (this.popBoxInfo.maxNum < num)
        {
            num = this.popBoxInfo.maxNum;
        }
        this.inputfield.text = num.ToString();
        this.numslider.value = num;
        this.OnSliderValueChange(num);
    }

    public void UpdateDes(string strDes)
    {
        this.popBoxInfo.des = strDes;
        this.UpdateDesText(strDes);
    }

    private void UpdateNum()
    {
        this.inputfield.text = this.popBoxInfo.curNum.ToString();
    }

    public string GetCurDes()
    {
        return this.popBoxInfo.des;
    }

    public long GetCurNum()
    {
        return this.popBoxInfo.curNum;
    }

    public bool IsShowIng()
    {
        return base.transform.gameObject.activeSelf;
    }

    public void Show()
    {
        base.transform.gameObject.SetActive(value: true);
        base.transform.SetAsLastSibling();
    }

    public void Hide()
    {
        base.transform.gameObject.SetActive(value: false);
    }

    /// <summary>
    /// A missing callback counts as 0, so the popup hides after the click.
    /// </summary>
    public void BtnClickEvent(int nType)
    {
        int ret = 0;
        if (this.popBoxInfo.onClickEvent != null)
        {
            ret = this.popBoxInfo.onClickEvent(nType);
        }
        if (ret == 0)
        {
            this.Hide();
        }
    }

    public void Show(PopBoxInfo info, int v = 0)
    {
        if (info.title == string.Empty || info.title == null)
        {
            info.title = LgManager.GetLgById(16);
        }
        this.popBoxInfo = info;
        this.titletext.text = info.title;
        this.UpdateDesText(info.des);
        for (int i = 0; i < PopBoxInfo.btnSize; i++)
        {
            Button button = this.funcBtn[i];
            Text btnText = button.transform.Find("Text").GetComponent<Text>();
            // Buttons with a null or empty title are hidden, so a caller enables a button just by
            // giving it a title.
            if (info.btnTitle[i] == string.Empty || info.btnTitle[i] == null)
            {
                button.gameObject.SetActive(value: false);
                continue;
            }
            button.gameObject.SetActive(value: true);
            btnText.text = info.btnTitle[i];
        }
        this.moneyText.gameObject.SetActive(info.isShowMoney);
        if (info.isShowMoney)
        {
            string moneyFormat = LgManager.GetLgById(13);
            this.moneyText.text = string.Format(moneyFormat, LgManager.GetLgById(14), string.Empty);
        }
        this.closebtn.gameObject.SetActive(info.isShowClose);
        this.numNode.gameObject.SetActive(info.IsShowNumBtn);
        if (info.IsShowNumBtn)
        {
            this.numslider.minValue = info.minNum;
            this.numslider.maxValue = info.maxNum;
            this.numslider.value = info.curNum;
            this.UpdateNum();
        }
        this.Show();
    }

    /// <summary>
    /// Reads the slider rather than the argument, so slider drags and EndInputNumEvent both end
    /// here. The value is truncated to long, stored, and then echoed to the input field and the
    /// callback.
    /// </summary>
    public void OnSliderValueChange(float value)
    {
        this.popBoxInfo.curNum = (long)this.numslider.value;
        this.UpdateNum();
        if (this.popBoxInfo.onNumClickEvent != null)
        {
            this.popBoxInfo.onNumClickEvent(this.popBoxInfo.curNum);
        }
    }
}
