/*
 * Shows one game entry and, when clicked, opens the store address that matches the running
 * platform.
 */
using UnityEngine;
using UnityEngine.UI;

public class OtherGameCell : MonoBehaviour
{
    private GameType gametype;

    public string gamename;

    public string iconfile;

    public string url_tap;

    public string url_haoyou;

    public string url_ios;

    public void UpdateInfo()
    {
        Text nameText = base.transform.Find("name").GetComponent<Text>();
        nameText.text = this.gamename;
        // Builds the Resources path from the icon name, e.g. icon-9 becomes othergame/icon-9.
        string path = string.Format("{0}{1}", "othergame/", this.iconfile);
        Sprite iconSprite = (Sprite)Resources.Load(path, typeof(Sprite));
        Image image = base.transform.Find("icon").GetComponent<Image>();
        image.sprite = iconSprite;
    }

    /// <summary>
    /// Two of the platform cases share url_tap. A platform with no case, or a chosen address equal
    /// to the empty string, falls back to url_tap.
    /// </summary>
    public void ClickEvent()
    {
        MyPlatformType platformType = Game.Instance.PlatformType;
        string url = string.Empty;
        switch (platformType)
        {
            case MyPlatformType.Platform_Tap:
                url = this.url_tap;
                break;
            case MyPlatformType.Platform_Ios:
                url = this.url_ios;
                break;
            case MyPlatformType.Platform_haouyou:
                url = this.url_haoyou;
                break;
            case MyPlatformType.Platform_4399:
                url = this.url_tap;
                break;
        }
        if (url == string.Empty)
        {
            url = this.url_tap;
        }
        Application.OpenURL(url);
    }
}
