/*
 * Holds the popup background image, made implicitly from the file name popup_background.png.
 */
using Xamarin.Forms;

namespace DraneVik.MoreThanPoker
{
    public class PopupViewModel
    {
        public ImageSource PopupBackground { get; } = "popup_background.png";
    }
}
