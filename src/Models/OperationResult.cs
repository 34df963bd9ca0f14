/*
 * An immutable outcome to report: a title and message to show, and a success flag, all fixed by
 * the constructor.
 */
namespace DraneVik.MoreThanPoker.Models
{
    public class OperationResult
    {
        public OperationResult(string title, string message, bool success)
        {
            Title = title;
            Message = message;
            Success = success;
        }

        public string Title { get; }

        public string Message { get; }

        public bool Success { get; }
    }
}
