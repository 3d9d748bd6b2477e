Stubs.Api.Backend.Create(args).Run();
