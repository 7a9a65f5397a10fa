// Server side: markup, resources, stylesheets, postback data, default sizes, ScriptManager.
const test = require('node:test');
const assert = require('node:assert');
const { base, open, html } = require('./helper');

// The sizes argument of the constructor call: [panel, default, min 1, max 1, min 2, max 2].
async function sizes(path) {
    return (await html(path)).match(/new obout_Splitter2\("\w+",\[([^\]]*)\]/)[1];
}

test('each panel renders its header, content and footer, server controls included, inside its own div', async () => {
    const parts = {
        'Vertical.aspx': [['#__vLD > #v_LeftP_Header span', 'L label'], ['#__vLD > #v_LeftP_Content input', ''],
            ['#__vLD > #v_LeftP_Footer', 'L footer'], ['#__vRD > #v_RightP_Header', 'R header'],
            ['#__vRD > #v_RightP_Content input', ''], ['#__vRD > #v_RightP_Footer span', 'R label']],
        'Horizontal.aspx': [['#__hLD > #h_LeftP_Header', 'T header'], ['#__hLD > #h_LeftP_Content span', 'T label'],
            ['#__hLD > #h_LeftP_Footer', 'T footer'], ['#__hRD > #h_RightP_Header span', 'B label'],
            ['#__hRD > #h_RightP_Content', 'B content'], ['#__hRD > #h_RightP_Footer', 'B footer']],
    };
    for (const path in parts) {
        const page = await open(path);
        for (const [selector, text] of parts[path])
            assert.equal((await page.$eval(selector, e => e.textContent)).trim(), text, selector);
        await page.context().close();
    }
});

test('every resource URL answers with its content type, and two splitters share one script include', async () => {
    const page = await html('Two.aspx');
    const urls = new Set(page.match(/\/WebResource\.axd\?[^"')]+/g).map(u => u.replace(/&amp;/g, '&')));
    assert.equal(urls.size, 8);
    const types = [];
    for (const url of urls) {
        const response = await fetch(base + url.substring(1));
        assert.equal(response.status, 200, url);
        types.push(response.headers.get('content-type').split(';')[0]);
    }
    assert.deepEqual(types.sort(), Array(7).fill('image/gif').concat('text/javascript'));
    assert.equal(page.match(/<script[^>]*src="\/WebResource\.axd/g).length, 1);
});

test('CSSPath links its file, StyleFolder links its style.css with the built-in classes, a CSS property gives its class', async () => {
    let page = await html('Vertical.aspx?v.CSSPath=my.css&v.CSSLeftPanel=mine');
    assert.match(page, /<link rel="stylesheet" href="my.css"/);
    assert.doesNotMatch(page, /<style/);
    assert.match(page, /id="__vLD" class="mine"/);

    page = await html('Horizontal.aspx?h.StyleFolder=~/styles/blue&h.CSSTopPanelHeader=mine');
    assert.match(page, /<link rel="stylesheet" href="\/styles\/blue\/style.css"/);
    assert.match(page, /id="h_LeftP_Header" class="ob_spl_toppanelheader"/);
    assert.match(page, /id="__hRD" class="ob_spl_bottompanel"/);

    page = await html('Horizontal.aspx?h.CSSBottomPanelContent=mine');
    assert.match(page, /<style type="text\/css">.*\.ob_spl_dividerhorizontal/);
    assert.match(page, /id="h_RightP_Content" class="mine"/);
});

test('with RememberScrollPosition the hidden fields come back in the constructor call after a postback; missing ones read as 0', async () => {
    for (const id of ['v', 'h']) {
        const path = (id == 'v' ? 'Vertical' : 'Horizontal') + '.aspx';
        const page = await open(path + '?' + id + '.RememberScrollPosition=true');
        await page.evaluate(id => {
            document.getElementById('h_' + id + '_1HeaderX').value = '3';
            document.getElementById('h_' + id + '_2FooterY').value = '41';
            document.forms[0].submit();
        }, id);
        await page.waitForFunction(() => document.readyState == 'complete');
        assert.match(await page.content(), /\[ \[ \[3, 0\],\[0, 0\],\[0, 0\]\],\[\[0, 0\],\[0, 0\],\[0, 41\] \] \]/);
        await page.context().close();
        // switched on only for a postback of a page that had no hidden fields: the offsets stay 0
        const again = await open(path);
        await again.evaluate(id => {
            document.forms[0].action += '?' + id + '.RememberScrollPosition=true';
            document.forms[0].submit();
        }, id);
        await again.waitForFunction(() => document.readyState == 'complete');
        assert.match(await again.content(), /\[ \[ \[0, 0\],\[0, 0\],\[0, 0\]\],\[\[0, 0\],\[0, 0\],\[0, 0\] \] \]/);
        await again.context().close();
    }
});

test('default sizes: which panel default is sent, a negative one reads as 200, then min and max in order', async () => {
    assert.equal(await sizes('Vertical.aspx'), "'left', 200, -1, -1, -1, -1");
    assert.equal(await sizes('Vertical.aspx?v.RightPanel.WidthDefault=150'), "'right', 150, -1, -1, -1, -1");
    assert.equal(await sizes('Vertical.aspx?v.LeftPanel.WidthDefault=90&v.RightPanel.WidthDefault=150'), "'left', 90, -1, -1, -1, -1");
    assert.equal(await sizes('Vertical.aspx?v.LeftPanel.WidthDefault=-5&v.RightPanel.WidthDefault=150'), "'right', 150, -1, -1, -1, -1");
    assert.equal(await sizes('Vertical.aspx?v.LeftPanel.WidthDefault=-5&v.LeftPanel.WidthMin=1&v.LeftPanel.WidthMax=2&v.RightPanel.WidthMin=3&v.RightPanel.WidthMax=4'),
        "'left', 200, 1, 2, 3, 4");
    assert.equal(await sizes('Horizontal.aspx?h.BottomPanel.HeightDefault=-1'), "'top', 200, -1, -1, -1, -1");
    assert.equal(await sizes('Horizontal.aspx?h.BottomPanel.HeightDefault=120&h.TopPanel.HeightMin=1&h.TopPanel.HeightMax=2&h.BottomPanel.HeightMin=3&h.BottomPanel.HeightMax=4'),
        "'bottom', 120, 1, 2, 3, 4");
});

test('with a ScriptManager the constructor call goes out as a startup script after the markup', async () => {
    const page = await html('Ajax.aspx');
    const call = page.indexOf('new obout_Splitter2("v"');
    assert.ok(call > page.indexOf('id="__vM"'));
    assert.match(page.substring(call), /^[^;]*,true,false,false\);/);
    const plain = await html('Vertical.aspx');
    assert.ok(plain.indexOf('new obout_Splitter2("v"') < plain.indexOf('<table id="v"'));
});
