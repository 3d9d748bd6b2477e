// Helpers that the pages import with JS.InvokeAsync("import", "/dev.js").

export function openModal(id) {
    const element = document.getElementById(id);
    if (element) {
        bootstrap.Modal.getOrCreateInstance(element).show();
    }
}
