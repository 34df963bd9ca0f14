namespace DraneVik.MoreThanPoker.Models
{
    /// <summary>
    /// The question number the player typed on a card and the letter chosen for it.
    /// </summary>
    public class AnswerModel
    {
        public int QuestionId { get; set; }

        /// <summary>
        /// "A", "B" or "C": the name of an AnswerChoice.
        /// </summary>
        public string AnswerChoice { get; set; }
    }
}
