/*
 * Sets up the app's database when it starts, then either syncs it or closes the app. When there is
 * no internet connection and GetMaster returns null, it shows a message and ends the process
 * through a timer. Otherwise it awaits SyncManager.SyncDatabase and shows the returned text.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Xamarin.Forms;

using DraneVik.MoreThanPoker.DB;
using Xamarin.Forms.Xaml;
using DraneVik.MoreThanPoker.Backend;
using System.Threading;
using DraneVik.MoreThanPoker.Backend.SyncManager;
using DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces;

namespace DraneVik.MoreThanPoker
{
    public partial class App : Application
    {
        // Held here so the close timer is not collected before it fires.
        private Timer closeTimer;

        public App()
        {
            MainPage = new MainPage();
        }

        protected override async void OnStart()
        {
            // The database is created before the connectivity check, so GetMaster below always
            // runs after this call, even offline.
            DependencyService.Get<IDbManager>().CreateDatabase();

            Notifier.ShortMessage("Checking internet connection ...");
            if (!DependencyService.Get<IConnectivity>().IsConnected()) {
                Notifier.ShortMessage("No internet connection!");

                Notifier.ShortMessage("Checking local DB version ...");
                // When offline, a non-null master lets startup go on to the sync call below.
                if (DependencyService.Get<IDbManager>().GetMaster() == null)
                {
                    Notifier.LongMessage("There is no local DB with questions. Please run application with internet connectivity, first.");
                    // Due time zero makes the app close at once.
                    closeTimer = new Timer(e => Environment.Exit(0), null, TimeSpan.Zero, TimeSpan.FromSeconds(5));
                    // Returning here skips the sync for the session that is closing.
                    return;
                }
            }

            // This line is also reached while offline when a master exists; the string that
            // SyncDatabase returns is shown as a long message.
            Notifier.LongMessage(await new SyncManager().SyncDatabase());
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
