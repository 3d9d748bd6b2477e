// Behaviour of the theme's screens, imported by the pages from /theme/assets/js/app.js.

// The login screen starts behind its intro background; show the form.
export function handleScreenIntro() {
    document.querySelectorAll('.login-wrapper.hidden-bg').forEach(e => e.classList.remove('hidden-bg'));
}

// The footer's "+" button opens the floating "Tạo đơn" panel; that button again, the panel's
// own button or the overlay close it (css/app.css shows the panel while #footer has is-extend).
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

// Clicks on elements the pages render later, handled once for the whole document.
function onClick(name, selector, handle) {
    if (!document.body.dataset[name]) {
        document.body.dataset[name] = 'on';
        document.addEventListener('click', event => {
            const element = event.target.closest(selector);
            if (element) {
                handle(element);
            }
        });
    }
}

// The ⋮ button of an order card shows or hides the card's actions (css/app.css); choosing one
// of them hides them again.
export function handleCallDetailOrder() {
    onClick('detailOrder', '.call-detail_order, .order-item_floating button', button => {
        const card = button.closest('.order-item');
        const show = button.matches('.call-detail_order') && !card.classList.contains('is-show');
        document.querySelectorAll('.order-item.is-show').forEach(item => item.classList.remove('is-show'));
        card.classList.toggle('is-show', show);
    });
}

// A parcel's code opens or closes its sizes and weights (css/app.css).
export function handleCallCollapseOrder() {
    onClick('collapseOrder', '.order-item_collapse__button', button => button.closest('.order-item_collapse').classList.toggle('is-show'));
}

// The status field of the filter opens its list (css/app.css); the status chosen shows in the field.
export function handleModalDropdownFilter() {
    onClick('dropdownFilter', '.filter-dropdown_call, .filter-dropdown_choose', element => {
        const dropdown = element.closest('.filter-dropdown');
        if (element.matches('.filter-dropdown_choose')) {
            dropdown.querySelectorAll('.filter-dropdown_choose').forEach(choice => choice.classList.toggle('is-active', choice === element));
            dropdown.querySelector('.filter-dropdown_call span').textContent = element.textContent.trim();
        }
        dropdown.classList.toggle('is-show', element.matches('.filter-dropdown_call') && !dropdown.classList.contains('is-show'));
    });
}

// A date field opens the browser's date picker; the date chosen goes into the field as
// dd/MM/yyyy, with the change event the page listens to.
export function handleInitMaterialDate() {
    let picker = document.getElementById('material-date');
    if (!picker) {
        picker = Object.assign(document.createElement('input'), { type: 'date', id: 'material-date' });
        picker.style.cssText = 'position:fixed;opacity:0;pointer-events:none;width:1px;height:1px';
        document.body.appendChild(picker);
        picker.addEventListener('change', () => {
            const [year, month, day] = picker.value.split('-');
            picker.field.value = picker.value ? `${day}/${month}/${year}` : '';
            picker.field.dispatchEvent(new Event('change', { bubbles: true }));
        });
    }
    onClick('materialDate', '.handle-init_material', field => {
        const box = field.getBoundingClientRect();
        Object.assign(picker.style, { left: box.left + 'px', top: box.bottom + 'px' });
        const [day, month, year] = field.value.split('/');
        picker.value = year ? `${year}-${month}-${day}` : '';
        picker.field = field;
        picker.showPicker();
    });
}
