<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<KillStats>>" %>
<table>
    <tr><th>Class</th><th>Kills</th><th>Losses</th></tr>
    <% foreach (KillStats stats in Model) { %>
    <tr>
        <td><%= Html.ActionLink(stats.CatName, "ShowKillsByType", "Kill", new { shipType = stats.CatName }, null) %></td>
        <td><%= stats.Kills %></td>
        <td><%= stats.Losses %></td>
    </tr>
    <% } %>
</table>
