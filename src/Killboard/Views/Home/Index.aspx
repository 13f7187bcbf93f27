<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<ekbKill>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Killboard</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>This week by ship class</h2>
    <% Html.RenderPartial("KillStatsTable", ViewData["killsByShip"]); %>
    <h2>Recent kills</h2>
    <% Html.RenderPartial("KillList", Model); %>
</asp:Content>
