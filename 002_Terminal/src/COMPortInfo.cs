using System;
using System.Collections.Generic;
using System.Management;
using System.Text.RegularExpressions;

namespace Terminal
{
    /// <summary>
    /// A COM port of the machine, as WMI lists it.
    /// </summary>
    public class COMPortInfo
    {
        public string Name { get; set; }

        /// <summary>
        /// Asks WMI for the plug and play devices whose caption names a COM port, such as
        /// "Communications Port (COM1)". A failing query throws ManagementException.
        /// </summary>
        public static List<COMPortInfo> GetCOMPortsInfo()
        {
            List<COMPortInfo> ports = new List<COMPortInfo>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                "SELECT Caption FROM Win32_PnPEntity WHERE Caption LIKE '%(COM%'"))
            {
                foreach (ManagementBaseObject device in searcher.Get())
                {
                    Match match = Regex.Match(Convert.ToString(device["Caption"]), @"\((COM\d+)\)");
                    if (match.Success)
                    {
                        ports.Add(new COMPortInfo { Name = match.Groups[1].Value });
                    }
                }
            }
            return ports;
        }
    }
}
