/*
 * Row type for the PlayerAnswer table, linking a question and a game to the chosen answer, which
 * is stored as an integer.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace DraneVik.MoreThanPoker.DB
{
    [Table("PlayerAnswer")]
    public class PlayerAnswer
    {
        public int Id { get; set; }

        [ForeignKey(typeof(Question))]
        public int QuestionId { get; set; }
        
        public int AnswerChoice { get; set; }

        [ForeignKey(typeof(Game))]
        public string GameId { get; set; } 
    }
}
