/*
 * Android implementation of IConnectivity, registered with the Xamarin.Forms dependency service,
 * that reports whether the device has a connected network.
 */
using DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces;

[assembly: Xamarin.Forms.Dependency(typeof(DraneVik.MoreThanPoker.Droid.ConnectionService))]
namespace DraneVik.MoreThanPoker.Droid
{
    public class ConnectionService : IConnectivity
    {
        private Android.Net.ConnectivityManager m_Manager;
        public ConnectionService()
        {
            m_Manager = (Android.Net.ConnectivityManager)Android.App.Application.Context.GetSystemService(Android
                .Content.Context.ConnectivityService);
        }

        public bool IsConnected()
        {
            // With no active network, the info is null, which counts as not connected.
            return m_Manager.ActiveNetworkInfo?.IsConnected ?? false;
        }
    }
}
