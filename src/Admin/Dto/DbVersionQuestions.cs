using System.Collections.Generic;

namespace DraneVik.MoreThanPoker.Admin.Dto
{
    /// <summary>
    /// The question server's answer: the current database version and its questions.
    /// </summary>
    public class DbVersionQuestions
    {
        public Master Master { get; set; }

        public List<Question> Questions { get; set; }
    }

    public class Master
    {
        public int Id { get; set; }

        public decimal DbVersion { get; set; }
    }

    public class Question
    {
        public int Id { get; set; }

        /// <summary>
        /// The number players type.
        /// </summary>
        public int QuestionId { get; set; }

        /// <summary>
        /// 1, 2 or 3 for A, B or C.
        /// </summary>
        public int CorrectAnswerId { get; set; }

        public int LanguageId { get; set; }

        public int DbVersionId { get; set; }
    }
}
