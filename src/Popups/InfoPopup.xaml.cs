/*
 * A popup page that shows a title and text set through SetContent, and animates itself off the
 * popup stack when Close fires.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraneVik.MoreThanPoker.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoPopup : PopupPage
    {
        public InfoPopup ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// Awaits a 200 ms fade of the content to full opacity.
        /// </summary>
        protected override async System.Threading.Tasks.Task OnAppearingAnimationEnd()
        {
            await Content.FadeTo (1, 200);
        }

        protected override async System.Threading.Tasks.Task OnDisappearingAnimationBegin()
        {
            await Content.FadeTo (1, 200);
        }

        public void Close(object sender, EventArgs e){

            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync (true);
        }

        /// <summary>
        /// Call after construction, since InitializeComponent creates the named labels.
        /// </summary>
        public void SetContent(string title, string text, bool isQuestion = false)
        {
                PopupTitle.Text = title;
                PopupText.Text = text;
        }
    }
}
