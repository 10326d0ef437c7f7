<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="Foodies___Food_order.WebForm1" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Log Out</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>You are logged out. <a href="Default.aspx">Home</a></p>
    </form>
</body>
</html>
