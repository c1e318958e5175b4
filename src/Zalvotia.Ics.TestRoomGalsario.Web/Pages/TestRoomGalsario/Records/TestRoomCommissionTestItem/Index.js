testRoomGalsario.list({
    api: 'api/test-room-galsario/test-items',
    createModal: 'TestRoomGalsario/Records/TestRoomCommissionTestItem/CreateModal',
    editModal: 'TestRoomGalsario/Records/TestRoomCommissionTestItem/EditModal',
    columns: ['type', 'name', 'orderNum'],
    format: {
        type: function (value) {
            return document.querySelector('#TestRoomCommissionTestItemFilter_Type option[value="' + value + '"]').text;
        }
    }
});
