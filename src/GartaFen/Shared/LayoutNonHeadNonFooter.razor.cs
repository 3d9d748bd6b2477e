/*
 * Lays out a page body in three nested full-height flex containers with a PopupLink component
 * rendered after them, and no header or footer. Each constructed instance stores itself in the
 * static It, so the static DetectLink reaches the most recently created layout. After the first
 * render the layout imports the /dev.js module into tt and sends the user to the root page when
 * secure storage holds no session value. DetectLink later uses that module to open the copy modal
 * for pasted links.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using GartaFen.Shared.Component;
using GartaFen.Data.Model;
using Microsoft.Maui.Storage;
using static GartaFen.Data.Model.SessionApp;

namespace GartaFen.Shared
{
    public class LayoutNonHeadNonFooter : LayoutComponentBase
    {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed instance;
        /// DetectLink does nothing while it is null.
        /// </summary>
        public static LayoutNonHeadNonFooter It;
        [Inject]
        IJSRuntime JS { get; set; }
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        public LayoutNonHeadNonFooter()
        {
            LayoutNonHeadNonFooter.It = this;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "vstack position-relative min-vh-100 h-100 overflow-hidden");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "vstack flex-fill overflow-hidden position-relative");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "screen-overflow");
            builder.AddContent(6, Body);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(7, "\r\n");
            builder.OpenComponent<PopupLink>(8);
            builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Runs once per instance, and tt is replaced here so later DetectLink calls reach
                // the imported module through Value.
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", new object[] { "/dev.js" }));
                if (string.IsNullOrEmpty(await SecureStorage.GetAsync("session")))
                {
                    // A missing or empty session value counts as logged out; navigation adds a
                    // history entry rather than forcing a full page reload.
                    NavigationManager.NavigateTo("/", false, false);
                }
            }
        }

        public static async Task DetectLink(string url)
        {
            if (It != null)
            {
                try
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        SessionApp.aclog.UrlPasteLink = url;
                        if (!string.IsNullOrEmpty(SessionApp.aclog.UrlPasteLink))
                        {
                            // This is a plain substring test, so a pasted URL such as an item page
                            // on taobao.com matches and opens modal-copy, while any other link is
                            // only stored in UrlPasteLink.
                            if (SessionApp.aclog.UrlPasteLink.Contains("taobao.") || SessionApp.aclog.UrlPasteLink.Contains("tmall.") || SessionApp.aclog.UrlPasteLink.Contains("1688."))
                            {
                                await It.tt.Value.InvokeVoidAsync("openModal", "modal-copy");
                            }
                        }
                    }
                }
                catch { }
            }
        }
    }
}
