<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="userlogin.aspx.cs" Inherits="Foodies___Food_order.customer.userlogin1" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Customer Login</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="../Default.aspx">Home</a>
        <h2>Customer Login</h2>
        <p>Email <asp:TextBox ID="txtemail" runat="server"></asp:TextBox></p>
        <p>Password <asp:TextBox ID="txtpassword" runat="server" TextMode="Password"></asp:TextBox></p>
        <asp:Button ID="btnlogin" runat="server" Text="Login" OnClick="btnlogin_Click" />
        <p><a href="signup.aspx">Sign Up</a> | <a href="forgetpass.aspx">Change Password</a></p>
    </form>
</body>
</html>
