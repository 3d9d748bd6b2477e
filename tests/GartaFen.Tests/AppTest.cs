using AngleSharp.Dom;
using Bunit;
using Bunit.TestDoubles;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using Microsoft.AspNetCore.Builder;
using Stubs.Api;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GartaFen.Tests
{
    // The stub backend, started once for the whole run on a loopback port, and the app's
    // start-up wiring (IServices -> Services, ApiBaseUrl) that Program.cs does.
    public static class TestBackend
    {
        /// <summary>
        /// Lazy starts the backend on first use, once for the whole run. Port 0 lets the system
        /// pick a free port, and Urls gives the bound address after the start.
        /// </summary>
        static readonly Lazy<WebApplication> app = new(() =>
        {
            var backend = Backend.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Error" });
            backend.StartAsync().GetAwaiter().GetResult();
            return backend;
        });

        /// <summary>
        /// This is the same Store instance the endpoints use, so tests lock it while they change
        /// it.
        /// </summary>
        public static Store Store => app.Value.Services.GetRequiredService<Store>();

        public static string Url => app.Value.Urls.First() + "/";

        /// <summary>
        /// The counter is shared by every NewUser call in the run.
        /// </summary>
        static int next;

        // A fresh customer of the backend, so each test owns its data.
        public static User NewUser(decimal wallet = 0, bool giaLai = true)
        {
            lock (Store)
            {
                // Seed users included, so an empty users.json makes Max throw. The lock keeps two
                // calls from taking the same id.
                var id = Store.Users.Max(u => u.ID) + 1;
                var user = new User
                {
                    ID = id,
                    UserName = "kh" + id + "t" + Interlocked.Increment(ref next),
                    Password = "matkhau" + id,
                    FullName = "Khách " + id,
                    Email = $"kh{id}@example.com",
                    Phone = "09" + id.ToString("D8"),
                    StoreID = 1,
                    Wallet = wallet,
                    GiaLai = giaLai,
                };
                Store.Users.Add(user);
                return user;
            }
        }
    }

    public abstract class AppTest : BunitContext
    {
        protected AppTest()
        {
            // SessionApp is static. Each test starts logged out with the stub backend's URL,
            // otherwise one test's login would carry into the next. This works only because the
            // assembly turns parallel tests off.
            SessionApp.BaseUrl = TestBackend.Url;
            SessionApp.aclog = new SessionApp.User();
            SecureStorage.RemoveAll();
            // In loose mode, JS calls with no setup return defaults instead of throwing, and they
            // are still recorded for VerifyInvoke and Invocations.
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddScoped<IServices, Services>();
        }

        protected BunitNavigationManager Navigation => Services.GetRequiredService<BunitNavigationManager>();

        // Logs in through the Login page, as the user would.
        protected void LogIn(User user)
        {
            var login = Render<Login>();
            // The form shows only when no session is stored, so this also waits out the page's
            // session check.
            login.WaitForElement("input[type=password]");
            login.Find("input[type=text]").Change(user.UserName);
            login.Find("input[type=password]").Change(user.Password);
            login.Find("button.button-gradient_green").Click();
            // Only a successful login goes on to /trang-chu.
            WaitForPage("/trang-chu");
        }

        // The user's taps and typing, found and acted on in one step of the renderer so that no
        // render comes between: the first element of the selector holding the text (within
        // another element, when given).
        protected static void Tap<T>(IRenderedComponent<T> page, string selector, string text = "", Func<IElement> within = null) where T : IComponent =>
            Tap(page, () => ((IEnumerable<IElement>)within?.Invoke().QuerySelectorAll(selector) ?? page.FindAll(selector)).First(e => e.TextContent.Contains(text)));

        protected static void Tap<T>(IRenderedComponent<T> page, Func<IElement> find) where T : IComponent =>
            page.InvokeAsync(() => find().Click()).GetAwaiter().GetResult();

        /// <summary>
        /// The index picks among several elements that match the selector.
        /// </summary>
        protected static void Type<T>(IRenderedComponent<T> page, string selector, object value, int index = 0) where T : IComponent =>
            page.InvokeAsync(() => page.FindAll(selector)[index].Change(value)).GetAwaiter().GetResult();

        // The page opened this modal last, showing this message.
        protected void Shows<T>(IRenderedComponent<T> page, string modal, string message) where T : IComponent =>
            page.WaitForAssertion(() =>
            {
                // Only the last openModal call counts, so a modal opened earlier does not pass.
                // Until one is opened, Last throws and the wait retries.
                Assert.Equal(modal, JSInterop.Invocations["openModal"].Last().Arguments[0]);
                Assert.Contains(message, page.Find("#" + modal).TextContent);
            }, TimeSpan.FromSeconds(10));

        // Waits until the page has stopped rendering what its start-up loads.
        protected static void Settle<T>(IRenderedComponent<T> page) where T : IComponent
        {
            int renders;
            do
            {
                renders = page.RenderCount;
                // A render that comes more than 300 ms after the previous one is missed.
                Thread.Sleep(300);
            }
            while (renders != page.RenderCount);
        }

        // Navigation renders nothing in the page that navigates, so poll for it.
        protected void WaitForPage(string path)
        {
            // The URI becomes the failure message, so a wrong page shows where the app went.
            Assert.True(SpinWait.SpinUntil(() => Navigation.Uri.EndsWith(path), TimeSpan.FromSeconds(10)), Navigation.Uri);
        }
    }
}
