<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Position test</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Position test</h2>
    <p>This page is here to try out the layout.</p>
</asp:Content>
