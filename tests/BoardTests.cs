/*
 * Runs the Android app end to end through Player and asserts on what it prints. Each test hands
 * Play the touch lines the launcher reads (tap, type, back, show), mixed with Player.Answer and
 * Player.NewGame, then searches the output it returns. Assert.Contains looks for any part of it,
 * and Player.Shown gives each line printed for one view in order, so Assert.Equal on it checks
 * that view at every show. Tests that answer questions call ServeSevenQuestions first, and they
 * treat 101 to 107 as known and 999 as unknown.
 */
using Xunit;

namespace DraneVik.MoreThanPoker.Tests
{
    public class BoardTests
    {
        // Against ServeSevenQuestions: Hole2 and Flop3 are wrong, the rest right.
        private static readonly string AllSevenAnswered = string.Join("\n",
            Player.Answer("Hole1", 101, "A"), Player.Answer("Hole2", 102, "A"), Player.Answer("Flop1", 103, "C"),
            Player.Answer("Flop2", 104, "A"), Player.Answer("Flop3", 105, "A"), Player.Answer("Turn", 106, "C"),
            Player.Answer("River", 107, "A"));

        /// <summary>
        /// After the showdown, the MainBackground shown after Decline is rsz_background.png, and
        /// only the one shown after Player.NewGame is rsz_pozadina_1.png. The later shows check the
        /// fresh board: a card back, an empty hidden number, and Help and ShowDown at half opacity.
        /// </summary>
        [Fact]
        public void StartNewGame_AsksFirst_ThenPutsTheBoardBackAsAtTheStart()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play("tap startnew.png", "show PopupText", "tap Decline", Player.NewGame,
                    AllSevenAnswered, "tap ShowDown", "tap startnew.png", "tap Decline", "show MainBackground",
                    Player.NewGame, "show MainBackground", "show Hole1", "show Hole1QuestionId", "show Hole2Incorrect",
                    "show Help", "show Exit", "show ShowDown", "tap ShowDown", "show Hole2Incorrect");

