// Stand-in for the ABP framework's client side: abp.appPath and abp.ModalManager, which loads a
// modal page into a dialog and posts its form (files included) by fetch.
var abp = window.abp || {};
abp.appPath = '/';
abp.ModalManager = function (options) {
    var viewUrl = typeof options === 'string' ? options : options.viewUrl;
    var callbacks = [];
    this.onResult = function (callback) {
        callbacks.push(callback);
    };
    this.open = function (args) {
        var query = new URLSearchParams(args || {}).toString();
        fetch(viewUrl + (query ? '?' + query : '')).then(function (response) {
            return response.text();
        }).then(function (html) {
            var dialog = document.createElement('dialog');
            dialog.className = 'abp-modal';
            dialog.innerHTML = html + '<pre class="abp-modal-error text-danger"></pre>';
            document.body.appendChild(dialog);
            dialog.addEventListener('close', function () { dialog.remove(); });
            dialog.querySelectorAll('[data-bs-dismiss="modal"]').forEach(function (button) {
                button.addEventListener('click', function () { dialog.close(); });
            });
            var form = dialog.querySelector('form');
            form.addEventListener('submit', function (e) {
                e.preventDefault();
                fetch(form.getAttribute('action') || viewUrl, { method: 'POST', body: new FormData(form) }).then(function (response) {
                    if (response.ok) {
                        dialog.close();
                        callbacks.forEach(function (callback) { callback(); });
                    } else {
                        response.text().then(function (text) {
                            dialog.querySelector('.abp-modal-error').textContent = text || response.statusText;
                        });
                    }
                });
            });
            dialog.showModal();
        });
    };
};
