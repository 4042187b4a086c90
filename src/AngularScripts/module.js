// The app's module; ejangular holds the ej-treeview directive.
angular.module("treeviewApp", ["ejangular"]);
