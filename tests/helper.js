// Shared by the tests: one Chromium per test file, a fresh context (no cookies) per page.
const { before, after } = require('node:test');
const { chromium } = require('playwright-core');

const base = process.env.BASE_URL || 'http://127.0.0.1:8181/';
let browser;

before(async () => {
    browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update',
            '--disable-sync', '--no-first-run', '--disable-quic'],
    });
});
after(() => browser.close());

// Opens path in a new context; init is a script run before the page's own (client event handlers).
async function open(path, init, context) {
    context = context || await browser.newContext({ viewport: { width: 800, height: 600 } });
    const page = await context.newPage();
    page.errors = [];
    page.on('pageerror', e => page.errors.push(e.message));
    if (init) await page.addInitScript(init);
    await page.goto(base + path);
    await page.waitForFunction(() => document.querySelector('table').style.visibility != 'hidden');
    return page;
}

// The page's HTML as the server sends it.
async function html(path) {
    const response = await fetch(base + path);
    return response.text();
}

// Width and height of the element with this id.
function box(page, id) {
    return page.$eval('#' + id, e => [e.offsetWidth, e.offsetHeight]);
}

module.exports = { base, open, html, box };
