// Stand-in for Google Mobile Ads, an ad service that can't be had here: no network; a load
// reports loaded on the main looper, and showing prints the ad and reports it closed.
using System;
using Android.Content;
using Android.OS;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context context, string applicationCode)
        {
        }

        public static Reward.IRewardedVideoAd GetRewardedVideoAdInstance(Context context)
        {
            return new Reward.RewardedVideoAd();
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}

namespace Android.Gms.Ads.Reward
{
    public interface IRewardedVideoAdListener
    {
        void OnRewardedVideoAdLoaded();

        void OnRewardedVideoAdClosed();

        void OnRewardedVideoAdFailedToLoad(int errorCode);
    }

    public interface IRewardedVideoAd
    {
        IRewardedVideoAdListener RewardedVideoAdListener { get; set; }

        void LoadAd(string adUnitId, AdRequest request);

        void Show();
    }

    internal class RewardedVideoAd : IRewardedVideoAd
    {
        public IRewardedVideoAdListener RewardedVideoAdListener { get; set; }

        public void LoadAd(string adUnitId, AdRequest request)
        {
            Looper.MainLooper.Post(_ => RewardedVideoAdListener.OnRewardedVideoAdLoaded(), null);
        }

        public void Show()
        {
            Console.WriteLine("ad: rewarded video");
            RewardedVideoAdListener.OnRewardedVideoAdClosed();
        }
    }
}
