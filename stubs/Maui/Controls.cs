// Stand-in for Microsoft.Maui.Controls: the app's page and its action sheet, which here
// answers at once with the first of the buttons it offers.
namespace Microsoft.Maui.Controls
{
    public class Application
    {
        public static Application Current { get; } = new Application();

        public Page MainPage { get; } = new Page();
    }

    public class Page
    {
        public Task<string> DisplayActionSheet(string title, string cancel, string? destruction, params string[] buttons)
        {
            return Task.FromResult(buttons.Length > 0 ? buttons[0] : cancel);
        }
    }
}
