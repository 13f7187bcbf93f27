<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Test: paste a kill mail</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Test: paste a kill mail</h2>
    <% using (Html.BeginForm("Submit", "Test")) { %>
        <p><%= Html.TextArea("KMText", "", 20, 80, null) %></p>
        <p>Posting password: <%= Html.Password("postingPass") %> <%= Html.ValidationMessage("postingPass") %></p>
        <input type="submit" value="Submit" />
    <% } %>
    <p><%= Html.ActionLink("Paste API XML", "XMLTest") %> | <%= Html.ActionLink("Position test", "PositionTest") %></p>
</asp:Content>
