angular.module("treeviewApp").factory("treeViewService", ["$http", function ($http) {
    return {
        getNodes: function () {
            return $http.get("/api/treeView/");
        }
    };
}]);
