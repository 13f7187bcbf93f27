<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<ekbKill>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Kill</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kill</h2>
    <% Html.RenderPartial("KillDetails", Model); %>
</asp:Content>
