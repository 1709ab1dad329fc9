using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace DaldaDex
{
    /// <summary>
    /// The machine id sent with registration and licence checks and written (as digits) to the
    /// dongle. It is the lowest physical address among the machine's network interfaces other
    /// than loopback, as hex pairs joined by '-', e.g. "00-1A-2B-3C-4D-5E", so it stays the same
    /// on one machine. Empty when there is none.
    /// </summary>
    public static class MCID
    {
        public static string xGetValue_1()
        {
            try
            {
                string xMac = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(p => p.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(p => p.GetPhysicalAddress().ToString())
                    .Where(p => p.Length >= 12 && p.Trim('0') != "")
                    .OrderBy(p => p, StringComparer.Ordinal)
                    .FirstOrDefault();
                if (xMac == null) { return ""; }
                return string.Join("-", Enumerable.Range(0, xMac.Length / 2).Select(i => xMac.Substring(2 * i, 2))).ToUpperInvariant();
            }
            catch (Exception) { return ""; }
        }
    }
}
