// Helpers that the pages import with JS.InvokeAsync("import", "/dev.js").

export function openModal(id) {
    const element = document.getElementById(id);
    if (element) {
        bootstrap.Modal.getOrCreateInstance(element).show();
    }
}

// Notification list: while the sentinel element after the list is in view, ask the page (its
// DotNetObjectReference) for the next page through LoadMoreNotification; again after a page
// arrives (new elements push the sentinel down) that leaves the sentinel in view, until a call
// adds nothing. Something that only grows inside the list, as an order card's menu, asks nothing.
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
    const arrived = new MutationObserver(() => {
        if (element.offsetTop > top) {
            load();
        }
        top = element.offsetTop;
    });
    seen.observe(element);
    arrived.observe(element.parentElement, { childList: true, subtree: true });
    return { dispose: () => { seen.disconnect(); arrived.disconnect(); } };
}

// Order lists: the sentinel after each list, watched as LoadMoveNotify watches the
// notifications', asks the list (its DotNetObjectReference) for its next page.
const loadMoreOrders = (element, dotnetRef, method) =>
    LoadMoveNotify(element, { invokeMethodAsync: () => dotnetRef.invokeMethodAsync(method) });
export const LoadMoreDHH = (element, dotnetRef) => loadMoreOrders(element, dotnetRef, "LoadMoreOrderDHH");
export const LoadMoreTTH = (element, dotnetRef) => loadMoreOrders(element, dotnetRef, "LoadMoreOrderTTH");
export const LoadMoreVCH = (element, dotnetRef) => loadMoreOrders(element, dotnetRef, "LoadMoreOrderVCH");
