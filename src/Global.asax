<%@ Application Inherits="tellera.supplier.WebApiApplication" Language="C#" %>
