<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="Foodies___Food_order.WebForm2" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Food Menu</title>
</head>
<body>
    <form id="form1" runat="server">
        <nav>
            <a href="Default.aspx">Home</a> |
            <a href="customer/userlogin.aspx">Customer Login</a>
        </nav>
        <h2>Food Menu</h2>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" EmptyDataText="No food yet.">
            <Columns>
                <asp:ImageField DataImageUrlField="f_image" HeaderText="Image" ControlStyle-Width="100px" />
                <asp:BoundField DataField="f_name" HeaderText="Food Name" />
                <asp:BoundField DataField="f_detailes" HeaderText="Details" />
                <asp:BoundField DataField="f_category" HeaderText="Category" />
                <asp:BoundField DataField="f_price" HeaderText="Price" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnorder" runat="server" Text="Order" OnClick="btnorder_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
