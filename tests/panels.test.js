// Client script, part 2: collapse and expand, cookie, Url, scroll kept over postbacks, synchronized scroll.
const test = require('node:test');
const assert = require('node:assert');
const { open, box } = require('./helper');

async function pressImage(page, id) {
    const r = await page.$eval('#dividerImg_' + id, e => { const b = e.getBoundingClientRect(); return [b.left + b.width / 2, b.top + b.height / 2]; });
    await page.mouse.move(r[0], r[1]);
    await page.mouse.down();
    await page.mouse.move(r[0] + 40, r[1] + 40, { steps: 2 });
    await page.mouse.up();
}

function tooltip(page, id) {
    return page.$eval('#dividerImg_' + id, e => [e.alt, e.title]);
}

test('collapse and expand from the divider image, with tooltips and OnSplitterCollapseExpand, and no drag', async () => {
    let page = await open('Vertical.aspx?v.CollapsePanel=left',
        'window.calls = []; window.ob_spl_OnSplitterCollapseExpand = function (id) { calls.push(id); };');
    await pressImage(page, 'v');
    assert.deepEqual([(await box(page, '__vLD'))[0], (await box(page, '__vRD'))[0]], [0, 795]);
    assert.deepEqual(await tooltip(page, 'v'), ['Expand the left panel', 'Expand the left panel']);
    await pressImage(page, 'v');
    assert.deepEqual([(await box(page, '__vLD'))[0], (await box(page, '__vRD'))[0]], [200, 595]);
    assert.deepEqual(await tooltip(page, 'v'), ['Collapse the left panel', 'Collapse the left panel']);
    assert.deepEqual(await page.evaluate(() => calls), ['v', 'v']);
    assert.deepEqual(page.errors, []);
    await page.context().close();

    page = await open('Horizontal.aspx?h.CollapsePanel=bottom&h.ExpandBottomTooltip=Open');
    await pressImage(page, 'h');
    assert.deepEqual([(await box(page, '__hLD'))[1], (await box(page, '__hRD'))[1]], [595, 0]);
    assert.deepEqual(await tooltip(page, 'h'), ['Open', 'Open']);
    await page.context().close();
});

test('the divider position and the collapsed panel are kept in a cookie for CookieDays days', async () => {
    let page = await open('Vertical.aspx?v.CookieDays=2&v.CollapsePanel=right');
    await page.mouse.move(202, 100);
    await page.mouse.down();
    await page.mouse.move(302, 100, { steps: 3 });
    await page.mouse.up();
    const cookie = (await page.context().cookies()).find(c => c.name == 'v');
    assert.match(cookie.value, /^300:/);
    assert.ok(Math.abs(cookie.expires - Date.now() / 1000 - 2 * 86400) < 60);
    await page.reload();
    await page.waitForFunction(() => document.getElementById('__vLD').offsetWidth == 300);
    await pressImage(page, 'v');
    await page.reload();
    await page.waitForFunction(() => document.getElementById('__vRD').offsetWidth == 0);
    await pressImage(page, 'v');
    assert.equal((await box(page, '__vLD'))[0], 300);
    await page.context().close();

    page = await open('Vertical.aspx?v.CookieDays=0');
    await page.mouse.move(202, 100);
    await page.mouse.down();
    await page.mouse.move(302, 100, { steps: 3 });
    await page.mouse.up();
    assert.equal((await page.context().cookies()).find(c => c.name == 'v'), undefined);
    await page.context().close();
});

test('a part with a Url shows that page in a frame that fills it', async () => {
    const page = await open('Horizontal.aspx?h.BottomPanel.Content.Url=Part.aspx');
    const frame = await (await page.$('#h_RightP_Content > iframe')).contentFrame();
    await frame.waitForSelector('#part');
    assert.deepEqual(await box(page, 'h_RightP_Content'), await page.$eval('#h_RightP_Content > iframe', e => [e.offsetWidth, e.offsetHeight]));
    await page.context().close();
});

test('RememberScrollPosition: scrolled parts come back scrolled after a postback', async () => {
    const page = await open('Vertical.aspx?v.RememberScrollPosition=true');
    await page.$eval('#v_LeftP_Content', e => { e.scrollTop = 120; e.scrollLeft = 30; });
    await page.$eval('#v_RightP_Content', e => { e.scrollTop = 70; });
    await page.waitForFunction(() => document.getElementById('h_v_2ContentY').value == '70');
    await page.$eval('[id$=Post]', b => b.click());
    await page.waitForFunction(() => /posted/.test(document.querySelector('[id$=Posted]').textContent));
    await page.waitForFunction(() => document.getElementById('v').style.visibility != 'hidden');
    assert.deepEqual(await page.$eval('#v_LeftP_Content', e => [e.scrollLeft, e.scrollTop]), [30, 120]);
    assert.deepEqual(await page.$eval('#v_RightP_Content', e => [e.scrollLeft, e.scrollTop]), [0, 70]);
    await page.context().close();
});

test('SynchronizeScroll: scrolling the second content scrolls the first one alike', async () => {
    const page = await open('Horizontal.aspx?h.SynchronizeScroll=true');
    await page.$eval('#h_RightP_Content', e => { e.scrollTop = 90; });
    await page.waitForFunction(() => document.getElementById('h_LeftP_Content').scrollTop == 90);
    await page.context().close();
});
