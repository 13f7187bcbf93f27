<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<WeekyTop>>" %>
<% KillRepository kr = new KillRepository(); %>
<table>
    <tr><th>Pilot</th><th>Count</th></tr>
    <% foreach (WeekyTop top in Model) { %>
    <tr>
        <td><%= Html.ActionLink(top.PilotName, "PersonalStats", "Kill", new { pilotID = kr.GetPilot(top.PilotName).__ID }, null) %></td>
        <td><%= top.KillLossTotal %></td>
    </tr>
    <% } %>
</table>
