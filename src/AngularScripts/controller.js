// Hands the flat node list to ej-treeview, naming the camelCase fields the API sends.
angular.module("treeviewApp").controller("TreeViewController", ["$scope", "treeViewService", function ($scope, treeViewService) {
    treeViewService.getNodes().then(function (response) {
        $scope.fields = {
            dataSource: response.data,
            id: "id",
            parentId: "parentId",
            text: "name",
            hasChild: "hasChild",
            expanded: "isExpanded",
            isChecked: "isChecked"
        };
    });
}]);
