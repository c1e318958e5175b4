var commissionPath = 'TestRoomGalsario/Records/TestRoomCommission/';
var commissionTypes = JSON.parse(document.getElementById('ListTable').dataset.types);
var reportModal = new abp.ModalManager(abp.appPath + commissionPath + 'EditReportModal');
var uploadModal = new abp.ModalManager(abp.appPath + commissionPath + 'FileUploadModal');
var commissionList = testRoomGalsario.list({
    api: 'api/test-room-galsario/commissions',
    createModal: commissionPath + 'CreateModal',
    editModal: commissionPath + 'EditModal',
    columns: ['entrustNumber', 'type', 'contractNumber', 'projectName', 'entrustCompany', 'entrustDate', 'fileName', 'reportFileName'],
    format: {
        type: function (value) { return commissionTypes[value][1]; }
    },
    actions: {
        editReport: function (row) { reportModal.open({ id: row.id }); },
        print: function (row) {
            window.open(abp.appPath + commissionPath + 'PrintPreview?id=' + row.id + '&type=' + commissionTypes[row.type][0]);
        },
        upload: function () { uploadModal.open(); }
    }
});
reportModal.onResult(commissionList.load);
