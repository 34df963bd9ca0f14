/*
 * Row type for the Game table, holding a game's id, whether it is active and when it started.
 */
using System;
using SQLite.Net.Attributes;

namespace DraneVik.MoreThanPoker.DB
{
    [Table("Game")]
    public class Game
    {
        public string GameId { get; set; }

        public bool GameActive { get; set; }

        public DateTime GameStarted { get; set; }
    }
}
