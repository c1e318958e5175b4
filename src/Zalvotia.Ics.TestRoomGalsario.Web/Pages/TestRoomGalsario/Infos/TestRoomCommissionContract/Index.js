testRoomGalsario.list({
    api: 'api/test-room-galsario/contracts',
    createModal: 'TestRoomGalsario/Infos/TestRoomCommissionContract/CreateModal',
    editModal: 'TestRoomGalsario/Infos/TestRoomCommissionContract/EditModal',
    columns: ['name', 'code', 'orderNum', 'remark']
});
