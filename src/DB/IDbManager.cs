using System.Collections.Generic;

namespace DraneVik.MoreThanPoker.DB
{
    /// <summary>
    /// The local question database; each platform supplies it through DependencyService.
    /// </summary>
    public interface IDbManager
    {
        void CreateDatabase();

        Master GetMaster();

        /// <summary>
        /// Looks the questions up by QuestionNumber.
        /// </summary>
        List<Question> GetQuestions(List<int> ids);

        void SetMaster(Master master);

        void SetQuestions(List<Question> questions);

        void TruncateDB();

        bool QuestionExists(int questionId);
    }
}
