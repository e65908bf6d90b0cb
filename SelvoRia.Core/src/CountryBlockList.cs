namespace SelvoRia.Core;

/// <summary>A country of the block-list choice; the code is its ISO 3166 two-letter code.</summary>
public sealed record Country(string Code, string Name);

/// <summary>
/// A country's address ranges from one of the block-list providers, whose addresses are kept in
/// <see cref="FlowSettings"/>. ipverse and IPdeny serve one list a country (CIDR lines, ipverse
/// with # comments); IPLocate serves one CSV of all countries (network,continent_code,country_code,...).
/// </summary>
public static class CountryBlockList
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(60) };

    /// <summary>
    /// Downloads and returns the country's ranges as <see cref="IpBypassParser"/> normalises them.
    /// An unreachable provider throws HttpRequestException (TaskCanceledException on a timeout), a
    /// bad range FormatException.
    /// </summary>
    public static async Task<IReadOnlyList<string>> DownloadAsync(FlowSettings settings,
        CountryBlockListProvider provider, string countryCode, CancellationToken ct = default)
    {
        var code = countryCode.ToLowerInvariant();
        var address = provider switch
        {
            CountryBlockListProvider.Ipverse => settings.IpverseUrl,
            CountryBlockListProvider.IpLocate => settings.IpLocateUrl,
            _ => settings.IpDenyUrl,
        };
        var text = await Http.GetStringAsync(string.Format(address, code), ct).ConfigureAwait(false);
        var lines = text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith('#'));
        // The CSV's header names its columns, so it matches no country code.
        if (provider == CountryBlockListProvider.IpLocate)
            lines = lines.Select(l => l.Split(',')).Where(f => f.Length > 2 && f[2].Equals(code, StringComparison.OrdinalIgnoreCase)).Select(f => f[0]);
        return IpBypassParser.Parse(string.Join('\n', lines));
    }

    /// <summary>Reads countryInfo.txt: # comment lines, then one "ISO code TAB name" line a country.</summary>
    public static IReadOnlyList<Country> ParseCountries(string text) =>
        text.Split('\n')
            .Where(l => l.Trim().Length > 0 && !l.StartsWith('#'))
            .Select(l => l.TrimEnd('\r').Split('\t'))
            .Select(f => new Country(f[0].Trim(), f[1].Trim()))
            .ToList();
}
