/*
 * Turns free text into a sorted, duplicate-free list of CIDR strings with host bits cleared; the
 * first bad entry aborts everything with a FormatException.
 */
using System.Net;
using System.Net.Sockets;

namespace SelvoRia.Core;

/// <summary>Parses operator-managed bypass-IP lists. IPv4/IPv6 subnets such as 1.2.3.4/24 are supported.</summary>
public static class IpBypassParser
{
    public static IReadOnlyList<string> Parse(string? text)
    {
        var values = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // Null or blank text yields an empty list; whitespace-only pieces are skipped after
        // trimming.
        foreach (string raw in (text ?? "").Split(['\r', '\n', ',', ';'], StringSplitOptions.RemoveEmptyEntries))
        {
            string value = raw.Trim();
            if (value.Length == 0)
            {
                continue;
            }

            int slash = value.IndexOf('/');
            string addressText = slash < 0 ? value : value[..slash];
            if (!IPAddress.TryParse(addressText, out IPAddress? address))
            {
                throw new FormatException($"'{value}' is not a valid IP address or subnet.");
            }

            int maxPrefix = address.AddressFamily == AddressFamily.InterNetwork ? 32 : 128;
            int prefix = maxPrefix;
            if (slash >= 0 && (!int.TryParse(value[(slash + 1)..], out prefix) || prefix < 0 || prefix > maxPrefix))
            {
                throw new FormatException($"'{value}' has an invalid subnet prefix.");
            }

            values.Add($"{MaskAddress(address, prefix)}/{prefix}");
        }

        return values.Order(StringComparer.OrdinalIgnoreCase).ToArray();
    }

    private static IPAddress MaskAddress(IPAddress address, int prefix)
    {
        byte[] bytes = address.GetAddressBytes();
        for (int i = 0; i < bytes.Length; i++)
        {
            int bits = prefix - i * 8;
            bytes[i] = bits >= 8 ? bytes[i] : bits <= 0 ? (byte)0 : (byte)(bytes[i] & (0xff << (8 - bits)));
        }
        return new IPAddress(bytes);
    }
}
