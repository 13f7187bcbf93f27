<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<ekbKill>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Corp kills and losses</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= String.Equals(Request["showKills"], "false", StringComparison.OrdinalIgnoreCase) ? "Corp losses" : "Corp kills" %></h2>
    <% Html.RenderPartial("KillStatsTable", ViewData["killSummary"]); %>
    <% Html.RenderPartial("KillList", Model); %>
</asp:Content>
