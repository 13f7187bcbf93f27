<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<ekbConfig>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Configuration</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Configuration</h2>
    <p><%= Html.Encode(ViewData["message"]) %></p>
    <% using (Html.BeginForm("EditConfig", "Admin")) { %>
        <p>Posting password: <%= Html.TextBox("PostingPassword", Model.PostingPassword.Trim()) %></p>
        <p>Admin password: <%= Html.TextBox("AdminPassword", Model.AdminPassword.Trim()) %></p>
        <p>API user: <%= Html.TextBox("ApiRetrievalUser", Model.ApiRetrievalUser) %></p>
        <p>API key: <%= Html.TextBox("ApiRetrievalKey", Model.ApiRetrievalKey == null ? "" : Model.ApiRetrievalKey.Trim()) %></p>
        <p>API character number: <%= Html.TextBox("ApiCharacterNumber", Model.ApiCharacterNumber) %></p>
        <p>Owning corp (id): <%= Html.TextBox("OwningCorpID", Model.OwningCorpID) %></p>
        <p>Banner: <%= Html.DropDownList("bannerPath", Banners.GetBanners(Server.MapPath("~/Content/Banners")), "(none)") %></p>
        <input type="submit" value="Save" />
    <% } %>
    <p><%= Html.ActionLink("Fetch kills from the game's API", "GetXml") %></p>
</asp:Content>
