/*
 * Drives the app through Player and checks what it prints at start-up. Each test gets its own
 * Player, so each has a fresh data directory and port, both dropped when the using block ends.
 */
using Xunit;

namespace DraneVik.MoreThanPoker.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheStartUpToastsTheAdAndMainPage()
        {
            using (var player = new Player())
            {
                var output = player.Play("show Hole1Lbl");

                Assert.Contains("toast: Checking internet connection ...", output);
                Assert.Contains("ad: rewarded video", output);
                Assert.Contains("screen: MainPage", output);
                Assert.Contains("Hole1Lbl: text \"Hole 1\"", output);
            }
        }

        [Fact]
        public void Start_Offline_ClosesWithoutALocalDatabase_AndGoesOnWithOne()
        {
            using (var player = new Player())
            {
                // Input stays open, so this passes only if the app exits by itself within 30
                // seconds; otherwise it is killed and the assertion fails.
                var output = player.StartOfflineUntilClosed();

                Assert.Contains("toast: No internet connection!", output);
                Assert.Contains("toast: Checking local DB version ...", output);
                Assert.Contains("toast: There is no local DB with questions. Please run application with internet connectivity, first.", output);

                // One online run with no touches fills the local database in this Player's data
                // directory, which the offline run below then finds.
                player.ServeSevenQuestions();
                player.Play();
                output = player.PlayOffline("show Hole1Lbl");

                Assert.DoesNotContain("There is no local DB", output);
                Assert.Contains("toast: Couldn't fetch master version. Check the Internet conectivity!", output);
                Assert.Contains("Hole1Lbl: text \"Hole 1\"", output);
            }
        }
    }
}
