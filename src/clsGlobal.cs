/*
 * Holds the messages shown for missing or timed-out connections, and a check that asks the
 * connectivity service for the active network.
 */
using Android.Content;
using Android.Net;
namespace NorneNo
{
    public class clsGlobal
    {
        public static string g_noInternet = "No internet connection";
        public static string g_connectionError = "The connection timed out";

        public static bool IsInternetConnected(Context context)
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
            // There is no active network when the value is null, so the result is false, and an
            // active network that is not connected also gives false.
            return activeNetworkInfo != null && activeNetworkInfo.IsConnected;
        }
    }
}
