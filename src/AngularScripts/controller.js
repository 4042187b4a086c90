// Hands the flat node list to ej-treeview; the widget's own field names match the API's camelCase
// id, parentId, hasChild and isChecked, so only text and expanded are named.
angular.module("treeviewApp").controller("TreeViewController", ["$scope", "treeViewService", function ($scope, treeViewService) {
    treeViewService.getNodes().then(function (response) {
        $scope.fields = {
            dataSource: response.data,
            text: "name",
            expanded: "isExpanded"
        };
    });
}]);
