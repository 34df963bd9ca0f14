/*
 * Row type for the Master table, holding the local question set's version, which sync compares
 * with the server's.
 */
using SQLite.Net.Attributes;

namespace DraneVik.MoreThanPoker.DB
{
    public class Master
    {
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }
        
        [NotNull]
        [Default(true, 1d)]
        public decimal DbVersion { get; set; }
    }
}
