/*
 * Row type for the Question table. Id is the server's primary key, while QuestionNumber is the
 * number that games answer and look questions up by. CorrectAnswerChoice holds the integer value
 * of the right AnswerChoice.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace DraneVik.MoreThanPoker.DB
{
    [Table("Question")]
    public class Question
    {
        [PrimaryKey]
        public int Id { get; set; } 

        public int QuestionNumber { get; set; }
        
        [NotNull]
        [Default(true, 0)]
        public int CorrectAnswerChoice { get; set; }

        [ForeignKey(typeof(Language))]
        public int LanguageId { get; set; }

        [ForeignKey(typeof(Master))]
        public int DbVersionId { get; set; }
    }
}
