// Stand-in for Microsoft.Maui.Storage (MAUI Essentials): SecureStorage and Preferences keep
// their values for the running process; FileSystem.CacheDirectory is a temp folder;
// FileResult is a picture file on this machine.
using System.Collections.Concurrent;

namespace Microsoft.Maui.Storage
{
    public interface ISecureStorage
    {
        Task<string?> GetAsync(string key);
    }

    public static class SecureStorage
    {
        static readonly ConcurrentDictionary<string, string> values = new();

        public static ISecureStorage Default { get; } = new Store();

        class Store : ISecureStorage
        {
            public Task<string?> GetAsync(string key) => SecureStorage.GetAsync(key);
        }

        public static Task<string?> GetAsync(string key) => Task.FromResult(values.TryGetValue(key, out var v) ? v : null);

        public static Task SetAsync(string key, string value)
        {
            values[key] = value;
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => values.TryRemove(key, out _);

        public static void RemoveAll() => values.Clear();
    }

    public static class Preferences
    {
        static readonly ConcurrentDictionary<string, string> values = new();

        public static bool ContainsKey(string key) => values.ContainsKey(key);

        public static string Get(string key, string defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void Set(string key, string value) => values[key] = value;
    }

    public static class FileSystem
    {
        public static string CacheDirectory { get; } = Directory.CreateTempSubdirectory("gartafen-cache").FullName;
    }

    public class FileResult
    {
        readonly string path;

        public FileResult(string path) => this.path = path;

        public string FileName => Path.GetFileName(path);

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(path));
    }
}
