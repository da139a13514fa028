/*
 * Fills the biography panel from the player's info every time Show runs, then activates it and
 * brings it to the front, so the text reflects the current state; Init only hides it. A dead
 * player gets the death date and age through text 341, while a living one shows only the birth
 * date. Record lines are joined with newlines, so no records leaves the text empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/* 传记：玩家的一生（姓名、生卒、享年）与经历记录；关闭只隐藏 */
public class DeathUI : MonoBehaviour, IUIManager
{
    [SerializeField] private Image bgnode;
    [SerializeField] private Text nameText;
    [SerializeField] private Text desText;
    [SerializeField] private Text recordText;

    public void SetBgColor(Color bgcolor)
    {
        bgnode.color = bgcolor;
    }

    public void Init()
    {
        Hide();
    }

    public void Show()
    {
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        nameText.text = string.Format("{0}({1})", player.GetName(), LgManager.GetSex(player.Sex));
        if (player.IsDead())
        {
            desText.text = string.Format(LgManager.GetLgById(341), LgManager.GetTimeInfo(player.DateOfDead), player.Age());
        }
        else
        {
            desText.text = LgManager.GetTimeInfo(player.DateOfBirth);
        }

        List<RecordInfo> recordlist = new List<RecordInfo>();
        player.GetRecordInfo(ref recordlist);
        List<string> lines = new List<string>();
        for (int i = 0; i < recordlist.Count; i++)
        {
            lines.Add(recordlist[i].GetString());
        }
        recordText.text = string.Join("\n", lines);

        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void BackClick()
    {
        Hide();
    }
}
