<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASPNet3346.GetACatalog" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnCS2007" runat="server" Text="btnCS2007" OnClick="btnCS2007_Click" />
        <asp:Button ID="btnCS2009" runat="server" Text="btnCS2009" OnClick="btnCS2009_Click" />
    </form>
</body>
</html>
