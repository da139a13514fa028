/*
 * Shows a short status message that hides itself after 2.5 seconds. Show first kills any DOTween
 * sequence tagged showId, so a new message gets a fresh 2.5 seconds instead of being hidden by the
 * previous timer. ForceHide kills that sequence and hides at once.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class LogTextUI : MonoBehaviour, IUIManager
{
    private Text desText;
    public void SetBgColor(Color bgcolor)
    {
        
    }
    public void Init() {
        desText = transform.Find("des").GetComponent<Text>();
        Hide();
    }
    public void ForceHide() {
        string strid = "showId";
        DG.Tweening.DOTween.Kill(strid);
        Hide();
    }
    public void Show(string des,LogType type) {
        desText.text = des;
        if (type == LogType.log_normal)
        {
            // Dividing by 255 turns the 0 to 255 components into Unity's 0 to 1 range, giving an
            // opaque dark grey.
            desText.color = new Color(44, 44, 44, 255) / 255f;
        }
        else
        {
            desText.color = GlobaleData.GetRedColor();
        }
        Show();
        string strid = "showId";
        DG.Tweening.DOTween.Kill(strid);
        Sequence s;
         s = DOTween.Sequence();
        s.AppendInterval(2.5f).AppendCallback(()=> {
            Hide();
        });
        s.SetId(strid);
    }
    public void Show() {
        gameObject.SetActive(true);
        transform.SetAsLastSibling();
    }
    public void Hide() {
        gameObject.SetActive(false);
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
};
