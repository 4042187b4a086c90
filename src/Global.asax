<%@ Application Inherits="TreeviewAngular.WebApiApplication" Language="C#" %>
