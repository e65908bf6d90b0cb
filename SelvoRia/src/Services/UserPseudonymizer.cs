using System.Security.Cryptography;
using System.Text;

namespace SelvoRia.Services;

/// <summary>
/// Turns a user name into a stable pseudonym, so telemetry can tell users apart without naming
/// them.
/// </summary>
public static class UserPseudonymizer
{
    /// <summary>
    /// HMAC-SHA256 of the trimmed, lower-cased name under the hash key, as lower-case hex. A blank
    /// name gives an empty id.
    /// </summary>
    public static string Create(string username, string hashKey)
    {
        if (string.IsNullOrWhiteSpace(username)) return "";
        var name = Encoding.UTF8.GetBytes(username.Trim().ToLowerInvariant());
        return Convert.ToHexStringLower(HMACSHA256.HashData(Encoding.UTF8.GetBytes(hashKey), name));
    }
}
