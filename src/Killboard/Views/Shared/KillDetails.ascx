<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<ekbKill>" %>
<% KillRepository kr = new KillRepository(); %>
<table>
    <tr><th>Time (UTC)</th><td><%= Model.KillTimeUTC.ToString("yyyy-MM-dd HH:mm:ss") %></td></tr>
    <tr><th>Victim</th><td><%= Html.ActionLink(Model.ekbPilot.PilotName, "PersonalStats", "Kill", new { pilotID = Model.VictimID }, null) %></td></tr>
    <tr><th>Corp</th><td><%= Html.Encode(kr.GetCorpName(Model.VictimCorpID)) %></td></tr>
    <tr><th>Alliance</th><td><%= Html.Encode(Model.VictimAllianceID > 0 ? kr.GetAllianceName(Model.VictimAllianceID) : "None") %></td></tr>
    <tr><th>Ship</th><td><%= Html.Encode(kr.GetItemName(Model.VictimShipID)) %></td></tr>
    <tr><th>System</th><td><%= Html.Encode(Model.mapSolarSystem == null ? "" : Model.mapSolarSystem.solarSystemName) %></td></tr>
    <tr><th>Damage taken</th><td><%= Model.DamageTaken %></td></tr>
</table>
<h3>Involved parties</h3>
<table>
    <tr><th>Name</th><th>Corp</th><th>Ship</th><th>Weapon</th><th>Damage</th><th></th></tr>
    <% foreach (ekbInvolved involved in Model.ekbInvolveds) { %>
    <tr>
        <% if (involved.isNPC) { %>
        <td><%= Html.Encode(involved.invType2 == null ? "NPC" : involved.invType2.typeName) %></td>
        <td><%= Html.Encode(involved.CorpID == null ? "" : kr.GetNPCCorp(involved.CorpID.Value)) %></td>
        <% } else { %>
        <td><%= Html.ActionLink(involved.ekbPilot.PilotName, "PersonalStats", "Kill", new { pilotID = involved.PilotID }, null) %></td>
        <td><%= Html.Encode(involved.CorpID == null ? "" : kr.GetCorpName(involved.CorpID.Value)) %></td>
        <% } %>
        <td><%= Html.Encode(involved.invType == null ? "" : involved.invType.typeName) %></td>
        <td><%= Html.Encode(involved.invType1 == null ? "" : involved.invType1.typeName) %></td>
        <td><%= involved.DamageDone %></td>
        <td><%= involved.LaidFinalBlow ? "Final blow" : "" %></td>
    </tr>
    <% } %>
</table>
<% foreach (bool destroyed in new[] { true, false }) { %>
<h3><%= destroyed ? "Items destroyed" : "Items dropped" %></h3>
<table>
    <% foreach (ekbItemDrop item in Model.ekbItemDrops.Where(i => i.DestroyedFlag == destroyed)) { %>
    <tr>
        <td><%= Html.Encode(item.invType.typeName) %><%= item.CargoFlag ? " (Cargo)" : "" %></td>
        <td><%= item.itemQty %></td>
    </tr>
    <% } %>
</table>
<% } %>
