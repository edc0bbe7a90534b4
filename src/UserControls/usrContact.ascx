<%@ Control Language="C#" AutoEventWireup="true" CodeFile="usrContact.ascx.cs" Inherits="UserControls_usrContact" %>
<table>
    <tr><td>Address 1</td><td><asp:Label ID="lblAdd1" runat="server"/></td></tr>
    <tr><td>Address 2</td><td><asp:Label ID="lblAdd2" runat="server"/></td></tr>
    <tr><td>Address 3</td><td><asp:Label ID="lblAdd3" runat="server"/></td></tr>
    <tr><td>Country</td><td><asp:Label ID="lblCountry" runat="server"/></td></tr>
    <tr><td>State</td><td><asp:Label ID="lblState" runat="server"/></td></tr>
    <tr><td>City</td><td><asp:Label ID="lblCity" runat="server"/></td></tr>
    <tr><td>PIN</td><td><asp:Label ID="lblPin" runat="server"/></td></tr>
    <tr><td>Phone (Residence)</td><td><asp:Label ID="lblPhone" runat="server"/></td></tr>
    <tr><td>Phone (Office)</td><td><asp:Label ID="lblPhoneOff" runat="server"/></td></tr>
    <tr><td>Mobile</td><td><asp:Label ID="lblMobile" runat="server"/></td></tr>
    <tr><td>Fax (Residence)</td><td><asp:Label ID="lblFax" runat="server"/></td></tr>
    <tr><td>Fax (Office)</td><td><asp:Label ID="lblFaxOff" runat="server"/></td></tr>
    <tr><td>Email</td><td><asp:Label ID="lblEmail" runat="server"/></td></tr>
</table>
