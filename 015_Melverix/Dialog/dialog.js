var chatMain = document.getElementById('chatMain');
// Shown above the messages by the host ($('#chatMain').prepend(html)) when older sessions are not loaded.
var html = '<div class="msg system">' + texts.more + '</div>';
function $(selector) {
    var e = document.querySelector(selector);
    return { prepend: function (h) { e.insertAdjacentHTML('afterbegin', h); } };
}
function toBottom() {
    window.scrollTo(0, document.body.scrollHeight);
}
function loadChatMessageList(list) {
    chatMain.innerHTML = list.map(messageHtml).join('');
    toBottom();
}
function clearMessageAll() {
    chatMain.innerHTML = '';
}
function appendShowMessage(m) {
    var old = messageElement(m.id);
    if (old) { old.outerHTML = messageHtml(m); return; }
    chatMain.insertAdjacentHTML('beforeend', messageHtml(m));
    toBottom();
}
function removeShowChatMessage(id) {
    setRemoved(id);
}
function receiveTranslatedChatMessage(args) {
    setTranslated(args);
}
function appendShowTrackMessage(t) {
    chatMain.insertAdjacentHTML('beforeend', '<div class="msg system">' + texts.visited + ' <a href="' + esc(t.url) + '">' +
        esc(t.title || t.url) + '</a> ' + time(t.visitedTime) + '</div>');
    toBottom();
}
onClick({ image: 'OPEN_IMAGE', messageImage: 'OPEN_DIALOGMESSAGEIMAGE', messageFile: 'OPEN_DIALOGMESSAGEFILE', detail: 'OPEN_DIALOGMESSAGE', link: 'OPEN_FILEPATH' });
document.addEventListener('DOMContentLoaded', function () { post('LOADED'); });
