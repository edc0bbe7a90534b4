<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeFile="frmViewDetails.aspx.cs" Inherits="ADMIN_frmViewDetails" Title="View Details" %>
<%@ MasterType VirtualPath="~/MasterPage.master" %>
<%@ Register Src="~/UserControls/usrContact.ascx" TagName="usrContact" TagPrefix="uc1" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphMain" runat="server">
    <asp:Menu ID="MnuViewDetails" runat="server" Orientation="Horizontal" OnMenuItemClick="MnuMyInfo_MenuItemClick">
        <Items>
            <asp:MenuItem Text="Contact Details" Value="0"/>
            <asp:MenuItem Text="Mutual Fund Details" Value="1"/>
        </Items>
    </asp:Menu>
    <asp:MultiView ID="MViewViewDetails" runat="server">
        <asp:View ID="vwContact" runat="server">
        <table>
            <tr><td>Request Status</td><td><asp:Label ID="lblCRequestStatus" runat="server"/></td></tr>
            <tr><td>Reason</td><td><asp:Label ID="lblCReason" runat="server"/></td></tr>
            <tr><td>Modified Date</td><td><asp:Label ID="lblCModifiedDate" runat="server"/></td></tr>
        </table>
        <uc1:usrContact ID="usrContact" runat="server"/>
        <table>
            <tr><td>Occupation</td><td><asp:Label ID="lblOccupationStatus" runat="server"/></td></tr>
            <tr><td>Tax Status</td><td><asp:Label ID="lblTaxStatus" runat="server"/></td></tr>
            <tr><td>State</td><td><asp:Label ID="lblStateStatus" runat="server"/></td></tr>
            <tr><td>Location</td><td><asp:Label ID="lblLocationStatus" runat="server"/></td></tr>
        </table>
        </asp:View>
        <asp:View ID="vwMutualFund" runat="server">
        <table>
            <tr><td>Request Status</td><td><asp:Label ID="lblMRequestStatus" runat="server"/></td></tr>
            <tr><td>Reason</td><td><asp:Label ID="lblMReason" runat="server"/></td></tr>
            <tr><td>Modified Date</td><td><asp:Label ID="lblMModifiedDate" runat="server"/></td></tr>
            <tr><td>Guardian First Name</td><td><asp:Label ID="lblGuardianFName" runat="server"/></td></tr>
            <tr><td>Guardian Last Name</td><td><asp:Label ID="lblGuardianLName" runat="server"/></td></tr>
            <tr><td>Guardian PAN</td><td><asp:Label ID="lblGuardianPAN" runat="server"/></td></tr>
            <tr><td>Guardian Date of Birth</td><td><asp:Label ID="lblGuardianDOB" runat="server"/></td></tr>
            <tr><td>Guardian Address</td><td><asp:Label ID="lblGuardianAddress" runat="server"/></td></tr>
            <tr><td>Nominee First Name</td><td><asp:Label ID="lblNomineeFName" runat="server"/></td></tr>
            <tr><td>Nominee Last Name</td><td><asp:Label ID="lblNomineeLName" runat="server"/></td></tr>
            <tr><td>Nominee Relation</td><td><asp:Label ID="lblNomineeRelation" runat="server"/></td></tr>
            <tr><td>Nominee Date of Birth</td><td><asp:Label ID="lblNomineeDOB" runat="server"/></td></tr>
            <tr><td>Nominee Address</td><td><asp:Label ID="lblNomineeAddress" runat="server"/></td></tr>
        </table>
        </asp:View>
    </asp:MultiView>
</asp:Content>
