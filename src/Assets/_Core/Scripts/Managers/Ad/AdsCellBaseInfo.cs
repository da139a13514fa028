/// <summary>
/// Ad types and states, callback delegates, a request struct and an abstract ad unit. Subclasses
/// implement IsReday, Ready and Play, and report each load or play outcome through LoadFinish,
/// which forwards it with the unit itself to myloadPlayEvent.
/// </summary>
public enum AdsState
{
    AdsState_loadStart,
    AdsState_loadOk,
    AdsState_loadError,
    AdsState_playError,
    AdsState_close,
    AdsState_playNoTweenCount,
    /// <summary>
    /// Pinned to 100, apart from the 0..5 run of the other states.
    /// </summary>
    AdsState_playOk = 100,
}

public enum AdsType
{
    AdsType_rewardVideo,
    AdsType_fullScreenVideoAd,
    AdsType_splashAd,
    AdsType_banner,
}

public delegate void PalyAdsDelegate(PalyAdsInfo info);

public delegate void AdsLoadPlayDelegate(AdsCellBaseInfo cellInfo, AdsState state);

/* 一次播放广告的请求：结果状态与回调 */
public struct PalyAdsInfo
{
    public AdsState asdState;
    public bool isPlayOk;
    public PalyAdsDelegate palyAdsCallBack;
}

/* 广告单元的基类：加载与播放的状态都经 LoadFinish 报给 AdsManager */
public abstract class AdsCellBaseInfo
{
    public AdsType type;
    public string adsId;
    public bool IsRedayIng;
    public int ShowType;
    public AdsLoadPlayDelegate myloadPlayEvent;

    public abstract bool IsReday();

    public abstract void Ready();

    public abstract void Play();

    public void LoadFinish(AdsState state)
    {
        // With no listener set, the state is dropped silently.
        if (myloadPlayEvent != null)
        {
            myloadPlayEvent(this, state);
        }
    }
}
