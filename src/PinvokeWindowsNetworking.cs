using System.Runtime.InteropServices;

namespace AttachFile
{
    /// <summary>Network connections through the Windows networking library (mpr.dll).</summary>
    public static class PinvokeWindowsNetworking
    {
        private const int NO_ERROR = 0;
        private const int CONNECT_UPDATE_PROFILE = 0x1;

        [DllImport("mpr.dll")]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        /// <summary>Cancels the connection to the share; returns null, or the error when it fails.</summary>
        public static string disconnectRemote(string remoteUNC)
        {
            int result = WNetCancelConnection2(remoteUNC, CONNECT_UPDATE_PROFILE, false);
            return result == NO_ERROR ? null : "Error " + result;
        }
    }
}
