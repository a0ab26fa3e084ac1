var rows = document.getElementById('rows');
var MessageHandle = {
    Initialize: function () {
        rows.innerHTML = '';
    },
    LoadTrackList: function (list) {
        rows.innerHTML = '';
        list.forEach(function (t) { MessageHandle.PushTrack(t); });
    },
    PushTrack: function (t) {
        rows.insertAdjacentHTML('beforeend', '<tr><td>' + esc(String(t.visitedTime || '').replace('T', ' ').substr(0, 19)) +
            '</td><td>' + esc(t.title) + '</td><td>' + esc(t.url) + '</td></tr>');
    }
};
document.addEventListener('DOMContentLoaded', function () { post('DomContentLoaded'); });
