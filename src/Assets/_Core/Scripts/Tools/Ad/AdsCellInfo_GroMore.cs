/*
 * Wraps the rewarded-video API for one code id and turns its listener callbacks into AdsState
 * values passed to LoadFinish. Ready starts a load only for the reward type, and the load listener
 * sets rewardVideoAdLoadSuccess once the video is cached. Play shows the video and clears that
 * flag, and IsReday reports it. A fresh interaction listener per show reports playOk on a verified
 * reward, playError on a failed show and close on close. The nested listeners write the cell's
 * private flag directly.
 */
using UnityEngine;
using System;

namespace ByteDance.Union
{
    public class AdsCellInfo_GroMore : AdsCellBaseInfo
    {
        /// <summary>
        /// True only from OnRewardVideoAdCached until the next show or close. An ad that has only
        /// fired OnRewardVideoAdLoad does not count as ready.
        /// </summary>
        private bool rewardVideoAdLoadSuccess = false;

        private AndroidJavaObject mAdManager = null;
        private AndroidJavaObject activity = null;

        public AdsCellInfo_GroMore(AdsType _type, string _adsId)
        {
            type = _type;
            adsId = _adsId;
            IsRedayIng = false;
        }

        public override bool IsReday()
        {
            return rewardVideoAdLoadSuccess;
        }

        /// <summary>
        /// Only the reward-video type loads. For other types Ready and Play do nothing, and since
        /// only the reward listener sets the flag, IsReday stays false for them.
        /// </summary>
        public override void Ready()
        {
            switch (type)
            {
                case AdsType.AdsType_fullScreenVideoAd:
                    break;
                case AdsType.AdsType_rewardVideo:
                    LoadVideo();
                    break;
                case AdsType.AdsType_splashAd:
                    break;
                case AdsType.AdsType_banner:
                    break;
                default:
                    break;
            }

        }

