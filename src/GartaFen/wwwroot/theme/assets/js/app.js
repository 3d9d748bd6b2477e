// Behaviour of the theme's screens, imported by the pages from /theme/assets/js/app.js.

// The login screen starts behind its intro background; show the form.
export function handleScreenIntro() {
    document.querySelectorAll('.login-wrapper.hidden-bg').forEach(e => e.classList.remove('hidden-bg'));
}

// The product's photos: the big picture shows the thumbnail last tapped (the first at the start),
// the thumbnails stand four in a row.
export function handleSliderDetailImages() {
    const avatar = document.getElementById('detail-images_avatar');
    const thumb = document.getElementById('detail-images_thumb');
    if (avatar && thumb && !avatar.dataset.slider) {
        avatar.dataset.slider = 'on';
        const slides = avatar.querySelectorAll('.swiper-slide');
        const show = i => slides.forEach((slide, j) => slide.hidden = i !== j);
        thumb.querySelector('.swiper-wrapper').style.display = 'flex';
        thumb.querySelectorAll('.swiper-slide').forEach((slide, i) => {
            slide.style.width = '25%';
            slide.addEventListener('click', () => show(i));
        });
        show(0);
    }
}

// The fields of the edit forms: a field that holds a value gets the class is-value.
export function handleFormEditUser() {
    if (!document.body.dataset.formEditUser) {
        document.body.dataset.formEditUser = 'on';
        document.addEventListener('input', event => {
            const item = event.target.closest('.form-edit_user__item');
            if (item && event.target.matches('.form-edit_user__input')) {
                item.classList.toggle('is-value', event.target.value.trim() !== '');
            }
        });
    }
}
