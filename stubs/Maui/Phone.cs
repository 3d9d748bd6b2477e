// Stand-in for the phone that the MAUI app ran on: the settings that say where this
// machine keeps what the phone held (clipboard text, the picture the camera or gallery
// gives, the public Pictures folder). The start hands in its configuration section "Phone".
using Microsoft.Extensions.Configuration;

namespace Stubs.Maui
{
    public static class Phone
    {
        public static IConfiguration? Settings { get; set; }

        public static string? Setting(string key) => Settings?[key] is { Length: > 0 } value ? value : null;
    }
}
