/*
 * Menu screen whose buttons open the FangchanUI, ShiYanUI and GanHuoUI screens through
 * Game.Instance without hiding this one; BackClick refreshes the main game view and then hides it.
 */
using UnityEngine;
using UnityEngine.UI;


public class MoreUI : MonoBehaviour, IUIManager
{
    [SerializeField]
    private Image bgnode;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }

    public void Init() {
        Hide();
    }

    public void Show() {
        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }
    
    public void Hide() {
        gameObject.SetActive(false);
    }
    public void BackClick()
    {
        Game.Instance.UpdateInfo();
        Hide();
    }
    public void FangChangClick()
    {
        Game.Instance.FangchanUI.Show();
    }
    public void SHiYanshiClick()
    {
        Game.Instance.ShiYanUI.Show();
    }
    public void GanHuoCLick()
    {
        Game.Instance.GanHuoUI.Show();
    }
};
