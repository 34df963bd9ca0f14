/*
 * Shows a titled message popup and reports the user's yes-or-no choice through a stored bool
 * callback. The callback comes from the constructor or the second SetContent overload. Answer
 * passes the pressed button's value to the callback, then closes the top popup.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraneVik.MoreThanPoker.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuestionPopup : PopupPage
    {
        // Notifies container, that user has made a decision, given to him in this popup.
        // True if the answer is true
        Action<bool> QuestionDelegate;

        public QuestionPopup(Action<bool> questionDelegate)
        {
            QuestionDelegate = questionDelegate;

            InitializeComponent();
        }

        protected override Task OnAppearingAnimationEnd()
        {
            return Content.FadeTo(1, 200);
        }

        protected override Task OnDisappearingAnimationBegin()
        {
            return Content.FadeTo(1, 200);
        }

        public void Answer(object sender, EventArgs e)
        {
            // The sender must be a Button whose CommandParameter text parses as a bool, such as
            // "True" or "false"; other text makes Boolean.Parse throw before the callback runs.
            bool result = Boolean.Parse((sender as Button).CommandParameter.ToString());

            // Invoke delegate.
            QuestionDelegate.Invoke(result);

            // Close popup.
            PopupNavigation.PopAsync();
        }

        public void SetContent(string title, string text, bool isQuestion = false)
        {
            PopupTitle.Text = title;
            PopupText.Text = text;
        }

        public void SetContent(string title, string text, Action<bool> questionDelegate, bool isQuestion = false)
        {
            // Replaces the constructor's callback, so later answers reach only this one.
            QuestionDelegate = questionDelegate;
            PopupTitle.Text = title;
            PopupText.Text = text;
        }
    }
}
