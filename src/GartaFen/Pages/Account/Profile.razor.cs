/*
 * A Blazor page hosted in a MAUI app loads the signed-in account and the store list after its
 * first render, then lets the user unlock the form, pick a store and save. Saving sends the user
 * model to the API. On success it copies photo, name and store into both the shared SessionApp
 * state and the JSON session in SecureStorage, and it opens a success or failure modal through an
 * imported JS module. A new photo comes from a native action sheet, is copied into memory and
 * posted as multipart form data, and the returned path becomes User.Photo.
 */
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.Mime;
using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;

namespace GartaFen.Pages.Account
{
    [Route("/thong-tin-tai-khoan")]
    [Layout(typeof(ExtendLayout))]
    public partial class Profile : ComponentBase
    {
        [Inject] IServices api { get; set; }
        private UserModel User = new UserModel();
        private string Content = "";
        /// <summary>
        /// Replaced after the first render with a Lazy wrapping the imported JS module; the modals
        /// are opened through its Value.
        /// </summary>
        private Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// disabled starts true, so the form is read-only until EditProfile toggles it; show
        /// controls whether the store list is visible.
        /// </summary>
        private bool btn_Loading, disabled = true, show;
        List<StoreModel> stocks = new List<StoreModel>();
        [Inject] IJSRuntime JS { get; set; }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The module is imported only on the first render, once the component has rendered
                // and JS interop can run.
                IJSObjectReference module = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new(module);
                var session = await api.Get_Account();
                User = session;
                stocks = await this.api.Get_StockList();
                // The data arrives after rendering, so a re-render is requested to show it.
                StateHasChanged();
            }
        }
        async Task UpdateProfile()
        {
            btn_Loading = true;
            // Renders the loading state before the API call is awaited.
            StateHasChanged();
            try
            {
                var ressult = await api.Update_Account(User);
                if (ressult)
                {
                    // A successful save locks the form again.
                    disabled = true;
                    Content = "Thành công";
                    StateHasChanged();
                    // Reads, edits and rewrites the stored session so it matches the in-memory
                    // SessionApp.aclog.
                    var session = JsonConvert.DeserializeObject<SessionApp.User>(await SecureStorage.GetAsync("session"));
                    SessionApp.aclog.Photo = session.Photo = User.Photo;
                    SessionApp.aclog.Name = session.Name = User.FullName;
                    // Only a positive StoreID is copied; null or 0 leaves the stored store
                    // unchanged.
                    if (User.StoreID is not null and > 0) SessionApp.aclog.StoreID = session.StoreID = (int)User.StoreID;
                    string Json = JsonConvert.SerializeObject(session);
                    await SecureStorage.SetAsync("session", Json);
                    await tt.Value.InvokeVoidAsync("openModal", "modal-success");
                }
                else
                {
                    Content = "Không thành công, vui lòng liên hệ quản trị";
                    StateHasChanged();
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");

                }
            }
            catch (Exception ex)
            {
                Content = "Không thành công, vui lòng liên hệ quản trị";
                StateHasChanged();
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
            // Reached after success, failure and a caught exception alike, so the button always
            // leaves its loading state.
            btn_Loading = false;
        }
        async void EditProfile()
        {
            // Switching back to read-only reloads the account from the API, which discards unsaved
            // edits.
            disabled = !disabled;
            if (disabled)
            {
                var session = await api.Get_Account();
                User = session;
            }
            StateHasChanged();
        }
        void ShowStock()
        {
            show = !show;
            StateHasChanged();
        }
        void SelectStock(int Id)
        {
            // Only changes the model; the store is sent to the server when UpdateProfile runs.
            User.StoreID = Id;
            StateHasChanged();
        }
        async void DisplayAction()
        {

            string action = "";
            // The pick-from-gallery option is offered only when SessionApp.aclog.GiaLai is true;
            // otherwise only capture is offered.
            if (SessionApp.aclog.GiaLai)
            {

                action = await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayActionSheet("Hình Ảnh",
                                                                  "OK", null,
                                                                 "Chụp hình", "Chọn hình");
            }
            else
            {
                action = await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayActionSheet("Hình Ảnh",
                                                                  "OK", null,
                                                                  "Chụp hình");
            }
            try
            {
                FileResult photo;
                // The result is matched against the option labels, so dismissing the sheet or
                // choosing OK matches neither branch and does nothing.
                if (action == "Chụp hình")
                {
                    // On devices without capture support this branch ends silently.
                    if (MediaPicker.Default.IsCaptureSupported)
                    {
                        photo = await MediaPicker.Default.CapturePhotoAsync();

                        if (photo != null)
                        {
                            string localFilePath = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                            var localFileStream = await photo.OpenReadAsync();
                            byte[] bytes;
                            // Copies the whole photo into a byte array so the upload gets a fresh
                            // MemoryStream with a known Length.
                            using (var memoryStream = new MemoryStream())
                            {
                                localFileStream.CopyTo(memoryStream);
                                bytes = memoryStream.ToArray();
                            }
                            fileName = photo.FileName;
                            fileStream = new MemoryStream(bytes);
                            UploadFileAsync();
                            StateHasChanged();
                        }
                    }
                }
                else if (action == "Chọn hình")
                {
                    photo = await MediaPicker.Default.PickPhotoAsync();
                    if (photo != null)
                    {
                        string localFilePath = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                        var localFileStream = await photo.OpenReadAsync();
                        byte[] bytes;
                        using (var memoryStream = new MemoryStream())
                        {
                            localFileStream.CopyTo(memoryStream);
                            bytes = memoryStream.ToArray();
                        }

                        fileName = photo.FileName;
                        fileStream = new MemoryStream(bytes);

                        UploadFileAsync();
                        StateHasChanged();

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Set by DisplayAction just before UploadFileAsync reads them.
        /// </summary>
        private Stream? fileStream;
        private string fileName = string.Empty;
        private async Task UploadFileAsync()
        {
            MultipartFormDataContent formData = new MultipartFormDataContent();
            formData.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");

            HttpClient client = new HttpClient();
            // The stream length, cast to int, becomes the StreamContent buffer size; the file goes
            // in the form field image under the picked file name.
            formData.Add(new StreamContent(fileStream,
                (int)fileStream.Length), "image", fileName);
            client.BaseAddress = new Uri(SessionApp.BaseUrl);

            HttpResponseMessage response = await client
              .PostAsync($"{client.BaseAddress}api/admin/outsite-saves", formData);
            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadAsStringAsync();
                User.Photo = $"{client.BaseAddress}{result}";
                SessionApp.aclog.Photo = User.Photo;
                StateHasChanged();
                return;
            }
        }
    }
}
