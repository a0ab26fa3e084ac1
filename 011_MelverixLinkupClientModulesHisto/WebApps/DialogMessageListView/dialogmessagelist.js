var list = document.getElementById('list');
function clear() {
    list.innerHTML = '';
}
function loadData(sessions) {
    list.innerHTML = sessions.length == 0 ? '<div class="msg system">' + texts.empty + '</div>' : sessions.map(function (s) {
        return '<div class="session" data-id="' + s.id + '"><div class="msg system">' + time(s.startTime) + ' ' +
            esc(s.staffNickName || s.staffName || '') + ' ' + esc(s.customerName || '') + '</div>' +
            (s.dialogMessage || []).map(messageHtml).join('') + '</div>';
    }).join('');
}
function focus(sessionId) {
    document.querySelectorAll('.focus').forEach(function (e) { e.classList.remove('focus'); });
    var e = sessionId ? document.querySelector('.session[data-id="' + sessionId + '"]') : null;
    if (e) { e.classList.add('focus'); e.scrollIntoView(); }
}
function search(keyword) {
    document.querySelectorAll('.hit').forEach(function (e) { e.classList.remove('hit'); });
    if (!keyword) { return; }
    var k = keyword.toLowerCase(), first = null;
    document.querySelectorAll('.msg').forEach(function (e) {
        if (e.querySelector('.content') && e.querySelector('.content').textContent.toLowerCase().indexOf(k) >= 0) {
            e.classList.add('hit');
            first = first || e;
        }
    });
    if (first) { first.scrollIntoView(); }
}
function removeDialogMessage(id) {
    setRemoved(id);
}
function onMessageTranslated(args) {
    setTranslated(args);
}
onClick({ image: 'showImage', messageImage: 'browseImage', messageFile: 'browseFile', detail: 'detail', link: 'openProcess' });
document.addEventListener('DOMContentLoaded', function () { post('ready'); });
