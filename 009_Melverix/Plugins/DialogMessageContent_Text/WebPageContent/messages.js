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
// Image and file messages hold JSON ({Type:"image",Url} / {Type:"File",Name,Size,Url}); the others hold HTML.
function body(m) {
    var c = null;
    try { c = JSON.parse(m.Content); } catch (e) { }
    if (c && c.Type == 'image') { return '<img class="dm-image" src="' + esc(c.Url) + '">'; }
    if (c && c.Type == 'File') { return '<a href="#" class="dm-file">' + esc(c.Name) + '</a> (' + esc(c.Size) + ')'; }
    return clean(m.Content);
}
function messageHtml(m) {
    var kind = m.StaffId ? 'staff' : m.CustomerId ? 'customer' : 'system';
    var who = m.StaffId ? (m.StaffNickName || m.StaffName) : m.CustomerName;
    return '<div class="msg ' + kind + (m.Removed ? ' removed' : '') + '" data-id="' + m.Id + '">' +
        '<div class="meta">' + esc(who) + ' ' + time(m.SentTime) + '</div>' +
        '<div class="content">' + body(m) + '</div>' +
        '<div class="translated">' + (m.Translated ? clean(m.TranslatedContent) : '') + '</div></div>';
}
function messageElement(id) {
    return document.querySelector('.msg[data-id="' + id + '"]');
}
function setTranslated(args) {
    var e = messageElement(args.DialogMessageId);
    if (e) { e.querySelector('.translated').innerHTML = args.Translated ? clean(args.TranslatedContent) : ''; }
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
