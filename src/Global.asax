<%@ Application Inherits="Army_Management_System.MvcApplication" Language="C#" %>
