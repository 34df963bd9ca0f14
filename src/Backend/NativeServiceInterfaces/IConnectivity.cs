/*
 * Asks an implementation whether a network connection is up.
 */
namespace DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces
{
    public interface IConnectivity
    {
        bool IsConnected();
    }
}
