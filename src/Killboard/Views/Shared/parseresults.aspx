<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<KMParseResults>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Kill log results</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kill log results</h2>
    <h3>Added (<%= Model.KMsAdded.Count %>)</h3>
    <ul><% foreach (DateTime time in Model.KMsAdded) { %><li><%= time.ToString("yyyy-MM-dd HH:mm:ss") %></li><% } %></ul>
    <h3>Skipped (<%= Model.KMsSkipped.Count %>)</h3>
    <ul><% foreach (DateTime time in Model.KMsSkipped) { %><li><%= time.ToString("yyyy-MM-dd HH:mm:ss") %></li><% } %></ul>
    <h3>In error (<%= Model.KMsInError.Count %>)</h3>
    <ul><% foreach (DateTime time in Model.KMsInError) { %><li><%= time.ToString("yyyy-MM-dd HH:mm:ss") %>: <%= Html.Encode(Model.errors[time].Message) %></li><% } %></ul>
</asp:Content>
