// Stand-in for the country block-list providers, outside servers that can't be had here: ipverse
// (country/<cc>/ipv4-aggregated.txt: CIDR lines under # comments), IPdeny (<cc>-aggregated.zone:
// plain CIDR lines) and IPLocate (ip-to-country.csv: one CSV of all countries). It serves each in
// that provider's form, on the address given with --urls, from its data file data/ip-to-country.csv
// (IPLocate's form: network,continent_code,country_code,country_name); ipverse and IPdeny list a
// country's IPv4 networks from it, and answer 404 for a country it does not hold, as they do.
// Point the client's settings at it ({0} is the lower-case country code):
//   IpverseUrl  <url>ipverse/country/{0}/ipv4-aggregated.txt
//   IpDenyUrl   <url>ipdeny/{0}-aggregated.zone
//   IpLocateUrl <url>iplocate/ip-to-country.csv
var data = Path.Combine(AppContext.BaseDirectory, "data", "ip-to-country.csv");
var app = WebApplication.Create(args);

app.MapGet("/iplocate/ip-to-country.csv", () => Results.File(data, "text/csv"));
app.MapGet("/ipverse/country/{cc}/ipv4-aggregated.txt", (string cc) => Serve(cc,
    $"# ipverse: {cc.ToUpperInvariant()} IPv4 networks, aggregated\n# source: stand-in data\n"));
app.MapGet("/ipdeny/{cc}-aggregated.zone", (string cc) => Serve(cc, ""));

app.Run();

IResult Serve(string cc, string header)
{
    var networks = File.ReadLines(data).Skip(1).Select(l => l.Split(','))
        .Where(f => f[2].Equals(cc, StringComparison.OrdinalIgnoreCase) && !f[0].Contains(':'))
        .Select(f => f[0] + "\n").ToList();
    return networks.Count == 0 ? Results.NotFound() : Results.Text(header + string.Concat(networks));
}
