<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Kills</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kills</h2>
    <ul>
        <li><%= Html.ActionLink("Corp kills", "CorpKillLoss", new { showKills = true }) %></li>
        <li><%= Html.ActionLink("Corp losses", "CorpKillLoss", new { showKills = false }) %></li>
        <% foreach (invGroup shipType in new KillRepository().GetShipTypes()) { %>
        <li><%= Html.ActionLink(shipType.groupName, "ShowKillsByType", new { shipType = shipType.groupName }) %></li>
        <% } %>
        <li><%= Html.ActionLink("Post a kill mail", "PostMail") %></li>
    </ul>
</asp:Content>
