/*
 * Declares an internal class that has only an empty constructor and no other members.
 */
namespace DraneVik.MoreThanPoker.Backend.QueryManager
{
    class QueryManager
    {
        public QueryManager()
        {
        }
    }
}
