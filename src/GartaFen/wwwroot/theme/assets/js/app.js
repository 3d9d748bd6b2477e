// Behaviour of the theme's screens, imported by the pages from /theme/assets/js/app.js.

// The login screen starts behind its intro background; show the form.
export function handleScreenIntro() {
    document.querySelectorAll('.login-wrapper.hidden-bg').forEach(e => e.classList.remove('hidden-bg'));
}
