<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Adminlogin.aspx.cs" Inherits="Foodies___Food_order.Admin.Adminlogin" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Admin Login</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="../Default.aspx">Home</a>
        <h2>Admin Login</h2>
        <p>Admin ID <asp:TextBox ID="txtadminid" runat="server"></asp:TextBox></p>
        <p>Password <asp:TextBox ID="txtpassword" runat="server" TextMode="Password"></asp:TextBox></p>
        <asp:Button ID="btnadlogin" runat="server" Text="Login" OnClick="btnadlogin_Click" />
    </form>
</body>
</html>
