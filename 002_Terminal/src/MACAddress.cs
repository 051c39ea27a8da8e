/*
 * Holds a hardware address as a byte array. The string constructor parses colon- or dash-separated
 * hex text into that array, and ToString formats it back as upper-case two-digit hex joined by a
 * separator. GetVender streams an XML document of MAC entries and looks for the one whose text
 * equals the address's first three octets in lower-case dash form. It then returns the text of the
 * next Vendor element, or an empty string when no entry matches.
 */
using System;
using System.Xml;

namespace Terminal
{
    public class MACAddress
    {
        /// <summary>
        /// Defaults to six zero bytes, which the string constructor keeps when the text contains
        /// neither separator.
        /// </summary>
        private byte[] m_address = new byte[6];

        public static MACAddress BroadcastAddress
        {
            get { return new MACAddress("ff:ff:ff:ff:ff:ff"); }
        }


        public byte[] Address
        {
            get
            {
                return m_address;
            }
            set
            {
                m_address = value;
            }
        }

        public static string GetVender(XmlTextReader reader, MACAddress address)
        {
            reader.XmlResolver = null;
            // Needs at least eight characters of text; for example "00:1A:2B:3C:4D:5E" gives
            // "00:1A:2B", then "00-1a-2b".
            string prefix = address.ToString().Substring(0, 8).Replace(":", "-").ToLower();
            string txt = string.Empty;
            while (reader.Read())
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "MAC")
                {
                    reader.Read();
                    if (reader.NodeType == XmlNodeType.Text && reader.Value.ToLower() == prefix)
                    {
                        while (reader.NodeType != XmlNodeType.Element || reader.Name != "Vendor")
                            reader.Read();
                        reader.Read();
                        txt = reader.Value;
                        break;
                    }
                    reader.Skip();
                }
            reader.Close();
            // The reader is closed whether or not a match was found; no match returns the empty
            // string.
            return txt;
        }

        public MACAddress(byte[] address)
        {
            m_address = address;
        }

        public MACAddress(string address)
        {
            string[] lst = null;
            // The separator must appear after the first character, because a position of 0 is not
            // accepted.
            if (address.IndexOf(":") > 0)
                lst = address.Split(':');
            else if (address.IndexOf("-") > 0)
                lst = address.Split('-');
            else
                return;
            m_address = new byte[lst.Length];
            for (int i = 0; i < m_address.Length; i++)
                m_address[i] = Convert.ToByte(lst[i], 16);
        }

        public override string ToString()
        {
            return ToString(':');
        }

        public string ToString(char seperator)
        {
            string res = string.Empty;
            for (int i = 0; i < m_address.Length; i++)
            {
                if (m_address[i] < 16)
                    res += "0" + string.Format("{0:x}", m_address[i]) + seperator;
                else
                    res += string.Format("{0:x}", m_address[i]) + seperator;
            }
            // Drops the trailing separator, so bytes {0x0A, 0xFF} build "0a:ff:" and return
            // "0A:FF".
            return res.ToUpper().Substring(0, res.Length - 1);
        }
    }
}
