// Fills a list page's table (#ListTable) from the module's list API with the values of its filter
// form (#FilterForm), and opens its create and edit pop-ups. Each row gets a copy of the page's
// #RowActions template; a button's data-action names the function of options.actions it runs.
var testRoomGalsario = window.testRoomGalsario || {};
testRoomGalsario.list = function (options) {
    var form = document.getElementById('FilterForm');
    var body = document.querySelector('#ListTable tbody');
    var template = document.getElementById('RowActions');
    var createModal = new abp.ModalManager(abp.appPath + options.createModal);
    var editModal = new abp.ModalManager(abp.appPath + options.editModal);
    var actions = Object.assign({ edit: function (row) { editModal.open({ id: row.id }); } }, options.actions);

    var load = function () {
        var query = new URLSearchParams();
        if (form) {
            new FormData(form).forEach(function (value, name) {
                if (value && name.indexOf('__') !== 0) {
                    query.append(name.split('.').pop(), value);
                }
            });
        }
        fetch(abp.appPath + options.api + '?' + query).then(function (response) {
            return response.json();
        }).then(function (result) {
            body.innerHTML = '';
            result.items.forEach(function (row) {
                var tr = body.insertRow();
                var cell = tr.insertCell();
                cell.appendChild(template.content.cloneNode(true));
                cell.querySelectorAll('[data-action]').forEach(function (button) {
                    button.addEventListener('click', function () { actions[button.dataset.action](row); });
                });
                options.columns.forEach(function (column) {
                    var format = (options.format || {})[column];
                    tr.insertCell().textContent = format ? format(row[column]) : (row[column] == null ? '' : row[column]);
                });
            });
        });
    };

    createModal.onResult(load);
    editModal.onResult(load);
    document.querySelectorAll('[data-create]').forEach(function (button) {
        button.addEventListener('click', function () {
            createModal.open(Object.fromEntries(new URLSearchParams(button.dataset.create)));
        });
    });
    if (form) {
        form.addEventListener('submit', function (e) {
            e.preventDefault();
            load();
        });
    }
    load();
    return { load: load };
};
