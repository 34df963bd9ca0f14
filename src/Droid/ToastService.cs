/*
 * Android side of IToast: the assembly attribute registers it with Xamarin.Forms'
 * DependencyService, and each message becomes a toast on the application context.
 */
using Android.Widget;
using DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces;
using DraneVik.MoreThanPoker.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(ToastService))]
namespace DraneVik.MoreThanPoker.Droid
{
    public class ToastService : IToast
    {
        public void ShortAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
        }

        public void LongAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
        }
    }
}
