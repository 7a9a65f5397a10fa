// Client script, part 1: layout, start, drag, window resize, client events, expiry.
const test = require('node:test');
const assert = require('node:assert');
const { open, box } = require('./helper');

// Records the calls of the named global client event handlers in window.calls.
function handlers(names) {
    return 'window.calls = [];' + names.map(n => 'window.' + n + ' = function (id) { calls.push("' + n + ' " + id); };').join('');
}

// Presses on the divider near its start (away from the collapse image), moves by dx, dy and releases.
async function drag(page, id, dx, dy, release) {
    const r = await page.$eval('#__' + id + 'Mid', e => { const b = e.getBoundingClientRect(); return [b.left + Math.min(10, b.width / 2), b.top + Math.min(10, b.height / 2)]; });
    await page.mouse.move(r[0], r[1]);
    await page.mouse.down();
    await page.mouse.move(r[0] + dx, r[1] + dy, { steps: 4 });
    if (release !== false) await page.mouse.up();
}

test('layout: default sizes, Width, FooterHeight, Height, WidthAfter; header and footer keep their height; then visible', async () => {
    let page = await open('Vertical.aspx?v.FooterHeight=50');
    assert.deepEqual(await box(page, 'v'), [800, 530]);
    assert.deepEqual(await box(page, '__vLD'), [200, 530]);
    assert.deepEqual(await box(page, '__vRD'), [595, 530]);
    const [head, content, foot] = await page.$$eval('#__vRD > div', d => d.map(e => e.offsetHeight));
    assert.equal(head + content + foot, 530);
    assert.equal(await page.$eval('#v_RightP_Content', e => getComputedStyle(e).overflow), 'auto');
    assert.deepEqual(await page.$$eval('#v, #__vLD, #__vRD', d => d.map(e => getComputedStyle(e).visibility)), ['visible', 'visible', 'visible']);
    await page.context().close();

    page = await open('Vertical.aspx?v.Width=600&v.RightPanel.WidthDefault=100');
    assert.deepEqual([(await box(page, '__vLD'))[0], (await box(page, '__vRD'))[0], (await box(page, 'v'))[0]], [495, 100, 600]);
    await page.context().close();

    page = await open('Horizontal.aspx?h.WidthAfter=70');
    assert.deepEqual(await box(page, 'h'), [700, 600]);
    assert.deepEqual(await box(page, '__hLD'), [700, 200]);
    assert.deepEqual(await box(page, '__hRD'), [700, 395]);
    await page.context().close();

    page = await open('Horizontal.aspx?h.Height=400&h.BottomPanel.HeightDefault=100');
    assert.deepEqual([(await box(page, '__hLD'))[1], (await box(page, '__hRD'))[1], (await box(page, 'h'))[1]], [295, 100, 400]);
    await page.context().close();
});

test('in an UpdatePanel the splitter starts on first load and again after an async postback', async () => {
    const page = await open('Ajax.aspx', handlers(['ob_spl_OnSplitterInitEnd']));
    assert.deepEqual(await page.evaluate(() => calls), ['ob_spl_OnSplitterInitEnd v']);
    await page.click('#v_ctl00_Post');
    await page.waitForFunction(() => /async/.test(document.querySelector('[id$=Posted]').textContent));
    await page.waitForFunction(() => calls.length == 2);
    assert.deepEqual(await box(page, '__vLD'), [150, 600]);
    assert.equal(await page.$eval('#v', e => getComputedStyle(e).visibility), 'visible');
    assert.deepEqual(page.errors, []);
    await page.context().close();
});

test('drag: the resize bar follows the pointer, the release moves the divider within both panels min and max', async () => {
    const page = await open('Vertical.aspx?v.LeftPanel.WidthMin=100&v.LeftPanel.WidthMax=400&v.RightPanel.WidthMin=450', handlers(['ob_spl_OnSplitterResize']));
    await drag(page, 'v', 60, 0, false);
    assert.equal(await page.$eval('#__vM', e => e.style.display), 'block');
    assert.equal(await page.$eval('#__vM', e => e.offsetLeft), 260);
    assert.equal((await box(page, '__vLD'))[0], 200);
    await page.mouse.up();
    assert.equal(await page.$eval('#__vM', e => e.style.display), 'none');
    assert.deepEqual([(await box(page, '__vLD'))[0], (await box(page, '__vRD'))[0]], [260, 535]);
    await drag(page, 'v', 300, 0);
    assert.equal((await box(page, '__vLD'))[0], 345);
    await drag(page, 'v', -400, 0);
    assert.equal((await box(page, '__vLD'))[0], 100);
    assert.deepEqual(await page.evaluate(() => calls), Array(3).fill('ob_spl_OnSplitterResize v'));
    await page.context().close();
});

test('drag: with LiveResize the panels follow the pointer; with IsResizable false nothing moves', async () => {
    let page = await open('Horizontal.aspx?h.LiveResize=true&h.BottomPanel.HeightMin=300');
    await drag(page, 'h', 0, 50, false);
    assert.equal((await box(page, '__hLD'))[1], 250);
    await page.mouse.up();
    await drag(page, 'h', 0, 100);
    assert.deepEqual([(await box(page, '__hLD'))[1], (await box(page, '__hRD'))[1]], [295, 300]);
    await page.context().close();

    page = await open('Vertical.aspx?v.IsResizable=false');
    await drag(page, 'v', 100, 0);
    assert.equal((await box(page, '__vLD'))[0], 200);
    await page.context().close();
});

test('window resize: the panel that PanelResizable names takes the change', async () => {
    for (const [query, left, right] of [['', 200, 495], ['?v.PanelResizable=left', 100, 595]]) {
        const page = await open('Vertical.aspx' + query);
        await page.setViewportSize({ width: 700, height: 500 });
        await page.waitForFunction(() => document.getElementById('__vLD').offsetHeight == 480);
        assert.deepEqual([(await box(page, '__vLD'))[0], (await box(page, '__vRD'))[0]], [left, right]);
        await page.context().close();
    }
});

test('client events: defined handlers get the splitter id, an undefined name is skipped', async () => {
    let page = await open('Vertical.aspx?v.OnSplitterResize=myResize', handlers(['ob_spl_OnSplitterInitEnd', 'myResize']));
    await drag(page, 'v', 10, 0);
    assert.deepEqual(await page.evaluate(() => calls), ['ob_spl_OnSplitterInitEnd v', 'myResize v']);
    await page.context().close();

    page = await open('Vertical.aspx?v.OnSplitterInitEnd=notDefined');
    assert.deepEqual(page.errors, []);
    await page.context().close();
});

test('an expired splitter sets nothing going', async () => {
    const page = await open('Vertical.aspx');
    const started = await page.evaluate(() => {
        const s = new obout_Splitter2('v', ['left', 50, -1, -1, -1, -1], 0, 0, [null, null, null], [null, null, null], null, null, null,
            'vertical', false, false, 'right', false, true, {}, true, false, true);
        return s.table !== undefined;
    });
    assert.equal(started, false);
    assert.equal((await box(page, '__vLD'))[0], 200);
    await page.context().close();
});
