using System.Net.NetworkInformation;

namespace DRAVOFEN.Utils
{
    public static class DRAVOFENUtils
    {
        /// <summary>
        /// True when a network interface other than loopback or a tunnel is up.
        /// </summary>
        public static bool IsConnectInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
