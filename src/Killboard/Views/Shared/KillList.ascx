<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<ekbKill>>" %>
<table>
    <tr><th>Time (UTC)</th><th>Victim</th><th>Ship</th><th>System</th><th></th></tr>
    <% foreach (ekbKill kill in Model) { %>
    <tr>
        <td><%= kill.KillTimeUTC.ToString("yyyy-MM-dd HH:mm") %></td>
        <td><%= Html.ActionLink(kill.ekbPilot.PilotName, "PersonalStats", "Kill", new { pilotID = kill.VictimID }, null) %></td>
        <td><%= Html.Encode(kill.invType == null ? "" : kill.invType.typeName) %></td>
        <td><%= Html.Encode(kill.mapSolarSystem == null ? "" : kill.mapSolarSystem.solarSystemName) %></td>
        <td><%= Html.ActionLink("Show", "KillDisplay2", "Kill", new { id = kill.__ID }, null) %></td>
    </tr>
    <% } %>
</table>
