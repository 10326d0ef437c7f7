<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="forgetpass.aspx.cs" Inherits="Foodies___Food_order.customer.forgetpass" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Change Password</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="userlogin.aspx">Login</a>
        <h2>Change Password</h2>
        <p>Email <asp:TextBox ID="txtemail" runat="server"></asp:TextBox></p>
        <p>Old Password <asp:TextBox ID="txtoldpass" runat="server" TextMode="Password"></asp:TextBox></p>
        <p>New Password <asp:TextBox ID="txtnewpass" runat="server" TextMode="Password"></asp:TextBox></p>
        <p>Re-enter New Password <asp:TextBox ID="txtreenterpass" runat="server" TextMode="Password"></asp:TextBox></p>
        <asp:Button ID="btnchangepass" runat="server" Text="Change Password" OnClick="btnchangepass_Click" />
    </form>
</body>
</html>
