// Stand-in for the company's backend: the HTTP API that GartaFen's Services.cs and its pages'
// uploads call. An ASP.NET Core minimal API, meant for 127.0.0.1, that keeps every account,
// cart, order, wallet movement and notification in memory for as long as it runs, starting
// from the reference data in seed/*.json. It speaks the app's own request and response models.
namespace Stubs.Api
{
    public static class Backend
    {
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSingleton(new Store(Path.Combine(AppContext.BaseDirectory, "seed")));
            var app = builder.Build();
            app.MapAccount();
            app.MapLookups();
            app.MapHome();
            app.MapShop();
            app.MapAccountScreens();
            app.MapOrders();
            return app;
        }

        // Runs the endpoint's work for the user whose token the request carries; 401 without one.
        public static IResult ForUser(this HttpContext context, Store store, Func<User, object> work)
        {
            lock (store)
            {
                var user = store.UserOf(context);
                return user == null ? Results.Unauthorized() : Results.Ok(work(user));
            }
        }
    }
}
