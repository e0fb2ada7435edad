<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASPNet3346.UpmMembership" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnCreateUser" runat="server" Text="btnCreateUser" OnClick="btnCreateUser_Click" />
        <asp:Button ID="btnAuthenticate" runat="server" Text="btnAuthenticate" OnClick="btnAuthenticate_Click" />
        <asp:Button ID="btnTryLock" runat="server" Text="btnTryLock" OnClick="btnTryLock_Click" />
    </form>
</body>
</html>
