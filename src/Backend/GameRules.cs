/*
 * Keeps one game's state in static members shared by the whole app: the answer placed on each card
 * position, and a reverse map from question id to the position holding it. StartNewGame resets
 * both maps and opens the game. AnswerQuestion works only while a game is open; it rejects a
 * question already on another card or unknown to the local database before placing it. ShowDown
 * then loads the placed questions and marks each position right or wrong, and EndCurrentGame
 * closes the game and clears both maps.
 */
using DraneVik.MoreThanPoker.DB;
using DraneVik.MoreThanPoker.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DraneVik.MoreThanPoker.Backend
{
    public class GameRules
    {
        /// <summary>
        /// Fetched once as the global instance when the type is initialised; the methods below
        /// fetch it again if it is still null.
        /// </summary>
        private static IDbManager dbManager = DependencyService.Get<IDbManager>(DependencyFetchTarget.GlobalInstance);

        public static string GameId { get; set; }

        public static bool GameStarted { get; set; }

        /// <summary>
        /// Keyed by card position; the value is the answer placed on that card.
        /// </summary>
        public static IDictionary<int, AnswerModel> QuestionAnswered { get; set; }

        /// <summary>
        /// Reverse index of QuestionAnswered, from question id to card position; both maps change
        /// together so a question sits on at most one card.
        /// </summary>
        private static IDictionary<int, int> questionPositions = new Dictionary<int, int>();

        public static void StartNewGame()
        {
            QuestionAnswered = new Dictionary<int, AnswerModel>();
            questionPositions = new Dictionary<int, int>();
            GameStarted = true;
        }

        public static void EndCurrentGame()
        {
            GameStarted = false;
            GameId = Guid.Empty.ToString();
            QuestionAnswered = new Dictionary<int, AnswerModel>();
            questionPositions = new Dictionary<int, int>();
        }

        public static OperationResult AnswerQuestion(int questionPosition,
            AnswerModel model)
        {
            //Guard clauses :-)
            if (!GameStarted)
            {
                return new OperationResult("Uspori kauboju?", "Igra nije pokrenuta.", false);
            }

            if (dbManager == null)
            {
                dbManager = DependencyService.Get<IDbManager>(DependencyFetchTarget.GlobalInstance);
            }

            // Re-answering the same question on the same position passes, so its choice can be
            // changed. Example: with question 7 on position 2, answering 7 on position 3 fails,
            // while answering it on position 2 replaces the old answer.
            if (questionPositions.ContainsKey(model.QuestionId) &&
                questionPositions[model.QuestionId] != questionPosition)
            {
                return new OperationResult("Odgovoreno pitanje.",
                    string.Format("Pitanje ''{0}'' je odgovoreno na karti ''{1}''.", model.QuestionId,
                    GetHumanReadableName((Cards)questionPositions[model.QuestionId])), false);
            }

            // Unknown ids are rejected before either map is touched, so every failed call leaves
            // the game state as it was.
            if (!dbManager.QuestionExists(model.QuestionId))
            {
                return new OperationResult(
                    "Nepoznato pitanje.",
                    string.Format("Pitanje ''{0}'' mi nije poznato. Puno whiskeya?", model.QuestionId),
                    false);
            }


            // Replaces whatever question was on this card before, which is then free for another
            // card.
            if (!QuestionAnswered.ContainsKey(questionPosition))
            {
                QuestionAnswered.Add(questionPosition, model);

            }
            else
            {
                // The old question's reverse entry is dropped first; otherwise it would still
                // block that question from being placed on other cards.
                questionPositions.Remove(QuestionAnswered[questionPosition].QuestionId);
                QuestionAnswered[questionPosition] = model;
            }

            // After the removal above, an entry can still exist only when the same question is
            // re-answered on its own position.
            if (!questionPositions.ContainsKey(model.QuestionId))
            {
                questionPositions.Add(model.QuestionId, questionPosition);
            }
            else
            {
                questionPositions[model.QuestionId] = questionPosition;
            }


            return new OperationResult("", "", true);
        }

        /// <summary>
        /// Returns null when no game is open; otherwise maps each answered position to whether its
        /// stored choice matches the question's correct choice.
        /// </summary>
        public static IDictionary<int, bool> ShowDown()
        {
            if (!GameStarted)
            {
                return null;
            }

            if (dbManager == null)
            {
                dbManager = DependencyService.Get<IDbManager>();
            }
            // One query for all placed question ids, matched on QuestionNumber rather than the
            // primary key.
            var questions = dbManager.GetQuestions(QuestionAnswered.Values.Select(c => c.QuestionId).ToList());


            var result = new Dictionary<int, bool>();

            foreach (var keyvalue in QuestionAnswered)
            {
                var thisQuestion = questions.FirstOrDefault(c => c.QuestionNumber == keyvalue.Value.QuestionId);
                if (keyvalue.Value.QuestionId == thisQuestion.QuestionNumber)
                {
                    // The answer is stored as an AnswerChoice name; Enum.Parse turns it into the
                    // enum value and throws if the string is not one of its names.
                    result.Add(keyvalue.Key, thisQuestion.CorrectAnswerChoice ==
                        (int)Enum.Parse(typeof(AnswerChoice), keyvalue.Value.AnswerChoice));
                }
            }

            return result;
        }

        /// <summary>
        /// Gives card names for messages; values other than the five listed fall back to the enum's
        /// own ToString.
        /// </summary>
        private static string GetHumanReadableName(Cards card)
        {
            switch (card)
            {
                case Cards.Flop1:
                    return "Flop 1";
                case Cards.Flop2:
                    return "Flop 2";
                case Cards.Flop3:
                    return "Flop 3";
                case Cards.Hole1:
                    return "Hole 1";
                case Cards.Hole2:
                    return "Hole 2";
                default:
                    return card.ToString();
            }
        }
    }
}
