/*
 * Android implementation of IDbManager over a SQLite file named AllIn.db3 in the app's local data
 * folder. Each method opens its own connection, runs one operation and disposes the connection, so
 * none is kept between calls. The tables must exist through CreateDatabase before the other
 * methods read or write them. TruncateDB empties the tables but keeps the schema, and sync then
 * refills Question and Master through SetQuestions and SetMaster.
 */
using DraneVik.MoreThanPoker.DB;
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;

[assembly: Dependency(typeof(DraneVik.MoreThanPoker.Droid.DbManager))]
namespace DraneVik.MoreThanPoker.Droid
{
    public class DbManager : IDbManager
    {
        string _DbName;
        string basePath;
        public DbManager()
        {
            _DbName = "AllIn";

            // This is the same folder that CreateDatabase and TruncateDB compute inline, so every
            // method opens the same file.
            basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            
        }
        public void CreateDatabase()
        {
            using (var connection =
                new SQLiteConnection(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                string.Format("{0}.db3", _DbName)), true))
            {
                // CreateTable does not drop existing tables or their rows, so stored data survives
                // repeated calls.
                connection.CreateTable<Master>();
                connection.CreateTable<Question>();
                connection.CreateTable<Game>();
                connection.CreateTable<Language>();
                connection.CreateTable<PlayerAnswer>();
            }
        }

        public Master GetMaster()
        {
            using (var connection =
                new SQLiteConnection(Path.Combine(basePath, string.Format("{0}.db3", _DbName)), true))
            {
                // Returns null when the table is empty, which sync treats as a reason to reload.
                return connection.Table<Master>().FirstOrDefault();
            }
        }

        public List<Question> GetQuestions(List<int> ids)
        {
            using (var connection = new SQLiteConnection(Path.Combine(basePath, string.Format("{0}.db3", _DbName)), true))
            {
                // Matches on QuestionNumber, not on the primary key; ids with no row are simply
                // absent from the result.
                return connection.Table<Question>().Where(c => ids.Contains(c.QuestionNumber)).ToList();
            }
        }

        public void SetMaster(Master master)
        {
            using (var connection =
            new SQLiteConnection(Path.Combine(basePath, string.Format("{0}.db3", _DbName)), true))
            {
                // Insert adds a new row on each call; sync truncates first, so only one row exists
                // for FirstOrDefault to read.
                connection.Insert(master);
            }
        }

        public void SetQuestions(List<Question> questions)
        {
            using (var connection =
            new SQLiteConnection(Path.Combine(basePath, string.Format("{0}.db3", _DbName)), true))
            {
                // Rows whose Id is already in the table fail on the primary key, which is why sync
                // truncates first.
                connection.InsertAll(questions);
            }
        }

        public void TruncateDB()
        {
            using (var connection =
                new SQLiteConnection(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                string.Format("{0}.db3", _DbName)), true))
            {
                // The Language table is the one table that is left untouched.
                connection.DeleteAll<Master>();
                connection.DeleteAll<Question>();
                connection.DeleteAll<PlayerAnswer>();
                connection.DeleteAll<Game>();
            }


        }

        public bool QuestionExists(int questionId)
        {
            using (var connection =
            new SQLiteConnection(Path.Combine(basePath, string.Format("{0}.db3", _DbName)), true))
            {
                // Looks questions up by QuestionNumber, the same id that GameRules receives in
                // AnswerModel.
                return connection.Table<Question>().Where(c => c.QuestionNumber == questionId).Any();
            }
        }
    }
}
