/*
 * Shows a brief message to the user, for a short or long time.
 */
namespace DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces
{
    public interface IToast
    {
        void ShortAlert(string message);

        void LongAlert(string message);
    }
}
