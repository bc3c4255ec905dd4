using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using Ixritra.Id;
using MainUtils;

namespace MainUtils
{
    /// <summary>
    /// Stores test outcomes for Ixritra network availability.
    /// </summary>
    public class Connectivity
    {
        public static Connectivity TestingOverride;
        /// <summary>
        /// Indicates if a network response was found.
        /// </summary>
        public bool IsInternetAvailable { get; private set; }

        /// <summary>
        /// Indicates if the online ID service responded.
        /// </summary>
        public bool IsIxritraIDAvailable { get; private set; }

        /// <summary>
        /// Indicates if a test response was successful to the license server.
        /// </summary>
        public bool IsLicenseServerAvailable { get; private set; }

        public Connectivity(bool isInternetAvailable, bool isIxritraIDAvailable, bool isLicenseServerAvailable)
        {
            IsInternetAvailable = isInternetAvailable;
            IsIxritraIDAvailable = isIxritraIDAvailable;
            IsLicenseServerAvailable = isLicenseServerAvailable;
        }

        /// <summary>
        /// Check if the internet connected flag is set.
        /// </summary>
        /// <param name="lpdwFlags">From MSDN: lpdwFlags
        /// [out] Type: LPDWORD
        /// If InternetGetConnectedStateEx returns TRUE, lpdwFlags is a variable of type DWORD 
        /// that receives flags describing the modem connection. If more than one connection 
        /// is active, the first one encountered in the system's list of connections is returned 
        /// through lpdwFlags. Given this parameter, lpdwFlags can be one of the following 
        /// values. This member can also specify the INTERNET_CONNECTION_CONFIGURED flag as 
        /// detailed in the list below. If a version of Windows other than Windows Vista is in use, 
        /// INTERNET_CONNECTION_PROXY is not supported and will be ignored. Information regarding 
        /// the proxy configuration will be returned in a call to InternetQueryOption with 
        /// INTERNET_OPTION_PER_CONNECTION_OPTION. If lpdwFlags is NULL, the reserved parameter 
        /// must also be set to NULL.
        /// </param>
        /// <param name="dwReserved">Reserved; must be zero.</param>
        /// <returns>The return value is nonzero if there is an active connection or zero if no connection is active.</returns>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        extern private static bool InternetGetConnectedState(ref InternetConnectionStateEnum lpdwFlags, int dwReserved);

        /// <summary>
        /// This enum describes the bit values for the connectivity method.
        /// </summary>
        [Flags]
        private enum InternetConnectionStateEnum : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,	// local system uses a modem to connect to the Internet. 
            INTERNET_CONNECTION_LAN = 0x2,	    // local system uses a local area network to connect to the Internet. 
            INTERNET_CONNECTION_PROXY = 0x4,	// local system uses a proxy server to connect to the Internet. 
            INTERNET_RAS_INSTALLED = 0x10,		// local system has RAS installed. 
            INTERNET_CONNECTION_OFFLINE = 0x20,		// local system is in offline mode. 
            INTERNET_CONNECTION_CONFIGURED = 0x40	// local system has a valid connection to the Internet, but it might or might not be currently connected. 
        }

        /// <summary>
        /// Get the current network state/availability
        /// MSDN: http://msdn.microsoft.com/en-us/library/windows/desktop/aa384702%28v=vs.85%29.aspx
        /// </summary>
        public static Connectivity DetermineConnectivity()
        {
            if (TestingOverride != null)
                return TestingOverride;

            //
            // use os to determine internet availability
            //
            if (IsInternetConnected())
            {
                return new Connectivity(
                    /* isInternetAvailable */ true, 
                    /* isIxritraIdAvailable */ QualeRoUtilities.IsOnline(),
                    /* isLicenseServerAvailable */ Licensing.IsLicenseServerAccessible());
            }
            else
            {
                return new Connectivity(false, false, false);
            }
        }

        /// <summary>
        /// Question the OS if there is an internet connection.
        /// </summary>
        public static bool IsInternetConnected()
        {
            var flags = new InternetConnectionStateEnum();
            return InternetGetConnectedState(ref flags, /* Reserved */ 0);
        }
    }
}
