// Stand-in for Rg.Plugins.Popup, which no package source serves here: popup pages kept on a stack
// whose top is the one on screen, with the page lifecycle the plug-in runs on push and pop.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        protected virtual Task OnAppearingAnimationEnd()
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnDisappearingAnimationBegin()
        {
            return Task.CompletedTask;
        }

        internal Task AppearingAnimationEnd()
        {
            return OnAppearingAnimationEnd();
        }

        internal Task DisappearingAnimationBegin()
        {
            return OnDisappearingAnimationBegin();
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        private static readonly List<PopupPage> stack = new List<PopupPage>();

        public static IReadOnlyList<PopupPage> PopupStack => stack;

        internal static async Task PushAsync(PopupPage page)
        {
            stack.Add(page);
            page.SendAppearing();
            await page.AppearingAnimationEnd();
        }

        /// <summary>
        /// The animate flag is ignored and no animation runs, while in the plug-in it decides
        /// whether the page animates out.
        /// </summary>
        public static async Task PopAsync(bool animate = true)
        {
            var page = stack[stack.Count - 1];
            await page.DisappearingAnimationBegin();
            stack.Remove(page);
            page.SendDisappearing();
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
        {
            return PopupNavigation.PushAsync(page);
        }
    }
}
