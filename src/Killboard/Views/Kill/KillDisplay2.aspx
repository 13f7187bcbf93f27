<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<ekbKill>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Kill</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Kill</h2>
    <% Html.RenderPartial("KillDetails", Model); %>
    <h3>Fitting</h3>
    <% KillRepository kr = new KillRepository();
       SlottedItems slotted = new SlottedItems(Model.ekbItemDrops);
       foreach (string slot in slotted.keysOrder) {
           if (!slotted.ItemsInSlot.ContainsKey(slot)) continue; %>
    <h4><%= slot %></h4>
    <table>
        <% foreach (ekbItemDrop item in slotted.ItemsInSlot[slot]) { %>
        <tr><td><%= Html.Encode(item.invType.typeName) %></td><td>meta <%= kr.GetMetaLevel(item.ItemID) %></td></tr>
        <% } %>
    </table>
    <% } %>
    <h3>Comments</h3>
    <% foreach (ekbComment comment in Model.ekbComments) { %>
    <p><b><%= Html.Encode(comment.Name) %></b> (<%= comment.TimeStamp.ToString("yyyy-MM-dd HH:mm") %>): <%= Html.Encode(comment.Comment) %></p>
    <% } %>
    <%= Html.ValidationSummary(true) %>
    <% using (Html.BeginForm("PostComment", "Kill")) { %>
        <%= Html.Hidden("killID", Model.__ID) %>
        <p>Comment: <%= Html.TextArea("commentText", ViewData["commentText"] as string) %> <%= Html.ValidationMessage("commentText") %></p>
        <p>Name: <%= Html.TextBox("posterName", ViewData["posterName"]) %> <%= Html.ValidationMessage("posterName") %></p>
        <p>Password: <%= Html.Password("postingPass") %> <%= Html.ValidationMessage("postingPass") %></p>
        <input type="submit" value="Post comment" />
    <% } %>
</asp:Content>
