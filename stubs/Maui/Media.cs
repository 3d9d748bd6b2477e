// Stand-in for Microsoft.Maui.Media.MediaPicker: the camera and the gallery both give the
// picture file that the setting Phone:PictureFile names, or null (cancelled) when none is set.
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.Media
{
    public interface IMediaPicker
    {
        bool IsCaptureSupported { get; }
        Task<FileResult?> CapturePhotoAsync();
        Task<FileResult?> PickPhotoAsync();
    }

    public static class MediaPicker
    {
        public static IMediaPicker Default { get; } = new Picker();

        class Picker : IMediaPicker
        {
            public bool IsCaptureSupported => true;

            public Task<FileResult?> CapturePhotoAsync() => PickPhotoAsync();

            public Task<FileResult?> PickPhotoAsync()
            {
                var path = Stubs.Maui.Phone.Setting("PictureFile");
                return Task.FromResult(path != null && File.Exists(path) ? new FileResult(path) : null);
            }
        }
    }
}
