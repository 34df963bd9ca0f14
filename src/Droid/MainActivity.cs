/*
 * Launcher activity, fixed to landscape, that keeps the screen on, initialises Xamarin.Forms and
 * the mobile ads SDK, starts the ShowRewardedVideo activity and then loads the shared App.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using Xamarin.Forms;
using XLabs.Forms;
using DraneVik.MoreThanPoker.Droid;
using Xamarin.Forms.Platform.Android;
using Android.Gms.Ads;

namespace DraneVik.MoreThanPoker.Droid
{
    /// <summary>
    /// Because the activity handles orientation and screen size changes itself, rotating the device
    /// does not recreate it.
    /// </summary>
    [Activity(Label = "All In", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class MainActivity : XLabs.Forms.XFormsApplicationDroid
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);

            // Forms.Init must run before LoadApplication creates the shared App.
            Xamarin.Forms.Forms.Init(this, bundle);
            MobileAds.Initialize(ApplicationContext, "ca-app-pub-0000000000000000~0000000000");
            StartActivity(typeof(ShowRewardedVideo));
            LoadApplication(new App());
        }
    }
}
