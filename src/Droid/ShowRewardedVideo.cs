using Android.App;
using Android.Gms.Ads;
using Android.Gms.Ads.Reward;
using Android.OS;

namespace DraneVik.MoreThanPoker.Droid
{
    /// <summary>
    /// Shows one rewarded video ad as soon as it has loaded, and finishes when it closes or fails
    /// to load.
    /// </summary>
    [Activity(Label = "All In", Theme = "@style/MainTheme")]
    public class ShowRewardedVideo : Activity, IRewardedVideoAdListener
    {
        private IRewardedVideoAd rewardedVideoAd;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            rewardedVideoAd = MobileAds.GetRewardedVideoAdInstance(this);
            rewardedVideoAd.RewardedVideoAdListener = this;
            rewardedVideoAd.LoadAd("ca-app-pub-0000000000000000/0000000000", new AdRequest.Builder().Build());
        }

        public void OnRewardedVideoAdLoaded()
        {
            rewardedVideoAd.Show();
        }

        public void OnRewardedVideoAdClosed()
        {
            Finish();
        }

        public void OnRewardedVideoAdFailedToLoad(int errorCode)
        {
            Finish();
        }
    }
}
