using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;

namespace Terminal
{
    /// <summary>
    /// One IPv4 entry of the machine's ARP table.
    /// </summary>
    public class ArpEntry
    {
        // The row as iphlpapi returned it, handed back unchanged to DeleteIpNetEntry.
        internal ArpTable.MIB_IPNETROW Row;

        public IPAddress IPAddress
        {
            get { return new IPAddress(BitConverter.GetBytes(Row.dwAddr)); }
        }
    }

    /// <summary>
    /// Reads and edits the machine's IPv4 ARP table through iphlpapi.dll.
    /// </summary>
    public class ArpTable
    {
        const int NO_ERROR = 0;
        const int ERROR_INSUFFICIENT_BUFFER = 122;
        const int ERROR_NO_DATA = 232;

        [StructLayout(LayoutKind.Sequential)]
        internal struct MIB_IPNETROW
        {
            public uint dwIndex;
            public uint dwPhysAddrLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bPhysAddr;
            // The address in network byte order, as IPAddress takes its bytes.
            public uint dwAddr;
            public uint dwType;
        }

        [DllImport("iphlpapi.dll")]
        static extern int GetIpNetTable(IntPtr pIpNetTable, ref int pdwSize, bool bOrder);

        [DllImport("iphlpapi.dll")]
        static extern int DeleteIpNetEntry(ref MIB_IPNETROW pArpEntry);

        /// <summary>
        /// Returns the entries of the ARP table, or null when the table cannot be read.
        /// </summary>
        public ArpEntry[] ReadArpTable()
        {
            int size = 0;
            // The first call only asks for the buffer size the table needs.
            int result = GetIpNetTable(IntPtr.Zero, ref size, false);
            if (result != ERROR_INSUFFICIENT_BUFFER)
            {
                // An empty table answers ERROR_NO_DATA.
                return result == NO_ERROR || result == ERROR_NO_DATA ? new ArpEntry[0] : null;
            }

            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                if (GetIpNetTable(buffer, ref size, false) != NO_ERROR)
                {
                    return null;
                }

                // MIB_IPNETTABLE: the count of rows, then the rows themselves.
                int count = Marshal.ReadInt32(buffer);
                int rowSize = Marshal.SizeOf(typeof(MIB_IPNETROW));
                List<ArpEntry> entries = new List<ArpEntry>(count);
                for (int i = 0; i < count; i++)
                {
                    IntPtr row = new IntPtr(buffer.ToInt64() + sizeof(int) + i * rowSize);
                    entries.Add(new ArpEntry { Row = (MIB_IPNETROW)Marshal.PtrToStructure(row, typeof(MIB_IPNETROW)) });
                }
                return entries.ToArray();
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Removes the entry from the ARP table; true when it was removed.
        /// </summary>
        public bool DeleteArpEntry(ArpEntry entry)
        {
            return DeleteIpNetEntry(ref entry.Row) == NO_ERROR;
        }
    }
}
