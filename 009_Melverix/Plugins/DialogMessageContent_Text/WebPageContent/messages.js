// Shared by the message pages of 009, 011 and 015, which the build copies beside one another.
function post(action, argument) {
    window.chrome.webview.postMessage(action + '::' + (argument == null ? '' : argument));
}
function esc(s) {
    var d = document.createElement('div');
    d.textContent = s == null ? '' : String(s);
    return d.innerHTML;
}
// Message HTML comes from the chat: scripts, frames and script attributes are dropped before it is shown.
function clean(html) {
    var t = document.createElement('template');
    t.innerHTML = html == null ? '' : String(html);
    t.content.querySelectorAll('script,iframe,object,embed').forEach(function (e) { e.remove(); });
    t.content.querySelectorAll('*').forEach(function (e) {
        Array.prototype.slice.call(e.attributes).forEach(function (a) {
            if (/^on/i.test(a.name) || /^\s*javascript:/i.test(a.value)) { e.removeAttribute(a.name); }
        });
    });
    var d = document.createElement('div');
    d.appendChild(t.content);
    return d.innerHTML;
}
function time(t) {
    return t ? String(t).replace('T', ' ').substr(0, 19) : '';
}
// Image and file messages hold JSON ({type:"image",url} / {type:"File",name,size,url}); the others hold HTML.
function body(m) {
    var c = null;
    try { c = JSON.parse(m.content); } catch (e) { }
    if (c && c.type == 'image') { return '<img class="dm-image" src="' + esc(c.url) + '">'; }
    if (c && c.type == 'File') { return '<a href="#" class="dm-file">' + esc(c.name) + '</a> (' + esc(c.size) + ')'; }
    return clean(m.content);
}
function messageHtml(m) {
    var kind = m.staffId ? 'staff' : m.customerId ? 'customer' : 'system';
    var who = m.staffId ? (m.staffNickName || m.staffName) : m.customerName;
    return '<div class="msg ' + kind + (m.removed ? ' removed' : '') + '" data-id="' + m.id + '">' +
        '<div class="meta">' + esc(who) + ' ' + time(m.sentTime) + '</div>' +
        '<div class="content">' + body(m) + '</div>' +
        '<div class="translated">' + (m.translated ? clean(m.translatedContent) : '') + '</div></div>';
}
function messageElement(id) {
    return document.querySelector('.msg[data-id="' + id + '"]');
}
function setTranslated(args) {
    var e = messageElement(args.dialogMessageId);
    if (e) { e.querySelector('.translated').innerHTML = args.translated ? clean(args.translatedContent) : ''; }
}
function setRemoved(id) {
    var e = messageElement(id);
    if (e) { e.classList.add('removed'); }
}
// Clicks are handed to the host by the names in actions; links never open inside the page.
function onClick(actions) {
    document.addEventListener('click', function (ev) {
        var t = ev.target, m = t.closest('.msg'), a = t.closest('a'), id = m ? m.getAttribute('data-id') : '';
        var action = t.classList.contains('dm-image') ? [actions.messageImage, id]
            : t.closest('.dm-file') ? [actions.messageFile, id]
            : t.tagName == 'IMG' ? [actions.image, t.src]
            : t.closest('.meta') ? [actions.detail, id]
            : a && a.getAttribute('href') ? [actions.link, a.href] : null;
        if (a) { ev.preventDefault(); }
        if (action && action[0]) { post(action[0], action[1]); }
    });
}
