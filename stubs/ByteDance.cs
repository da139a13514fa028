// GroMore 广告 SDK（ByteDance.Union）的替身：加载激励视频即报告已缓存；播放即报告展示，再过一段短视频的时长
// （引擎替身的时钟上，也在真实时间里）报告播完、奖励验证通过、关闭，都经由游戏自己的监听器。不收费，不买任何东西。
using UnityEngine;

namespace ByteDance.Union
{
    public enum ABUAdnType { ABUAdnNone, ABUAdnPangle }

    public interface ABURewardVideoAdCallback
    {
        void OnRewardVideoAdLoad(object ad);
        void OnRewardVideoAdCached();
    }

    public interface ABURewardAdInteractionCallback
    {
        void OnAdShow();
        void OnVideoComplete();
        void OnRewardVerify(bool rewardVerify);
        void OnAdClose();
    }

    public class ABUAdUnit
    {
        public string codeId;

        public class Builder
        {
            readonly ABUAdUnit unit = new ABUAdUnit();
            public Builder SetCodeId(string id) { unit.codeId = id; return this; }
            /// <summary>
            /// These setters ignore their arguments in this stub, unlike the SDK builder, which
            /// keeps them; only the code id reaches the unit.
            /// </summary>
            public Builder SetImageAcceptedSize(int w, int h) { return this; }
            public Builder SetRewardName(string name) { return this; }
            public Builder SetRewardAmount(int amount) { return this; }
            public Builder SetUserID(string id) { return this; }
            public Builder SetMediaExtra(string extra) { return this; }
            public Builder SetExpressIfCan(bool express) { return this; }
            public Builder SetTTVideoOption(AndroidJavaObject option) { return this; }
            public ABUAdUnit Build() { return unit; }
        }
    }

    public static class ABUAdSDK
    {
        public static AndroidJavaObject GetAdManager() { return new AndroidJavaObject(); }
    }

    public static class ABURewardVideoAd
    {
        // 一段短视频的时长（秒）
        public const float VideoLength = 5f;
        static ABUAdUnit loaded;

        public static void LoadRewardVideoAd(ABUAdUnit unit, ABURewardVideoAdCallback callback)
        {
            loaded = unit;
            // Load and cache are reported at once inside this call, with no network request,
            // whereas the SDK reports them later when the ad has arrived.
            callback.OnRewardVideoAdLoad(unit);
            callback.OnRewardVideoAdCached();
        }

        public static void ShowRewardVideoAd(ABURewardAdInteractionCallback callback)
        {
            Debug.Log("播放激励视频 " + loaded?.codeId);
            callback.OnAdShow();
            System.DateTime begin = System.DateTime.Now;
            EngineLoop.Schedule(VideoLength, () => Finish(callback, begin), callback, false, true);
        }

        // 视频在真实时间里也要放完
        static void Finish(ABURewardAdInteractionCallback callback, System.DateTime begin)
        {
            if ((System.DateTime.Now - begin).TotalSeconds < VideoLength)
            {
                EngineLoop.Schedule(0, () => Finish(callback, begin), callback, false, true);
                return;
            }
            callback.OnVideoComplete();
            callback.OnRewardVerify(true);
            callback.OnAdClose();
        }

        public static string GetPreEcpm() { return "0"; }
        public static string GetAdNetworkRitId() { return loaded?.codeId; }
        public static ABUAdnType GetAdNetworkPlaformId() { return ABUAdnType.ABUAdnPangle; }
    }
}
