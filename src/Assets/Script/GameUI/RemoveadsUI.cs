/*
 * Lets the player enter a code, checks it with GlobaleData.IsVaildCDK against the key index from
 * Game.GameDataManager.ChengJiuM, and on a match stores the key, clears FuncUI.IsShowRemoveNode
 * and refreshes the game. Init must run before Show or BtnClickEvent, since it finds the text and
 * input field by child path, and it leaves the panel hidden.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RemoveadsUI : MonoBehaviour,IUIManager
{
    UnityEngine.UI.Text keyText;
    UnityEngine.UI.InputField inputfield;
    [SerializeField]
    UnityEngine.UI.Image bgnode;
    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }
    public void Init()
    {
        var planeNode = transform.Find("plane").transform;
         keyText = planeNode.Find("key").GetComponent<UnityEngine.UI.Text>();

        var inputNode = planeNode.Find("inputNode").transform;
        inputfield = inputNode.Find("InputField").GetComponent<UnityEngine.UI.InputField>();
        var btnlistNode = planeNode.Find("btnlist").transform;
        
        Hide();
    }

    private void UdpateInfo()
    {
        keyText.text = string.Empty;
    }
    public void Show()
    {
        UdpateInfo();
        gameObject.SetActive(true);
        // Moving to the last sibling draws the panel over the other children of its parent.
        transform.SetAsLastSibling();
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void Start()
    {
    }
    public void BtnClickEvent(int nType)
    {
        // Any button other than 0 just closes the panel, and button 0 with an empty entry does
        // nothing and leaves it open.
        if (nType != 0)
        {
            Hide();
            return;
        }
        if (nType==0 && inputfield.text==string.Empty)
        {
            return;
        }
        int ret = 0;
        int indexkey=Game.GameDataManager.ChengJiuM.GetKeyIndex();
        string key=inputfield.text;
        bool bfalg=GlobaleData.IsVaildCDK(indexkey,key);
        if (bfalg)
        {
            Game.GameDataManager.ChengJiuM.UpdateCDKey(key);
            Game.Instance.LogTextUI.Show("激活成功！", LogType.LogType_good);
            Game.Instance.FuncUI.IsShowRemoveNode=false;
            Game.Instance.UpdateInfo();
        }
        else
        {
            ret = -1;
            Game.Instance.LogTextUI.Show("激活码错误！", LogType.LogType_error);
        }

        // On a wrong code the panel stays open so the entry can be tried again.
        if (ret == 0)
        {
            Hide();
        }
    }

}
