using System;
using System.Globalization;

namespace SNLibrary
{
    /// <summary>
    /// A serial is the standard's prefix followed by the unit number as 8 hex digits; its 4 bytes
    /// are those digits two at a time, sn[0] first.
    /// </summary>
    public static class SNConverter
    {
        /// <summary>
        /// Returns the 4 bytes of the unit number, or null when the string is no serial of the
        /// standard.
        /// </summary>
        public static byte[] ConvertToSN_StringToByte(string serialNo)
        {
            string prefix = SNStandardLoader.Instance.Prefix;
            if (serialNo.Length != prefix.Length + 8 || !serialNo.StartsWith(prefix, StringComparison.Ordinal))
            {
                return null;
            }

            byte[] sn = new byte[4];
            for (int i = 0; i < sn.Length; i++)
            {
                if (!byte.TryParse(serialNo.Substring(prefix.Length + i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out sn[i]))
                {
                    return null;
                }
            }
            return sn;
        }

        public static string ConvertToSN_ByteToString(byte[] sn)
        {
            return string.Format("{0}{1:X2}{2:X2}{3:X2}{4:X2}", SNStandardLoader.Instance.Prefix, sn[0], sn[1], sn[2], sn[3]);
        }
    }
}
