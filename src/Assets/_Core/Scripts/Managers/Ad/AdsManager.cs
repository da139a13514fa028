/*
 * Runs rewarded ads for the game as a singleton MonoBehaviour. Start builds one ad cell per reward
 * code id and sets AdsLoadPlayEvent as each cell's myloadPlayEvent; Start itself loads nothing.
 * PlayAds stores the request in palyAdsInfo and plays the first ready cell. If no cell is ready,
 * it starts a load and reports loadError at once. Cell events then update that shared request, and
 * PlayAdsFinish reports the result through the request's callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Android;
using UnityEngine.Events;
using ByteDance.Union;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last instance to wake is the one others reach.
    /// </summary>
    public static AdsManager Instance;
    /// <summary>
    /// The request being served. PlayAds sets it, and AdsLoadPlayEvent and PlayAdsFinish write and
    /// read its state, so a second PlayAds replaces it.
    /// </summary>
    private PalyAdsInfo palyAdsInfo;

    public static string adsappid = "YOUR_APP_ID";
    private string[] fullScreencodeIdStr = new string[] {
        "123456"
    };

    private string[] rewardcodeIdStr = new string[] {
        "YOUR_REWARD_CODE_ID"
    };

    private string splashcodeIdstr = "1234569";
    private string bannercodeIdstr = "1234569";


    AdsCellBaseInfo splashcellinfo = null;
    AdsCellBaseInfo bannercellinfo = null;

    private List<AdsCellBaseInfo> adsCellInfoList = new List<AdsCellBaseInfo>();

    [SerializeField]
    public Text information;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Requests only the permissions not yet granted. The loop does not wait for the user's answer.
    /// </summary>
    public static void GetPremission()
    {
        List<string> p = new List<string>()
        {
            "android.permission.ACCESS_COARSE_LOCATION",//定位权限
            "android.permission.READ_EXTERNAL_STORAGE", //文件读写权限
            "android.permission.WRITE_EXTERNAL_STORAGE",
            "android.permission.READ_PHONE_STATE", //手机信息权限
        };

        for (var i = 0; i < p.Count; i++)
        {
            if (!Permission.HasUserAuthorizedPermission(p[i]))
                Permission.RequestUserPermission(p[i]);
        }
    }

    //initSdk
    public void initSDK()
    {
        //SDK初始化
        Debug.Log("Developer Version of the runtime: " + Application.unityVersion);
        Debug.Log("Developer init sdk");
        Debug.Log(" Developer Screen size : {" + Screen.width + ", " + Screen.height + "}");
    }


    void Start()
    {
        GetPremission ();
        initSDK();

        // Only reward ids become cells, so the list holds one rewarded-video cell per entry of
        // rewardcodeIdStr.
        int count = rewardcodeIdStr.Length;

        for (int i = 0; i < count; i++)
        {
            AdsCellInfo_GroMore cellinfo = new AdsCellInfo_GroMore(AdsType.AdsType_rewardVideo, rewardcodeIdStr[i]);
            cellinfo.ShowType = 0;
            cellinfo.myloadPlayEvent = AdsLoadPlayEvent;
            adsCellInfoList.Add(cellinfo);
        }
        Debug.Log("init ads");
    }

    /// <summary>
    /// Turns cell events into the request's result. Load errors are only logged, and playOk is only
    /// recorded, so the result waits for close. At close the result becomes playOk if verification
    /// came, else playError. A play error is reported right away.
    /// </summary>
    private void AdsLoadPlayEvent(AdsCellBaseInfo cellInfo, AdsState state)
    {
        if (state == AdsState.AdsState_loadStart)
        {
            return;
        }
        else if (state == AdsState.AdsState_loadError)
        {
            Debug.Log("！！！！加载广告错误");
        }
        else if (state == AdsState.AdsState_playOk)
        {
            palyAdsInfo.isPlayOk = true;
            palyAdsInfo.asdState = state;
        }
        else if (state == AdsState.AdsState_playError)
        {
            palyAdsInfo.asdState = state;

            StartCoroutine(AdsFinishEvent_zixiancheng());
        }
        else // close
        {
            if (palyAdsInfo.isPlayOk)
            {
                palyAdsInfo.asdState = AdsState.AdsState_playOk;

                StartCoroutine(AdsFinishEvent_zixiancheng());
            }
            else
            {
                palyAdsInfo.asdState = AdsState.AdsState_playError;

                StartCoroutine(AdsFinishEvent_zixiancheng());
            }
            // After a close, starts loading the next ad so a later PlayAds can find a ready cell.
            Ready();
        }
    }

    /// <summary>
    /// Waits one frame, then runs PlayAdsFinish.
    /// </summary>
    IEnumerator AdsFinishEvent_zixiancheng()
    {
        yield return null;
        PlayAdsFinish();
    }

    /// <summary>
    /// Returns if any cell is loaded. Otherwise it starts loading only the first unloaded cell, so
    /// with cells [unloaded, unloaded] only the first gets Ready().
    /// </summary>
    public void Ready()
    {
        int count = adsCellInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            AdsCellBaseInfo cellInfo = adsCellInfoList[i];
            if (cellInfo.IsReday())
            {
                return;
            }
        }

        for (int i = 0; i < count; i++)
        {
            AdsCellBaseInfo cellInfo = adsCellInfoList[i];
            if (!cellInfo.IsReday())
            {
                cellInfo.Ready();
                break;
            }
        }
    }
 

    /// <summary>
    /// 关闭广告
    /// </summary>
    public void CloseAds()
    {
        Debug.Log("closeAds");
    }

    

    /// <summary>
    /// 播放广告
    /// </summary>
    public void PlayAds(PalyAdsInfo info)
    {
        // Reset so a verified earlier play does not count for this request.
        palyAdsInfo = info;
        palyAdsInfo.isPlayOk = false;

        int count = adsCellInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            AdsCellBaseInfo cellInfo = adsCellInfoList[i];
            if (cellInfo.IsReday())
            {
                cellInfo.Play();
                return;
            }
        }
        // No cell was loaded: start a load for a later call and report loadError for this one now.
        Ready();


        palyAdsInfo.asdState = AdsState.AdsState_loadError;
        PlayAdsFinish();
    }

    /// <summary>
    /// On playOk, hides the log text and counts the play. Any other state shows the text for that
    /// state. The callback runs in both cases when set.
    /// </summary>
    private void PlayAdsFinish()
    {
        if (palyAdsInfo.asdState == AdsState.AdsState_playOk)
        {
            Game.Instance.LogTextUI.ForceHide();
            Game.GameDataManager.ChengJiuM.PlayAdsCount++;
        }

        if (palyAdsInfo.asdState != AdsState.AdsState_playOk)
        {
            Game.Instance.LogTextUI.Show(LgManager.GetPlayAdsLog(palyAdsInfo.asdState), LogType.LogType_error);
        }

        if (palyAdsInfo.palyAdsCallBack != null)
        {
            palyAdsInfo.palyAdsCallBack(palyAdsInfo);
        }
    }
}
