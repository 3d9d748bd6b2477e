// Stand-in for Microsoft.Maui.ApplicationModel (MAUI Essentials): the phone's clipboard is a
// text file on this machine that the setting Phone:ClipboardFile names, so a user can put a
// link into it; Platform.CurrentActivity is the Android activity stand-in; MainThread runs the
// call at once, as a server has no UI thread.
namespace Microsoft.Maui.ApplicationModel
{
    public static class Platform
    {
        /// <summary>
        /// Never null here; MAUI's follows the foreground activity and can be null.
        /// </summary>
        public static Android.App.Activity CurrentActivity { get; } = new Android.App.Activity();
    }

    public static class MainThread
    {
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => funcTask();
    }
}

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public interface IClipboard
    {
        Task SetTextAsync(string? text);
    }

    public static class Clipboard
    {
        static readonly string fallback = Path.Combine(Path.GetTempPath(), "gartafen-clipboard.txt");

        static string FilePath => Stubs.Maui.Phone.Setting("ClipboardFile") ?? fallback;

        public static IClipboard Default { get; } = new Board();

        public static bool HasText => File.Exists(FilePath) && File.ReadAllText(FilePath).Length > 0;

        public static Task<string?> GetTextAsync() => Task.FromResult(File.Exists(FilePath) ? File.ReadAllText(FilePath) : null);

        class Board : IClipboard
        {
            public Task SetTextAsync(string? text) => File.WriteAllTextAsync(FilePath, text ?? "");
        }
    }
}
