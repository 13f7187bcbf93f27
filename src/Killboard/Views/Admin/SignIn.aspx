<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Admin sign-in</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Admin sign-in</h2>
    <% using (Html.BeginForm("SignIn", "Admin")) { %>
        <p>Admin password: <%= Html.Password("adminPassword") %> <%= Html.ValidationMessage("adminPassword") %></p>
        <input type="submit" value="Sign in" />
    <% } %>
</asp:Content>
