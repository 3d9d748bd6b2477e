// Stand-in for the company's backend server: starts the minimal API of Backend.cs.
Stubs.Api.Backend.Create(args).Run();
