/*
 * Shows a question popup that highlights a stored answer choice once its opening animation ends.
 * It reports back through one callback, sending either the tapped answer or a plain close.
 * Answering sets a flag before dismissing the page, so the close path does not also fire the
 * callback.
 */
using System;
using DraneVik.MoreThanPoker.Models;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraneVik.MoreThanPoker.Popups
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Popup : PopupPage
	{
		private Action<object, string, PopupAction, AnswerModel> callback;
		private object sender;
		private string parameters;
		private AnswerModel answerModel;
		private bool questionAnswered;

		public Popup(object sender, string param, AnswerModel model, Action<object, string, PopupAction, AnswerModel> callback)
		{
			this.callback = callback;
			this.sender = sender;
			this.parameters = param;
			this.answerModel = model;
			this.InitializeComponent();
		}

		protected override System.Threading.Tasks.Task OnAppearingAnimationEnd()
		{
			if (answerModel != null) {
				QuestionId.Text = answerModel.QuestionId.ToString();
				if (answerModel.AnswerChoice == "A") {
					A.TextColor = new Color(0, 255, 0);
				} else if (answerModel.AnswerChoice == "B") {
					B.TextColor = new Color(0, 255, 0);
				} else {
					C.TextColor = new Color(0, 255, 0);
				}
			}
			PopupBackground.FadeTo(1, 200);
			return Content.ScaleTo(1, 200);
		}

		protected override System.Threading.Tasks.Task OnDisappearingAnimationBegin()
		{
			if (!questionAnswered) {
				// Closing without answering passes a null model.
				callback(sender, parameters, PopupAction.CLOSE, null);
			}
			return Content.ScaleTo(1, 200);
		}

		public void FetchQuestion(object sender, EventArgs e)
		{
		}

		public void AnswerQuestion(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(QuestionId.Text))
				return;
			string selectedAnswer = (string)(sender as Button).CommandParameter;
			int questionId;
			// A non-numeric id, such as "abc", returns without calling back or closing.
			if (!int.TryParse(QuestionId.Text, out questionId))
				return;
			AnswerModel answerModel = new AnswerModel() { QuestionId = questionId, AnswerChoice = selectedAnswer };
			callback(this.sender, parameters, PopupAction.ANSWER, answerModel);
			// Set before PopAsync starts the disappearing animation, so CLOSE does not follow
			// ANSWER.
			questionAnswered = true;
			PopupNavigation.PopAsync(true);
		}
	}
}
