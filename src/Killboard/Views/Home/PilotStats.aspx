<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<WeekyTop>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Pilot stats</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Top killers this week</h2>
    <% Html.RenderPartial("WeeklyTop", Model); %>
    <h2>Top losers this week</h2>
    <% Html.RenderPartial("WeeklyTop", new KillRepository().GetTopLosersForWeek()); %>
</asp:Content>
