<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Test: paste API XML</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Test: paste API XML</h2>
    <% using (Html.BeginForm("SubmitXml", "Test")) { %>
        <p><%= Html.TextArea("KMXml", "", 20, 80, null) %></p>
        <p>Posting password: <%= Html.Password("postingPass") %> <%= Html.ValidationMessage("postingPass") %></p>
        <input type="submit" value="Submit" />
    <% } %>
</asp:Content>
