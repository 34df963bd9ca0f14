namespace DraneVik.MoreThanPoker.Models
{
    /// <summary>
    /// Values match the server's CorrectAnswerId; 0 is left for no answer.
    /// </summary>
    public enum AnswerChoice
    {
        A = 1,
        B = 2,
        C = 3
    }
}
