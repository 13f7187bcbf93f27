<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<ekbKill>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Pilot</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Pilot kills and losses</h2>
    <% Html.RenderPartial("KillStatsTable", ViewData["killSummary"]); %>
    <% Html.RenderPartial("KillList", Model); %>
</asp:Content>
