<%@ Application Inherits="Killboard.MvcApplication" Language="C#" %>
