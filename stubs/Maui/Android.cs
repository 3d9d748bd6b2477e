// Stand-in for the Android and Java APIs that WalletAdd calls to save a picture. On this
// machine OperatingSystem.IsAndroidVersionAtLeast(29) is false, so only the public Pictures
// folder branch runs: that folder is the one the setting Phone:PicturesFolder names. The
// MediaStore branch is here only so the code builds; it throws if reached.
namespace Android.App
{
    public class Activity
    {
        public Content.ContentResolver ContentResolver { get; } = new Content.ContentResolver();

        public void SendBroadcast(Content.Intent intent) { }
    }
}

namespace Android.Content
{
    public class ContentValues
    {
        public void Put(string key, string value) => throw new PlatformNotSupportedException();
    }

    public class ContentResolver
    {
        public Net.Uri Insert(Net.Uri uri, ContentValues values) => throw new PlatformNotSupportedException();

        public Stream OpenOutputStream(Net.Uri uri) => throw new PlatformNotSupportedException();
    }

    public class Intent
    {
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";

        public Intent(string action) { }

        public Intent SetData(Net.Uri uri) => this;
    }
}

namespace Android.Net
{
    public class Uri
    {
        public static Uri FromFile(Java.IO.File file) => new Uri();
    }
}

namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var folder = Stubs.Maui.Phone.Setting("PicturesFolder") ?? Path.Combine(Path.GetTempPath(), type);
            Directory.CreateDirectory(folder);
            return new Java.IO.File(folder);
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class IMediaColumns
        {
            public const string DisplayName = "_display_name";
            public const string MimeType = "mime_type";
            public const string RelativePath = "relative_path";
        }

        public static class Images
        {
            public static class Media
            {
                public static Net.Uri ExternalContentUri => throw new PlatformNotSupportedException();
            }
        }
    }
}

namespace Android.Graphics
{
    public class Bitmap
    {
        public enum CompressFormat { Png }

        public bool Compress(CompressFormat format, int quality, Stream stream) => throw new PlatformNotSupportedException();
    }

    public static class BitmapFactory
    {
        public class Options
        {
            public bool InJustDecodeBounds { get; set; }
        }

        public static Bitmap DecodeStream(Stream stream) => throw new PlatformNotSupportedException();
    }
}

namespace Java.IO
{
    public class File
    {
        readonly string path;

        public File(string path) => this.path = path;

        public override string ToString() => path;
    }
}
