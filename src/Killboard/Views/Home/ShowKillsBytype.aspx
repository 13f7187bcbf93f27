<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Kills by type</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kills by type: <%= Html.Encode(Request["shipType"]) %></h2>
    <p><%= Html.ActionLink("Kills and losses of " + Request["shipType"], "ShowKillsByType", "Kill", new { shipType = Request["shipType"] }, null) %></p>
</asp:Content>
