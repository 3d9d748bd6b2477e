// Behaviour of the theme's screens, imported by the pages from /theme/assets/js/app.js.

// The login screen starts behind its intro background; show the form.
export function handleScreenIntro() {
    document.querySelectorAll('.login-wrapper.hidden-bg').forEach(e => e.classList.remove('hidden-bg'));
}

// The footer's "+" button opens the floating "Tạo đơn" panel; that button again, the panel's
// own button or the overlay close it (footer.css shows the panel while #footer has is-extend).
export function handleExtendFooter() {
    const footer = document.getElementById('footer');
    const button = document.getElementById('footer-extend');
    if (footer && button) {
        const toggle = () => footer.classList.toggle('is-extend');
        button.onclick = toggle;
        footer.querySelector('.footer-floating_button a').onclick = toggle;
        document.getElementById('footer-overlay').onclick = () => footer.classList.remove('is-extend');
    }
}

// The eye button shows the wallet balance held in data-price, or hides it again.
export function handleButtonShowHidden() {
    const button = document.getElementById('button-visibility');
    const price = document.getElementById('element-visibility');
    if (button && price) {
        button.onclick = () => {
            const hidden = price.classList.toggle('is-hidden');
            price.textContent = hidden ? '********' : price.dataset.price;
        };
    }
}

function drawChart(id, config) {
    const canvas = document.getElementById(id);
    if (canvas) {
        Chart.getChart(canvas)?.destroy();
        new Chart(canvas, config);
    }
}

// Orders by service, in the order and colours of the legend under the chart.
export function handleChartDoughnut(values, total) {
    drawChart('chart-doughnut', {
        type: 'doughnut',
        data: {
            labels: ['Đặt hàng TQ', 'Thanh toán hộ', 'Vận chuyển hộ', 'NK chính ngạch', 'Gửi hàng TQ'],
            datasets: [{ data: values, backgroundColor: ['#009444', '#076007', '#1A8917', '#F2994A', '#C05A00'] }]
        },
        options: { plugins: { legend: { display: false }, title: { display: true, text: 'Tổng: ' + total } } }
    });
}

// Wallet movements per day.
export function handleChartLine(names, values, min, max) {
    drawChart('chart-line', {
        type: 'line',
        data: { labels: names, datasets: [{ data: values, borderColor: '#1A8917', backgroundColor: '#1A8917' }] },
        options: { plugins: { legend: { display: false } }, scales: { y: { suggestedMin: min, suggestedMax: max } } }
    });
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
