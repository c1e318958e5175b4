testRoomGalsario.list({
    api: 'api/test-room-galsario/sample-infos',
    createModal: 'TestRoomGalsario/Records/TestRoomCommissionSampleInfo/CreateModal',
    editModal: 'TestRoomGalsario/Records/TestRoomCommissionSampleInfo/EditModal',
    columns: ['sampleName', 'sampleNumber', 'sampleSpecifications', 'sampleAmount', 'productionCompany', 'dateManufacture', 'methods']
});
