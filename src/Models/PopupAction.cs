/*
 * Two values that tell which action a popup is for.
 */
namespace DraneVik.MoreThanPoker.Models
{
    public enum PopupAction
    {
        CLOSE,
        ANSWER
    }
}
