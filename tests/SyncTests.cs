/*
 * Checks how the app syncs questions from the server into its local database across runs that
 * share one Player's data directory. Once the server runs, ServeQuestions only rewrites its
 * questions file, so a later call changes what the next run fetches.
 */
using Xunit;

namespace DraneVik.MoreThanPoker.Tests
{
    public class SyncTests
    {
        [Fact]
        public void Sync_LoadsTheServersQuestions_AndReloadsOnlyOnANewVersion()
        {
            using (var player = new Player())
            {
                player.ServeQuestions(1, (101, 1), (102, 2));
                // Question 103 is not served in version 1, so answering it on Hole2 opens the
                // unknown-question popup.
                var output = player.Play(Player.NewGame, Player.Answer("Hole1", 101, "A"), "show Hole1QuestionId",
                    Player.Answer("Hole2", 103, "A"), "show PopupTitle");

                Assert.Contains("toast: New DB version (1) available.", output);
                Assert.Contains("Hole1QuestionId: text \"101\"", output);
                Assert.Contains("PopupTitle: text \"Nepoznato pitanje.\"", output);

                // A second run on an unchanged version reports the current version instead of a
                // new one.
                Assert.Contains("toast: Current DB version \"1\"", player.Play());

                player.ServeQuestions(2, (103, 3));
                // Version 2 serves only 103, so 101, known before, must now be unknown.
                output = player.Play(Player.NewGame, Player.Answer("Hole1", 103, "C"), "show Hole1QuestionId",
                    Player.Answer("Hole2", 101, "A"), "show PopupTitle");

                Assert.Contains("toast: New DB version (2) available.", output);
                Assert.Contains("Hole1QuestionId: text \"103\"", output);
                Assert.Contains("PopupTitle: text \"Nepoznato pitanje.\"", output);
            }
        }

        [Fact]
        public void Sync_AfterAFailedLoad_LoadsTheQuestionsOnTheNextSync()
        {
            using (var player = new Player())
            {
                // A null list writes a version 1 master with no Questions entry; the next run on
                // the same version is still expected to announce it as new.
                player.ServeQuestions(1, null);
                player.Play();

                player.ServeQuestions(1, (101, 1));
                Assert.Contains("toast: New DB version (1) available.", player.Play());
            }
        }

        [Fact]
        public void Sync_WithTheServerDown_ReportsIt()
        {
            using (var player = new Player())
            {
                // No ServeQuestions call, so nothing listens on this Player's port and the app's
                // requests to SYNC_SERVER_URL fail.
                var output = player.Play();

                Assert.Contains("toast: No internet connection! Using existing database version", output);
                Assert.Contains("toast: Couldn't fetch master version. Check the Internet conectivity!", output);
            }
        }
    }
}
