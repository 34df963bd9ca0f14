/*
 * Holds the card back image, made implicitly from the file name card_back.png.
 */
using Xamarin.Forms;

namespace DraneVik.MoreThanPoker
{
    public class MainViewModel
    {
        public ImageSource CardBack { get; } = "card_back.png";
    }
}
