<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<ekbKill>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Kills by type</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kills and losses: <%= Html.Encode(ViewData["shipType"]) %></h2>
    <% Html.RenderPartial("KillList", Model); %>
</asp:Content>