                Assert.Contains("PopupText: text \"Želite li započeti novu igru?\"", output);
                Assert.Equal(new[] { "MainBackground: source rsz_background.png, opacity 1", "MainBackground: source rsz_pozadina_1.png, opacity 1" },
                    Player.Shown(output, "MainBackground"));
                Assert.Contains("Hole1: source card_back.png", output);
                Assert.Contains("Hole1QuestionId: text \"\", colour #FF000000, opacity 0", output);
                Assert.Contains("Help: source Icon.png, opacity 0.5", output);
                Assert.Contains("Exit: source exit.png, opacity 1", output);
                Assert.Contains("ShowDown: source chip.png, opacity 0.5", output);
                // Hole2, answered wrong in AllSevenAnswered, got its cross at the showdown. The
                // new game hides it, and a ShowDown tap with no card answered leaves it at opacity
                // 0.
                Assert.Equal(new[] { "Hole2Incorrect: source x.png, opacity 0", "Hole2Incorrect: source x.png, opacity 0" },
                    Player.Shown(output, "Hole2Incorrect"));
            }
        }

        /// <summary>
        /// An empty entry and x1 are both refused with the popup left open, since x1 can still be
        /// shown. A valid 102 with B closes the popup and writes both on Hole1. Reopening Hole1
        /// refills the entry and colours B #FF00FF00, while Hole1Answer stays at opacity 0.
        /// </summary>
        [Fact]
        public void AnswerCard_PutsTheNumberAndLetterOnTheCard()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play(Player.NewGame, "tap Hole1", "type QuestionId", "tap A", "type QuestionId x1",
                    "tap A", "show QuestionId", "type QuestionId 102", "tap B", "show Hole1QuestionId", "show Hole1Answer",
                    "tap Hole1", "show QuestionId", "show B", "back", "show Hole1Answer");

                Assert.Contains("QuestionId: text \"x1\"", output);
                Assert.Contains("Hole1QuestionId: text \"102\"", output);
                Assert.Contains("QuestionId: text \"102\"", output);
                Assert.Contains("B: text \"B\", colour #FF00FF00", output);
                Assert.Equal(new[] { "Hole1Answer: text \"B\", colour #FF000000, opacity 0", "Hole1Answer: text \"B\", colour #FF000000, opacity 0" },
                    Player.Shown(output, "Hole1Answer"));
            }
        }

        /// <summary>
        /// Three refusals, checked by their PopupTitle lines in order: no game started, the unknown
        /// 999, and 101 already held by Hole1. While the first popup is up, Hole1 is not on the top
        /// page, hence the no such touch line.
        /// </summary>
        [Fact]
        public void AnswerQuestion_IsRefusedBeforeAGame_ForAnUnknownNumber_AndForOneOnAnotherCard()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play(Player.Answer("Hole1", 101, "A"), "show PopupTitle", "tap Hole1", "tap ClosePopup",
                    Player.NewGame, Player.Answer("Hole1", 999, "A"), "show PopupTitle", "tap ClosePopup",
                    Player.Answer("Hole1", 101, "A"), Player.Answer("Hole2", 101, "B"), "show PopupTitle", "show PopupText",
                    "tap ClosePopup", "show Hole2QuestionId");

                Assert.Equal(new[] { "PopupTitle: text \"Uspori kauboju?\", colour #FFFFFF00, opacity 1",
                    "PopupTitle: text \"Nepoznato pitanje.\", colour #FFFFFF00, opacity 1",
                    "PopupTitle: text \"Odgovoreno pitanje.\", colour #FFFFFF00, opacity 1" }, Player.Shown(output, "PopupTitle"));
                Assert.Contains("PopupText: text \"Pitanje ''101'' je odgovoreno na karti ''Hole 1''.\"", output);
                Assert.Contains("no such touch: tap Hole1", output);
                Assert.Contains("Hole2QuestionId: text \"\"", output);
            }
        }

        /// <summary>
        /// Hole2 turns face up with its number shown after the first Help, then face down with the
        /// number hidden after the second. Flop1, never answered, stays a back.
        /// </summary>
        [Fact]
        public void Help_TurnsTheAnsweredCardsUp_ThenDown()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play(Player.NewGame, Player.Answer("Hole1", 101, "A"), Player.Answer("Hole2", 102, "B"),
                    "tap Help", "show Hole2", "show Hole2QuestionId", "show Flop1", "tap Help", "show Hole2", "show Hole2QuestionId");

                Assert.Equal(new[] { "Hole2: source card_face.png, opacity 0.5", "Hole2: source card_back.png, opacity 0.5" },
                    Player.Shown(output, "Hole2"));
                Assert.Equal(new[] { "Hole2QuestionId: text \"102\", colour #FF000000, opacity 1", "Hole2QuestionId: text \"102\", colour #FF000000, opacity 0" },
                    Player.Shown(output, "Hole2QuestionId"));
                Assert.Contains("Flop1: source card_back.png", output);
            }
        }

        /// <summary>
        /// The third tap is the first Help to take effect. Had only one of the first two toggled
        /// the help state, this tap would have turned Hole1 back down.
        /// </summary>
        [Fact]
        public void Help_BeforeAGameOrWithNoCardAnswered_DoesNothing()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play("tap Help", Player.NewGame, "tap Help", Player.Answer("Hole1", 101, "A"), "tap Help", "show Hole1");

                Assert.Contains("Hole1: source card_face.png", output);
            }
        }

        /// <summary>
        /// ShowDown before all seven are answered leaves Hole1Correct hidden. Once all seven are
        /// answered, a tap marks each card with vidjeno.png or x.png and turns River face up with
        /// 107 visible. A further tap hides the marks and restores the start-of-game images.
        /// </summary>
        [Fact]
        public void ShowDown_OnceAllSevenAreAnswered_MarksEachCard_ThenResetsTheBoard()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play(Player.NewGame, "tap ShowDown", "show Hole1Correct", AllSevenAnswered, "tap ShowDown",
                    "show Hole1Correct", "show Hole2Incorrect", "show Flop3Incorrect", "show RiverCorrect", "show River",
                    "show RiverQuestionId", "tap ShowDown", "show Hole1Correct", "show River", "show MainBackground",
                    "show Help", "show Exit", "show ShowDown");

                Assert.Equal(new[] { "Hole1Correct: source vidjeno.png, opacity 0", "Hole1Correct: source vidjeno.png, opacity 1",
                    "Hole1Correct: source vidjeno.png, opacity 0" }, Player.Shown(output, "Hole1Correct"));
                Assert.Contains("Hole2Incorrect: source x.png, opacity 1", output);
                Assert.Contains("Flop3Incorrect: source x.png, opacity 1", output);
                Assert.Contains("RiverCorrect: source vidjeno.png, opacity 1", output);
                Assert.Contains("RiverQuestionId: text \"107\", colour #FF000000, opacity 1", output);
                Assert.Equal(new[] { "River: source card_face.png, opacity 0.5", "River: source card_back.png, opacity 0.5" },
                    Player.Shown(output, "River"));
                Assert.Contains("Exit: source exit.png, opacity 1", output);
                Assert.Contains("MainBackground: source rsz_pozadina_1.png, opacity 1", output);
                Assert.Contains("Help: source Icon.png, opacity 0.5", output);
                Assert.Contains("ShowDown: source chip.png, opacity 0.5", output);
            }
        }

        /// <summary>
        /// The first show finds Hole1Lbl after Decline. After Accept, no Hole1Lbl line is printed,
        /// so Shown holds a single line. No question is answered here, so ServeSevenQuestions is
        /// not needed.
        /// </summary>
        [Fact]
        public void Exit_AsksFirst_ThenEndsTheApp()
        {
            using (var player = new Player())
            {
                var output = player.Play("tap Exit", "show PopupText", "tap Decline", "show Hole1Lbl", "tap Exit", "tap Accept",
                    "show Hole1Lbl");

                Assert.Contains("PopupText: text \"Želite li izaći iz igre?\"", output);
                Assert.Single(Player.Shown(output, "Hole1Lbl"));
            }
        }

        /// <summary>
        /// Replacing 101 on Hole1 with 102 frees 101 for Hole2. Any InfoPopup refusal would print a
        /// screen line.
        /// </summary>
        [Fact]
        public void AnswerQuestion_AQuestionTakenOffACard_IsFreeForAnother()
        {
            using (var player = new Player())
            {
                player.ServeSevenQuestions();
                var output = player.Play(Player.NewGame, Player.Answer("Hole1", 101, "A"), Player.Answer("Hole1", 102, "B"),
                    Player.Answer("Hole2", 101, "C"), "show Hole2QuestionId");

                Assert.DoesNotContain("screen: InfoPopup", output);
                Assert.Contains("Hole2QuestionId: text \"101\"", output);
            }
        }
    }
}
