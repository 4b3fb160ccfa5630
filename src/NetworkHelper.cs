using System.Net.NetworkInformation;

namespace WeatherMatePortableInstaller
{
    internal static class NetworkHelper
    {
        /// <summary>
        /// True when the machine has a usable network connection; no request is sent to any host.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
