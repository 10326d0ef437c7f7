<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="signup.aspx.cs" Inherits="Foodies___Food_order.customer.signup" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign Up</title>
    <script type="text/javascript">
        function checkterms(source, args) {
            args.IsValid = document.getElementById('<%= CheckBox1.ClientID %>').checked;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <a href="../Default.aspx">Home</a>
        <h2>Customer Sign Up</h2>
        <p>Name <asp:TextBox ID="txtname" runat="server"></asp:TextBox></p>
        <p>Email <asp:TextBox ID="txtemail" runat="server"></asp:TextBox></p>
        <p>Mobile <asp:TextBox ID="txtmobile" runat="server"></asp:TextBox></p>
        <p>Password <asp:TextBox ID="txtpassword" runat="server" TextMode="Password"></asp:TextBox></p>
        <p>Re-enter Password <asp:TextBox ID="txtrepassword" runat="server" TextMode="Password"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="I accept the terms and conditions" />
            <asp:CustomValidator ID="CustomValidator1" runat="server" ClientValidationFunction="checkterms"
                ErrorMessage="Please accept the terms and conditions"></asp:CustomValidator></p>
        <asp:Button ID="btnusrsignup" runat="server" Text="Sign Up" OnClick="btnusrsignup_Click" />
        <p>Already registered? <a href="userlogin.aspx">Login</a></p>
    </form>
</body>
</html>
