/*
 * Runs the dialog for renaming a child and choosing the father's or the mother's surname.
 * Show(child, father, mother) loads the name and sets the toggles. BtnClickEvent cleans and
 * filters the typed name; if the surname or name changed, it plays an ad whose successful callback
 * writes them into the child. FinishEditName then calls clickEvent and hides unless that callback
 * returns nonzero. Show and Hide both clear clickEvent, so a caller must set it after calling
 * Show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// InputUI passes the finish type (0 after a saved edit, 1 when nothing changed) and an empty
/// string; returning 0 lets the dialog hide.
/// </summary>
public delegate int InputInfoBoxDelegate(int type,string des);
public class InputUI : MonoBehaviour,IUIManager
{
    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Text contextText;
    [SerializeField]
    private Text manText;
    [SerializeField]
    private Text womanText;
    [SerializeField]
    private Text surnameText_en;
    [SerializeField]
    private Text surnameText_cn;

    private PeopleInfo childinfo;
    private PeopleInfo fatherinfo;
    private PeopleInfo motherinfo;
    private InputField inputfield;

    /// <summary>
    /// Id of the name last drawn by RandomName, or -1; a saved name is stored as this NameId if the
    /// text still matches that generated name.
    /// </summary>
    private int curNameId = -1;
    private string newnamestr=string.Empty;

    public InputInfoBoxDelegate clickEvent;

    [SerializeField]
    private GameObject fathernode;
    [SerializeField]
    private GameObject mothernode;
    [SerializeField]
    private Toggle followfather;
    [SerializeField]
    private Toggle followmother;

    [SerializeField]
    private Image bgnode;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }

    /// <summary>
    /// Must run before Show(child, father, mother), which writes to the inputfield found here; the
    /// two btnlist children get localized labels.
    /// </summary>
    public void Init() {
        Transform Plane = transform.Find("plane").transform;
        Transform _inputNode = Plane.Find("inputNode").transform;
        Transform _titleNode = _inputNode.Find("InputField");
        inputfield = _titleNode.GetComponent<InputField>();

        Transform _btnlist = Plane.Find("btnlist").transform;
        Transform _delbtn = _btnlist.Find("0").Find("Text");
        Text deltext = _delbtn.GetComponent<Text>();
        deltext.text = LgManager.GetLgById(10);

        Transform _comfirmbtn = _btnlist.Find("1").Find("Text");
        Text cftext = _comfirmbtn.GetComponent<Text>();
        cftext.text = LgManager.GetLgById(11);

        Hide();
    }

    public void Show() {
        gameObject.SetActive(true);
        transform.SetAsLastSibling();

        titleText.text = LgManager.GetLgById(572);
        contextText.text = LgManager.GetLgById(573);
        manText.text = LgManager.GetLgById(574);
        womanText.text = LgManager.GetLgById(575);
    }
    /// <summary>
    /// Type 0 picks the father, any other value the mother. The toggles are set opposite each
    /// other, and the surname fills the English or the Chinese slot with the other cleared. The
    /// chosen parent must be non-null, since its SurnameId is read directly.
    /// </summary>
    public void FollowSurName(int type)
    {
        bool isEnglish = Game.Instance.IsEnglish();
        
        string sname = string.Empty;
        if (type == 0)
        {
            followfather.isOn = true;
            followmother.isOn = false;
            sname = PeopleName.GetSurName(this.fatherinfo.SurnameId);
        }
        else
        {
            followfather.isOn = false;
            followmother.isOn = true;
            sname = PeopleName.GetSurName(this.motherinfo.SurnameId);
        }
        
        if (isEnglish)
        {
            this.surnameText_cn.text = string.Empty;
            this.surnameText_en.text = sname;
        }
        else {
            this.surnameText_cn.text = sname;
            this.surnameText_en.text = string.Empty;

        }
    }
    /// <summary>
    /// Resets curNameId and the pending name so nothing carries over from an earlier showing. The
    /// branches expect at least one parent: with no father, the mother's surname is read.
    /// </summary>
    public void Show(PeopleInfo child,PeopleInfo father,PeopleInfo mother) {
        this.curNameId = -1;
        this.newnamestr= string.Empty;
        this.childinfo = child;
        this.fatherinfo = father;
        this.motherinfo = mother;
        this.clickEvent = null;
        this.inputfield.text = child.GetNamestr();

        if (father != null && mother != null)
        {
            // When both parents exist, a child surname matching neither still selects the mother's
            // toggle.
            if (child.SurnameId == father.SurnameId)
            {
                FollowSurName(0);
            }
            else
            {
                FollowSurName(1);
            }

            this.fathernode.SetActive(true);
            this.mothernode.SetActive(true);
        }
        else if(father != null)
        {
            FollowSurName(0);
            this.fathernode.SetActive(true);
            this.mothernode.SetActive(false);
        }
        else
        {
            FollowSurName(1);
            this.fathernode.SetActive(false);
            this.mothernode.SetActive(true);
        }
        

        Show();
    }
    public void Hide() {
        gameObject.SetActive(false);

        this.clickEvent = null;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Replaces the special characters first, then returns what WordFilter.filter writes to its out
    /// parameter.
    /// </summary>
    string GetNewStr(string inputStr)
    {
        inputStr = DelSpecialStr(inputStr);
        string outStr = string.Empty;
        WordFilter.filter(inputStr, out outStr, 2, false, false,"*");
        return outStr;
    }
    /// <summary>
    /// Example: a&lt;b&gt;&amp;c becomes a-b--c.
    /// </summary>
    public static string DelSpecialStr(string inputStr)
    {
        inputStr = inputStr.Replace("'", "-");
        inputStr = inputStr.Replace("\"", "-");
        inputStr = inputStr.Replace("&", "-");
        inputStr = inputStr.Replace("<", "-");
        inputStr = inputStr.Replace(">", "-");
        return inputStr;
    }
    /// <summary>
    /// nType 1 cancels and hides; nType 0 with an empty field is ignored. The surname id is the
    /// father's if there is one, is replaced by the mother's when her toggle is on, and is
    /// otherwise 0. A changed surname or filtered name waits on an ad and PlayAds_EditName;
    /// otherwise the dialog finishes at once with type 1.
    /// </summary>
    public void BtnClickEvent(int nType) {
        if (nType == 1)
        {
            Hide();
            return;
        }
        if (nType == 0 && inputfield.text == string.Empty)
        {
            return;
        }
        this.newnamestr = GetNewStr(this.inputfield.text);
        string curnamestr = childinfo.GetNamestr();
        int surid = 0;
        if (fatherinfo != null)
        {
            surid = fatherinfo.SurnameId;
        }
        if (followmother.isOn)
        {
            surid = motherinfo.SurnameId;
        }
        int oldsurid = childinfo.SurnameId;
        if (surid != oldsurid||string.Compare(this.newnamestr,curnamestr)!=0)
        {
            PalyAdsInfo palyAds;
            palyAds = new PalyAdsInfo();
            palyAds.palyAdsCallBack = new PalyAdsDelegate(this.PlayAds_EditName);
            AdsManager.Instance.PlayAds(palyAds);

        }
        else
        {

            this.FinishEditName(1);
        }
    }
    /// <summary>
    /// Only AdsState_playOk applies the edit; other states leave the dialog open and the child
    /// unchanged. Example: RandomName drew id 7 and the text was kept, so NameId becomes 7 and
    /// NameStr is cleared; edited text goes to NameStr and NameId stays as it was.
    /// </summary>
    public void PlayAds_EditName(PalyAdsInfo palyAdsInfo)
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            //name
            int newnameId = -1;
            if (0 <= this.curNameId)
            {
                string gardennameStr = PeopleName.GetName(childinfo.Sex, this.curNameId);
                if (string.Compare(this.newnamestr, gardennameStr) == 0)
                {
                    newnameId = this.curNameId;
                }
            }

            //surname
            int surid = 0;
            if (fatherinfo != null)
            {
                surid = fatherinfo.SurnameId;
            }
            if (followmother.isOn)
            {
                surid = motherinfo.SurnameId;
            }
            childinfo.SurnameId = surid;
            if (0 <= newnameId)
            {
                childinfo.NameStr = string.Empty;
                childinfo.NameId = newnameId;
            }
            else
            {
                childinfo.NameStr = this.newnamestr;
            }

            FinishEditName(0);
        }
    }
    /// <summary>
    /// With no callback set, ret stays 0 and the dialog hides.
    /// </summary>
    public void FinishEditName(int type)
    {

        int ret = 0;
        if (type == 0)
        {
        }
        if (clickEvent != null)
        {
            ret = clickEvent.Invoke(type,string.Empty);
        }
        if (ret == 0)
        {
            Hide();
        }
    }
    public void RandomName() {
        this.curNameId = PeopleName.RandomName(childinfo.Sex);
        inputfield.text = PeopleName.GetName(childinfo.Sex, this.curNameId);
    }
};
