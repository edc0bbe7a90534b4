<%-- Stand-in for the sign-in service, which is outside this code: it puts User ID and Group ID
     in the session as the service does, with no password, and opens the page. ./start links it into src/. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        Session["UserID"] = txtUserId.Text;
        Session["GroupId"] = txtGroupId.Text;
        Response.Redirect("~/ADMIN/frmViewDetails.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<body>
    <form id="frmSignIn" runat="server">
        User ID <asp:TextBox ID="txtUserId" runat="server"/>
        Group ID <asp:TextBox ID="txtGroupId" runat="server"/>
        <asp:Button ID="btnSignIn" runat="server" Text="Sign In" OnClick="btnSignIn_Click"/>
    </form>
</body>
</html>
