// Stand-in for the Xam.Plugin.ExternalMaps plug-in, which is not served: the device's maps app.
// It writes the place it would open to standard output.
using System;
using System.Threading.Tasks;

namespace Plugin.ExternalMaps
{
    public class CrossExternalMaps
    {
        public static CrossExternalMaps Current { get; } = new CrossExternalMaps();

        public Task<bool> NavigateTo(string name, string street, string city, string state, string zip, string country, string countryCode)
        {
            Console.WriteLine($"Map: {name}, {street}, {city}, {state} {zip}, {country} ({countryCode})");
            return Task.FromResult(true);
        }
    }
}
