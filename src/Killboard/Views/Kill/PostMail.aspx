<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Post a kill mail</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Post a kill mail</h2>
    <% using (Html.BeginForm("PostMail", "Kill")) { %>
        <p><%= Html.TextArea("KMText", ViewData["KMText"] as string, 20, 80, null) %></p>
        <p>Posting password: <%= Html.Password("postingPass", ViewData["postingPass"]) %> <%= Html.ValidationMessage("postingPass") %></p>
        <input type="submit" value="Post" />
    <% } %>
</asp:Content>
