// Stand-in for the WMI query of COMPortInfo under Mono, where every System.Management query
// throws NotImplementedException. Compiled into Terminal.exe only off Windows (Terminal.csproj);
// inside namespace Terminal these classes take precedence over those of System.Management. A
// Win32_PnPEntity query is answered from this machine's serial devices: one entry for each
// device named COMn in the working directory (such as the ones stubs/serial-device.sh makes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Terminal
{
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public List<ManagementBaseObject> Get()
        {
            List<ManagementBaseObject> devices = new List<ManagementBaseObject>();
            if (query.IndexOf("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) < 0)
                return devices;
            foreach (string path in Directory.GetFiles(Directory.GetCurrentDirectory(), "COM*"))
            {
                string name = Path.GetFileName(path);
                if (Regex.IsMatch(name, @"^COM\d+$"))
                {
                    ManagementBaseObject device = new ManagementBaseObject();
                    device["Caption"] = "Serial device " + Path.GetFullPath(path) + " (" + name + ")";
                    devices.Add(device);
                }
            }
            return devices;
        }

        public void Dispose()
        {
        }
    }
}
