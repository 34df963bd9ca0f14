/*
 * Row type for the Language table: an auto-numbered id and a required name that carries a default
 * value attribute.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace DraneVik.MoreThanPoker.DB
{
    [Table("Language")]
    class Language
    {
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        [NotNull]
        [Default(true, "Default")]
        public string LanguageName { get; set; }
    }
}
