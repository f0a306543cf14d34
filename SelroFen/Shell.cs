using System;
using System.Diagnostics;

namespace SelroFen
{
    /// <summary>
    /// Opens a document or web address in the program the desktop has for it. Under Mono on Linux,
    /// Process.Start of a document fails ("Access denied"), so there xdg-open is started instead.
    /// </summary>
    public static class Shell
    {
        public static void Open(string fileOrAddress)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                Process.Start(fileOrAddress);
                return;
            }
            if (!fileOrAddress.Contains("://"))
                fileOrAddress = fileOrAddress.Replace('\\', '/');
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + fileOrAddress + "\"") { UseShellExecute = false });
        }
    }
}
