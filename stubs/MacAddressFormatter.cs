// Stand-in for DeviceId's MAC address formatter, which the DeviceId package keeps internal. It
// normalises a MAC address to upper-case hex pairs joined by ':'.
using System.Linq;

namespace DeviceId.Internal
{
    internal static class MacAddressFormatter
    {
        public static string FormatMacAddress(string macAddress)
        {
            string hex = new string(macAddress.Where(char.IsAsciiHexDigit).ToArray()).ToUpperInvariant();
            return string.Join(":", Enumerable.Range(0, hex.Length / 2).Select(i => hex.Substring(i * 2, 2)));
        }
    }
}
