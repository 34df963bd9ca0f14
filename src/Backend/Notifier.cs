/*
 * Fetches the platform's IToast implementation on every call and shows the message as a short or a
 * long toast.
 */
using DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces;
using Xamarin.Forms;

namespace DraneVik.MoreThanPoker.Backend
{
    public class Notifier
    {
        public static void ShortMessage(string message)
        {
            var toastService = DependencyService.Get<IToast>();
            toastService.ShortAlert(message);
        }

        public static void LongMessage(string message)
        {
            var toastService = DependencyService.Get<IToast>();
            toastService.LongAlert(message);
        }
    }
}
