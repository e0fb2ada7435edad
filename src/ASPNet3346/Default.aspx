<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASPNet3346._Default" %>
<html>
<body>
    <form id="form1" runat="server">
        <a href="GetACatalog.aspx">GetACatalog</a><br />
        <a href="GetAProduct.aspx">GetAProduct</a><br />
        <a href="GetCatalogCategories.aspx">GetCatalogCategories</a><br />
        <a href="GetChildCategories.aspx">GetChildCategories</a><br />
        <a href="GetChildProducts.aspx">GetChildProducts</a><br />
        <a href="UpmMembership.aspx">UpmMembership</a>
    </form>
</body>
</html>