        public override void Play()
        {
            switch (type)
            {
                case AdsType.AdsType_fullScreenVideoAd:
                    break;
                case AdsType.AdsType_rewardVideo:
                    ShowVideo();
                    break;
                case AdsType.AdsType_splashAd:
                    break;
                case AdsType.AdsType_banner:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Load callbacks for one LoadVideo call. An error passes loadError to LoadFinish, and only
        /// caching marks the cell ready.
        /// </summary>
        private sealed class RewardVideoAdListener : ABURewardVideoAdCallback
        {
            AdsCellInfo_GroMore adsCellInfo;
            public RewardVideoAdListener(AdsCellInfo_GroMore cellinfo)
            {
                adsCellInfo = cellinfo;
            }

            public void OnError(int code, String message)
            {
                string str = "OnRewardVideoAdLoadError-- code : "+code +"--message : "+message+"--adsid"+ adsCellInfo.adsId;
                Debug.LogError("<Unity Log>..." + str);
                adsCellInfo.LoadFinish(AdsState.AdsState_loadError);
            }
            public void OnRewardVideoAdLoad(object ad)
            {
                Debug.Log("<Unity Log>...OnRewardVideoAdLoad");
            }

            public void OnRewardVideoAdCached()
            {
                Debug.Log("<Unity Log>...OnRewardVideoCached");
                adsCellInfo.rewardVideoAdLoadSuccess = true;
            }
        }

        /// <summary>
        /// Callbacks for one ShowVideo call, reporting the play's outcome to the owning cell.
        /// </summary>
        private sealed class RewardAdInteractionListener : ABURewardAdInteractionCallback
        {
            AdsCellInfo_GroMore adsCellInfo;
            public RewardAdInteractionListener(AdsCellInfo_GroMore cellinfo)
            {
                adsCellInfo = cellinfo;
            }

            /// <summary>
            /// Builds a message but neither logs nor reports it.
            /// </summary>
            public void OnViewRenderFail(int code, string message)
            {
                string str = "code : " + code + "--message = "+ message; 
            }

            public void OnRewardVerifyFail()
            {
                Debug.Log("<Unity Log>...OnRewardVerifyFail");
            }

            public void OnAdShow()
            {
                Debug.Log("<Unity Log>...expressRewardAd show");
                // Clears the flag again when the ad actually shows, then logs the network, eCPM
                // and rit id of the ad that was served.
                adsCellInfo.rewardVideoAdLoadSuccess = false;

                String ecpm = ABURewardVideoAd.GetPreEcpm();
                String adNetworkRitId = ABURewardVideoAd.GetAdNetworkRitId();
                ABUAdnType adNetworkPlatFormId = ABURewardVideoAd.GetAdNetworkPlaformId();

                Debug.Log("<Unity Log>...Best RewardVideoAd adnType:" + adNetworkPlatFormId + ", ecpm:" + ecpm + ",  ritID:" + adNetworkRitId);
            }

            public void OnAdVideoBarClick()
            {
                Debug.Log("<Unity Log>...expressRewardAd bar click");
            }

            public void OnAdClose()
            {
                adsCellInfo.rewardVideoAdLoadSuccess = false;
                Debug.Log("<Unity Log>...expressRewardAd close");
                // Reports close. The handler decides the final result from whether playOk came
                // earlier.
                adsCellInfo.LoadFinish(AdsState.AdsState_close);
            }

            public void OnVideoComplete()
            {
                Debug.Log("<Unity Log>...expressRewardAd complete");
            }

            /// <summary>
            /// Only logs; no state is passed to LoadFinish here.
            /// </summary>
            public void OnVideoError(int errCode, string errMsg)
            {
                String str = " < Unity Log > ...play error code:" + errCode + ",errMsg:" + errMsg;
                Debug.LogError(str);
            }

            public void OnRewardVerify(bool rewardVerify)
            {
                string str = "verify:" + rewardVerify;
                Debug.Log("<Unity Log>..." + str);
                // Only a true verification reports playOk. A false one is just logged, so the
                // result then rests on close alone.
                if (rewardVerify)
                {
                    adsCellInfo.LoadFinish(AdsState.AdsState_playOk);
                }
            }

            public void OnSkippedVideo()
            {
                string str = "expressrewardAd OnSkippedVideo for Android";
                Debug.Log("<Unity Log>..." + str);
            }

            public void OnWaterfallRitFillFail(string fillFailMessageInfo)
            {
                Debug.Log("<Unity Log>...fillFailMessageInfo:" + fillFailMessageInfo);
            }

            public void OnAdShowFailed(int errcode, string errorMsg)
            {
                Debug.Log("<Unity Log>...OnAdShowFailed Errcode:" + errcode + ", errMsg:" + errorMsg);
                // A failed show reports playError, which the manager reports immediately rather
                // than waiting for close.
                adsCellInfo.LoadFinish(AdsState.AdsState_playError);
            }

        }

        /// <summary>
        /// Starts an asynchronous load at 1080×1920 with a reward of 3, a fixed user id and express
        /// mode on, plus video options taken from the native ad manager. The outcome arrives
        /// through RewardVideoAdListener, not as a return value.
        /// </summary>
        public void LoadVideo()
        {
            ABUAdUnit adUnit = new ABUAdUnit.Builder()
                .SetCodeId(adsId)
                .SetImageAcceptedSize(1080, 1920)
                .SetRewardName("金币") // 奖励的名称
                .SetRewardAmount(3)  // 奖励的数量
                .SetUserID("user123")// 用户id,必传参数
                .SetMediaExtra("media_extra") // 附加参数，可选
                .SetExpressIfCan(true)    // 启动express模式
                .SetTTVideoOption(getRewardVideoTTVideoOption())    //根据广告平台规则，个性化定制广告行为
                .Build();
            ABURewardVideoAd.LoadRewardVideoAd(adUnit, new RewardVideoAdListener(this));
            
        }

        public void ShowVideo()
        {
            ABURewardVideoAd.ShowRewardVideoAd(new RewardAdInteractionListener(this));
            // Cleared right after asking for the show, so IsReday is false even before OnAdShow
            // fires.
            rewardVideoAdLoadSuccess = false;
        }



        /// <summary>
        /// Fetches the native ad manager once and caches it in mAdManager. Each call then asks it,
        /// by Java method name, for a new option object built from the two flags.
        /// </summary>
        private AndroidJavaObject getFullVideoOrFeedTTVideoOption(bool useExpress2IfCanForGDT, bool muted)
        {
            if (mAdManager == null)
            {
                mAdManager = ABUAdSDK.GetAdManager();
            }
            AndroidJavaObject ttVideoOption = mAdManager.Call<AndroidJavaObject>("getTTVideoOption",
                    useExpress2IfCanForGDT, muted);
            return ttVideoOption;
        }

        /// <summary>
        /// Same lazy fetch of mAdManager, then asks for the reward video option that LoadVideo
        /// passes to SetTTVideoOption.
        /// </summary>
        private AndroidJavaObject getRewardVideoTTVideoOption()
        {
            if (mAdManager == null)
            {
                mAdManager = ABUAdSDK.GetAdManager();
            }
            AndroidJavaObject builder = mAdManager.Call<AndroidJavaObject>("getRewardTTVideoOption");
            return builder;
        }

        /// <summary>
        /// Same lazy fetch, then returns the native ad options object from the ad manager.
        /// </summary>
        private AndroidJavaObject getAdmobNativeAdOptions()
        {
            if (mAdManager == null)
            {
                mAdManager = ABUAdSDK.GetAdManager();
            }
            AndroidJavaObject builder = mAdManager.Call<AndroidJavaObject>("getAdmobNativeAdOptions");
            return builder;
        }
    }
}
