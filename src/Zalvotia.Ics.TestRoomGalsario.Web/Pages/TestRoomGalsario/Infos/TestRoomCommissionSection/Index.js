testRoomGalsario.list({
    api: 'api/test-room-galsario/sections',
    createModal: 'TestRoomGalsario/Infos/TestRoomCommissionSection/CreateModal',
    editModal: 'TestRoomGalsario/Infos/TestRoomCommissionSection/EditModal',
    columns: ['name', 'code', 'orderNum', 'remark']
});
