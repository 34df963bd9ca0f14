/*
 * Runs the board of a seven-card quiz game whose cards carry poker names: Hole1 and Hole2, Flop1
 * to Flop3, Turn and River. Taps arrive in OnButtonClicked with a string parameter and go to
 * HandlePopup, which opens a card's Popup seeded with any answer already kept in
 * GameRules.QuestionAnswered. PopupCallback sends the player's choice to GameRules.AnswerQuestion
 * and writes it to that card's labels. Help turns the answered cards face up or face down again,
 * and ToggleShowDown turns all seven with correct or incorrect marks taken from
 * GameRules.ShowDown. Two flags, _answeredCardsTurned and _isShowDown, make each Help or ShowDown
 * tap undo the previous one, and StartNewGame clears both flags along with the board.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DraneVik.MoreThanPoker.Backend;
using DraneVik.MoreThanPoker.Models;
using DraneVik.MoreThanPoker.Popups;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraneVik.MoreThanPoker
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// True while a Help tap has left the answered cards face up. Each Help tap that finds at
        /// least one answer flips it, and StartNewGame sets it back to false. ToggleShowDown leaves
        /// it as it is in both of its branches.
        /// </summary>
        private bool _answeredCardsTurned;
        /// <summary>
        /// True from the end of the reveal in ToggleShowDown until the next toggle turns the cards
        /// back. It also keeps _showDownEnabled true, so that second toggle is allowed even though
        /// GameRules.EndCurrentGame has already run.
        /// </summary>
        private bool _isShowDown;

        /// <summary>
        /// Allowed once all seven cards hold an answer, and while the showdown is on the board, so
        /// that the next tap resets it.
        /// </summary>
        private bool _showDownEnabled => _isShowDown || GameRules.QuestionAnswered?.Count == 7;

        public MainPage()
        {
            // Builds the XAML tree, which sets the named elements such as Hole1, Help and
            // MainBackground that every other method here uses directly.
            InitializeComponent();
        }

        /// <summary>
        /// The cast assumes the event comes from a tap gesture whose command parameter is a string,
        /// such as a card name, "Help" or "ShowDown". Any other EventArgs type throws
        /// InvalidCastException. HandlePopup is async void, so this handler returns before any
        /// popup or animation has finished.
        /// </summary>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            HandlePopup(sender, (string)((TappedEventArgs)e).Parameter);
        }

        /// <summary>
        /// Asks for confirmation first, so StartNewGame runs only if the player accepts. Declining
        /// leaves the board and GameRules untouched.
        /// </summary>
        private async void StartNewCallback(object sender, EventArgs e)
        {
            await AskQuestion("Nova igra", "Želite li započeti novu igru?", StartNewGame);
        }

        /// <summary>
        /// After confirmation, Environment.Exit(0) ends the whole process with exit code 0, so
        /// nothing after it on this page runs.
        /// </summary>
        private async void ExitAppCallback(object sender, EventArgs e)
        {
            await AskQuestion("Izlaz", "Želite li izaći iz igre?", () => Environment.Exit(0));
        }

        /// <summary>
        /// Opens a QuestionPopup that runs onAccept when the player taps Da.
        /// </summary>
        private Task AskQuestion(string title, string text, Action onAccept)
        {
            // The callback gets true only when the player accepts, and only then is onAccept
            // invoked. The task returned below covers pushing the popup, not the player's reply,
            // so callers cannot await the action itself.
            var popup = new QuestionPopup(accepted =>
            {
                if (accepted)
                    onAccept();
            });
            // The title and text are set before the push, so they are in place when the popup
            // first appears.
            popup.SetContent(title, text);
            return Navigation.PushPopupAsync(popup);
        }

        /// <summary>
        /// Starts a new game and puts the board back as it was at the start.
        /// </summary>
        private void StartNewGame()
        {
            // A fresh GUID string becomes the game id, and it is assigned before
            // GameRules.StartNewGame is called.
            GameRules.GameId = Guid.NewGuid().ToString();
            GameRules.StartNewGame();
            // Both flags are cleared, so the next Help tap turns cards face up and the next
            // allowed ShowDown tap reveals rather than hides.
            _answeredCardsTurned = false;
            _isShowDown = false;

            // These are the same background and control opacities that the hide branch of
            // ToggleShowDown restores, with Help and ShowDown dimmed to 0.5 and Exit fully shown.
            MainBackground.Source = "rsz_pozadina_1.png";
            Help.Opacity = 0.5;
            Exit.Opacity = 1;
            ShowDown.Opacity = 0.5;

            // Relies on each Cards name matching an Image's x:Name and its companions named with
            // the suffixes Correct, Incorrect, QuestionId and Answer. Renaming an enum member or
            // an element breaks this lookup.
            foreach (var card in Enum.GetNames(typeof(Cards)))
            {
                // Rebinds the card's Source to CardBack, because a face-up turn in
                // AnimateCardDrawing assigned a file name directly instead of using the binding.
                this.FindByName<Image>(card).SetBinding(Image.SourceProperty, "CardBack");
                // Hides both result marks that a showdown may have left visible.
                this.FindByName<Image>(card + "Correct").Opacity = 0;
                this.FindByName<Image>(card + "Incorrect").Opacity = 0;
                // Empties and hides both labels, so old answers are not seen when a card is turned
                // again.
                foreach (var label in new[] { this.FindByName<Label>(card + "QuestionId"), this.FindByName<Label>(card + "Answer") })
                {
                    label.Text = "";
                    label.Opacity = 0;
                }
            }
        }

        /// <summary>
        /// Receives what the player did in a card's Popup; param is the card's name.
        /// </summary>
        private void PopupCallback(object sender, string param, PopupAction action, AnswerModel model)
        {
            // Only an answer changes anything. Every other PopupAction is ignored without touching
            // GameRules or the labels.
            if (action != PopupAction.ANSWER)
                return;

            // Enum.Parse turns the card name into its Cards value, and the int form is the key
            // under which GameRules keeps the answer. HandlePopup and ToggleShowDown read answers
            // by the same key.
            var result = GameRules.AnswerQuestion((int)Enum.Parse(typeof(Cards), param), model);
            // On failure the labels keep their previous text, and the player sees result.Title and
            // result.Message in an InfoPopup instead.
            if (!result.Success)
            {
                // The question popup closes after this returns; the message opens once it has.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var info = new InfoPopup();
                    info.SetContent(result.Title, result.Message);
                    await Navigation.PushPopupAsync(info);
                });
                return;
            }

            // The labels are filled but their opacity is not changed, so a new answer stays unseen
            // until Help or ShowDown turns the card.
            this.FindByName<Label>(param + "QuestionId").Text = model.QuestionId.ToString();
            this.FindByName<Label>(param + "Answer").Text = model.AnswerChoice;
        }

        /// <summary>
        /// Turns the card to its face, on which the labels are read, or back to its bound
        /// CardBack, and leaves it at its own X translation.
        /// </summary>
        private async Task AnimateCardDrawing(Image card, bool faceUp, double translationX)
        {
            // Rotates the card edge-on over 150 ms, swaps the image while it cannot be seen, then
            // rotates it back over another 150 ms. Because every caller awaits, the cards turn one
            // at a time, 300 ms each.
            await card.RotateYTo(90, 150);
            // The face image is assigned directly, while the back is rebound to CardBack, matching
            // the rebinding done by StartNewGame.
            if (faceUp)
                card.Source = "card_face.png";
            else
                card.SetBinding(Image.SourceProperty, "CardBack");
            await card.RotateYTo(0, 150);
            // The offset is applied after both turn directions: Hole1 uses 20, Hole2 uses -20 and
            // every other card uses 0. This keeps each card at the same position whether it is
            // face up or face down.
            card.TranslationX = translationX;
        }

        /// <summary>
        /// Routes a tap by its parameter. A card name opens that card's question, Help turns the
        /// answered cards, ShowDown toggles the reveal, and an unknown name matches no case and
        /// does nothing.
        /// </summary>
        private async void HandlePopup(object sender, string param)
        {
            try
            {
                var paramBinding = param;

                // Only the text before the first comma chooses the case, so "Hole1,x" is handled
                // as "Hole1". The full param is still passed to the Popup unchanged.
                if (param.Contains(","))
                    paramBinding = param.Split(',')[0];

                // Stays null for a card with no stored answer, so the Popup opens empty. Otherwise
                // it holds the earlier AnswerModel for that card.
                AnswerModel answerModel = null;
                Popup popup;

                switch (paramBinding)
                {
                    // Each card's key in QuestionAnswered is its Cards value; ToggleShowDown reads
                    // its results by the same keys.
                    case "Hole1":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.Hole1))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.Hole1];

                        // The Popup receives the tapped sender, the full param, the stored answer
                        // and PopupCallback, which will get this param back as the card name.
                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    case "Hole2":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.Hole2))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.Hole2];

                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    // Flop1 through River repeat the hole-card steps exactly, and only the Cards
                    // key used for the lookup differs.
                    case "Flop1":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.Flop1))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.Flop1];

                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    case "Flop2":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.Flop2))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.Flop2];

                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    case "Flop3":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.Flop3))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.Flop3];

                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    case "Turn":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.Turn))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.Turn];

                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    case "River":
                        // Check to see if the user has already answered this question
                        if(GameRules.QuestionAnswered != null && GameRules.QuestionAnswered.ContainsKey((int)Cards.River))
                            answerModel = GameRules.QuestionAnswered[(int)Cards.River];

                        popup = new Popup(sender, param, answerModel, PopupCallback);
                        await Navigation.PushPopupAsync(popup);
                        break;
                    // With no card answered, or before any game, Help does nothing.
                    case "Help":
                        if (GameRules.QuestionAnswered == null || GameRules.QuestionAnswered.Count == 0)
                            break;

                        // The number of answered questions decides how many cards are turned,
                        // always starting from Hole1 and going in deal order. This assumes
                        // questions are answered in that same order; a count of 3 turns Hole1,
                        // Hole2 and Flop1 whatever keys are stored.
                        switch (GameRules.QuestionAnswered.Count)
                        {
                            // No case handles a count above 7, so such a count turns nothing, yet
                            // the flag below still flips. In each case, cards turn face up first
                            // and then show their labels. Turning back hides the labels first, so
                            // text is never seen over a card back.
                            case 1:
                                if(!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                }
                                else
                                {
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                            // Turning back goes in reverse: the last card turned up, here Hole2,
                            // is turned back first.
                            case 2:
                                if(!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Hole2, true, -20);
                                    Hole2Answer.Opacity = 1;
                                    Hole2QuestionId.Opacity = 1;
                                }
                                else
                                {
                                    Hole2Answer.Opacity = 0;
                                    Hole2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole2, false, -20);
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                            case 3:
                                if(!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Hole2, true, -20);
                                    Hole2Answer.Opacity = 1;
                                    Hole2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop1, true, 0);
                                    Flop1Answer.Opacity = 1;
                                    Flop1QuestionId.Opacity = 1;
                                }
                                else
                                {
                                    Flop1Answer.Opacity = 0;
                                    Flop1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop1, false, 0);
                                    Hole2Answer.Opacity = 0;
                                    Hole2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole2, false, -20);
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                            case 4:
                                if(!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Hole2, true, -20);
                                    Hole2Answer.Opacity = 1;
                                    Hole2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop1, true, 0);
                                    Flop1Answer.Opacity = 1;
                                    Flop1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop2, true, 0);
                                    Flop2Answer.Opacity = 1;
                                    Flop2QuestionId.Opacity = 1;
                                }
                                else
                                {
                                    Flop2Answer.Opacity = 0;
                                    Flop2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop2, false, 0);
                                    Flop1Answer.Opacity = 0;
                                    Flop1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop1, false, 0);
                                    Hole2Answer.Opacity = 0;
                                    Hole2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole2, false, -20);
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                            case 5:
                                if(!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Hole2, true, -20);
                                    Hole2Answer.Opacity = 1;
                                    Hole2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop1, true, 0);
                                    Flop1Answer.Opacity = 1;
                                    Flop1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop2, true, 0);
                                    Flop2Answer.Opacity = 1;
                                    Flop2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop3, true, 0);
                                    Flop3Answer.Opacity = 1;
                                    Flop3QuestionId.Opacity = 1;
                                }
                                else
                                {
                                    Flop3Answer.Opacity = 0;
                                    Flop3QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop3, false, 0);
                                    Flop2Answer.Opacity = 0;
                                    Flop2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop2, false, 0);
                                    Flop1Answer.Opacity = 0;
                                    Flop1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop1, false, 0);
                                    Hole2Answer.Opacity = 0;
                                    Hole2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole2, false, -20);
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                            case 6:
                                if (!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Hole2, true, -20);
                                    Hole2Answer.Opacity = 1;
                                    Hole2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop1, true, 0);
                                    Flop1Answer.Opacity = 1;
                                    Flop1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop2, true, 0);
                                    Flop2Answer.Opacity = 1;
                                    Flop2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop3, true, 0);
                                    Flop3Answer.Opacity = 1;
                                    Flop3QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Turn, true, 0);
                                    TurnAnswer.Opacity = 1;
                                    TurnQuestionId.Opacity = 1;
                                }
                                else
                                {
                                    TurnAnswer.Opacity = 0;
                                    TurnQuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Turn, false, 0);
                                    Flop3Answer.Opacity = 0;
                                    Flop3QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop3, false, 0);
                                    Flop2Answer.Opacity = 0;
                                    Flop2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop2, false, 0);
                                    Flop1Answer.Opacity = 0;
                                    Flop1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop1, false, 0);
                                    Hole2Answer.Opacity = 0;
                                    Hole2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole2, false, -20);
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                            // A count of 7 is also the point at which _showDownEnabled allows a
                            // showdown. The two reveals use the same card order and offsets.
                            case 7:
                                if (!_answeredCardsTurned)
                                {
                                    await AnimateCardDrawing(Hole1, true, 20);
                                    Hole1Answer.Opacity = 1;
                                    Hole1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Hole2, true, -20);
                                    Hole2Answer.Opacity = 1;
                                    Hole2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop1, true, 0);
                                    Flop1Answer.Opacity = 1;
                                    Flop1QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop2, true, 0);
                                    Flop2Answer.Opacity = 1;
                                    Flop2QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Flop3, true, 0);
                                    Flop3Answer.Opacity = 1;
                                    Flop3QuestionId.Opacity = 1;
                                    await AnimateCardDrawing(Turn, true, 0);
                                    TurnAnswer.Opacity = 1;
                                    TurnQuestionId.Opacity = 1;
                                    await AnimateCardDrawing(River, true, 0);
                                    RiverAnswer.Opacity = 1;
                                    RiverQuestionId.Opacity = 1;
                                }
                                else
                                {
                                    RiverAnswer.Opacity = 0;
                                    RiverQuestionId.Opacity = 0;
                                    await AnimateCardDrawing(River, false, 0);
                                    TurnAnswer.Opacity = 0;
                                    TurnQuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Turn, false, 0);
                                    Flop3Answer.Opacity = 0;
                                    Flop3QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop3, false, 0);
                                    Flop2Answer.Opacity = 0;
                                    Flop2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop2, false, 0);
                                    Flop1Answer.Opacity = 0;
                                    Flop1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Flop1, false, 0);
                                    Hole2Answer.Opacity = 0;
                                    Hole2QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole2, false, -20);
                                    Hole1Answer.Opacity = 0;
                                    Hole1QuestionId.Opacity = 0;
                                    await AnimateCardDrawing(Hole1, false, 20);
                                }
                                break;
                        }

                        // Flipped after every Help tap that turned cards, so the next tap does the
                        // opposite of this one. If the count changes between a turn and a turn
                        // back, the cards turned back will not match the ones that were turned.
                        _answeredCardsTurned = !_answeredCardsTurned;

                        break;
                    case "ShowDown":

                        // ToggleShowDown applies its own gate, so a tap on ShowDown before all
                        // seven cards are answered does nothing.
                        await ToggleShowDown();

                        break;
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack. Because HandlePopup
                // is async void, the exception is raised on the captured synchronization context
                // and does not reach OnButtonClicked.
                throw;
            }
        }

        /// <summary>
        /// Alternates on _isShowDown. When false, it reveals all seven cards with their marks and
        /// ends the game in GameRules. When true, it turns them back and restores the board
        /// controls.
        /// </summary>
        private async Task ToggleShowDown()
        {
            // Make sure we are allowed to show the down before we show it (so we dont crash the app)
            if (!_showDownEnabled)
                return;

            // ShowDown is called on both branches, including the one that only hides cards. Its
            // result is read by each card's Cards value, so it must hold all seven.
            var results = GameRules.ShowDown();

            // This will show the cards on their own
            if(!_isShowDown)
            {
                // The background fades out, the image is swapped while it is invisible, and then
                // it fades back in, using the default FadeTo length for each step.
                await MainBackground.FadeTo(0);
                MainBackground.Source = "rsz_background.png";
                await MainBackground.FadeTo(1);                

                // Setting opacity to 0 hides Help, Exit and ShowDown for as long as the revealed
                // board is on screen.
                Help.Opacity = 0;
                Exit.Opacity = 0;
                ShowDown.Opacity = 0;

                // Go through the results and show them
                await AnimateCardDrawing(Hole1, true, 20);
                Hole1Answer.Opacity = 1;
                Hole1QuestionId.Opacity = 1;
                // The results are indexed by the Cards value. True shows the Correct mark and
                // false shows the Incorrect one, so exactly one mark of each pair becomes visible.
                if (results[(int)Cards.Hole1])
                    Hole1Correct.Opacity = 1;
                else
                    Hole1Incorrect.Opacity = 1;

                await AnimateCardDrawing(Hole2, true, -20);
                Hole2Answer.Opacity = 1;
                Hole2QuestionId.Opacity = 1;
                if (results[(int)Cards.Hole2])
                    Hole2Correct.Opacity = 1;
                else
                    Hole2Incorrect.Opacity = 1;

                await AnimateCardDrawing(Flop1, true, 0);
                Flop1Answer.Opacity = 1;
                Flop1QuestionId.Opacity = 1;
                if (results[(int)Cards.Flop1])
                    Flop1Correct.Opacity = 1;
                else
                    Flop1Incorrect.Opacity = 1;

                await AnimateCardDrawing(Flop2, true, 0);
                Flop2Answer.Opacity = 1;
                Flop2QuestionId.Opacity = 1;
                if (results[(int)Cards.Flop2])
                    Flop2Correct.Opacity = 1;
                else
                    Flop2Incorrect.Opacity = 1;

                await AnimateCardDrawing(Flop3, true, 0);
                Flop3Answer.Opacity = 1;
                Flop3QuestionId.Opacity = 1;
                if (results[(int)Cards.Flop3])
                    Flop3Correct.Opacity = 1;
                else
                    Flop3Incorrect.Opacity = 1;

                await AnimateCardDrawing(Turn, true, 0);
                TurnAnswer.Opacity = 1;
                TurnQuestionId.Opacity = 1;
                if (results[(int)Cards.Turn])
                    TurnCorrect.Opacity = 1;
                else
                    TurnIncorrect.Opacity = 1;

                await AnimateCardDrawing(River, true, 0);
                RiverAnswer.Opacity = 1;
                RiverQuestionId.Opacity = 1;
                if (results[(int)Cards.River])
                    RiverCorrect.Opacity = 1;
                else
                    RiverIncorrect.Opacity = 1;

                // Set only after all seven cards are turned. From here on, _showDownEnabled is
                // true through this flag alone, so the hide branch stays reachable after
                // EndCurrentGame.
                _isShowDown = true;

                // Player is done with this round
                GameRules.EndCurrentGame();
            }
            else
            {
                // The hide branch goes from River back to Hole1, the reverse of the reveal. For
                // each card it hides both labels and both marks before turning the card back.
                RiverAnswer.Opacity = 0;
                RiverQuestionId.Opacity = 0;
                RiverCorrect.Opacity = 0;
                RiverIncorrect.Opacity = 0;
                await AnimateCardDrawing(River, false, 0);

                TurnAnswer.Opacity = 0;
                TurnQuestionId.Opacity = 0;
                TurnCorrect.Opacity = 0;
                TurnIncorrect.Opacity = 0;
                await AnimateCardDrawing(Turn, false, 0);

                Flop3Answer.Opacity = 0;
                Flop3QuestionId.Opacity = 0;
                Flop3Correct.Opacity = 0;
                Flop3Incorrect.Opacity = 0;
                await AnimateCardDrawing(Flop3, false, 0);

                Flop2Answer.Opacity = 0;
                Flop2QuestionId.Opacity = 0;
                Flop2Correct.Opacity = 0;
                Flop2Incorrect.Opacity = 0;
                await AnimateCardDrawing(Flop2, false, 0);

                Flop1Answer.Opacity = 0;
                Flop1QuestionId.Opacity = 0;
                Flop1Correct.Opacity = 0;
                Flop1Incorrect.Opacity = 0;
                await AnimateCardDrawing(Flop1, false, 0);

                Hole2Answer.Opacity = 0;
                Hole2QuestionId.Opacity = 0;
                Hole2Correct.Opacity = 0;
                Hole2Incorrect.Opacity = 0;
                await AnimateCardDrawing(Hole2, false, -20);

                Hole1Answer.Opacity = 0;
                Hole1QuestionId.Opacity = 0;
                Hole1Correct.Opacity = 0;
                Hole1Incorrect.Opacity = 0;
                await AnimateCardDrawing(Hole1, false, 20);

                // Brings back the background and the controls that the reveal hid.
                MainBackground.Source = "rsz_pozadina_1.png";
                Help.Opacity = 0.5;
                Exit.Opacity = 1;
                ShowDown.Opacity = 0.5;

                // Cleared last. After this, another reveal needs _showDownEnabled again, which
                // means GameRules.QuestionAnswered must hold seven answers.
                _isShowDown = false;
            }
        }
    }
}
