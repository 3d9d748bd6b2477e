// Helpers that the pages import with JS.InvokeAsync("import", "/dev.js").

export function openModal(id) {
    const element = document.getElementById(id);
    if (element) {
        bootstrap.Modal.getOrCreateInstance(element).show();
    }
}

// Notification list: when the sentinel element after the list comes into view, ask the page
// (its DotNetObjectReference) for the next page through LoadMoreNotification.
export function LoadMoveNotify(element, dotnetRef) {
    const observer = new IntersectionObserver(entries => {
        if (entries.some(e => e.isIntersecting)) {
            dotnetRef.invokeMethodAsync("LoadMoreNotification");
        }
    });
    observer.observe(element);
    return { dispose: () => observer.disconnect() };
}
