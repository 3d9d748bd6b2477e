// Helpers that the pages import with JS.InvokeAsync("import", "/dev.js").

export function openModal(id) {
    const element = document.getElementById(id);
    if (element) {
        bootstrap.Modal.getOrCreateInstance(element).show();
    }
}

// Notification list: while the sentinel element after the list is in view, ask the page (its
// DotNetObjectReference) for the next page through LoadMoreNotification; again after a page
// arrives that leaves the sentinel in view, until a call adds nothing.
export function LoadMoveNotify(element, dotnetRef) {
    let busy = false, top = element.offsetTop;
    const load = async () => {
        if (busy || element.getBoundingClientRect().top > window.innerHeight) {
            return;
        }
        busy = true;
        const before = element.offsetTop;
        await dotnetRef.invokeMethodAsync("LoadMoreNotification");
        busy = false;
        if (element.offsetTop > before) {
            load();
        }
    };
    const seen = new IntersectionObserver(entries => entries.some(e => e.isIntersecting) && load());
    const grown = new ResizeObserver(() => {
        if (element.offsetTop > top) {
            load();
        }
        top = element.offsetTop;
    });
    seen.observe(element);
    grown.observe(element.parentElement);
    return { dispose: () => { seen.disconnect(); grown.disconnect(); } };
}
