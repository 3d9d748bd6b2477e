// The order lists' scroll loading (src/GartaFen/wwwroot/dev.js) in Node's test runner. The
// browser's observers are played by what the browser tells each of them: the list's end comes
// into view, the page's size changes, elements are added (childList) or a class changes
// (attributes).
import { test } from 'node:test';
import assert from 'node:assert';

const watchers = [];
const Watcher = kind => class {
    constructor(callback) { this.callback = callback; }
    observe(target, options = {}) { watchers.push({ kind, options, callback: this.callback }); }
    disconnect() { }
};
globalThis.IntersectionObserver = Watcher('view');
globalThis.MutationObserver = Watcher('mutation');
globalThis.ResizeObserver = Watcher('size');
globalThis.window = { innerHeight: 800 };
const tell = (kind, added) => watchers.filter(w => w.kind == kind && (kind != 'mutation' || w.options[added ? 'childList' : 'attributes']))
    .forEach(w => w.callback([{ isIntersecting: true }]));
const grow = (end, by, added) => { end.offsetTop += by; tell('size'); tell('mutation', added); };
const { LoadMoreDHH } = await import('../../src/GartaFen/wwwroot/dev.js');

test('the list asks for a page when its end is in view, not when a card opens its menu', async () => {
    const end = { offsetTop: 300, parentElement: {}, getBoundingClientRect() { return { top: this.offsetTop }; } };
    const asked = [];
    let pages = 1;
    LoadMoreDHH(end, { invokeMethodAsync: async method => { asked.push(method); if (pages-- > 0) grow(end, 200, true); } });
    const settle = () => new Promise(resolve => setTimeout(resolve, 10));

    tell('view');
    await settle();
    assert.deepEqual(asked, ['LoadMoreOrderDHH', 'LoadMoreOrderDHH']); // a page, then its end still in view: nothing more

    grow(end, 100, false); // a card's ⋮ menu opens
    await settle();
    assert.equal(asked.length, 2);

    grow(end, 200, true); // the first page, loaded by the list itself, arrives and leaves the end in view
    await settle();
    assert.equal(asked.length, 3);
});
