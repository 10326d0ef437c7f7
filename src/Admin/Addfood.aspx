<%@ Page Title="Add Food" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="Addfood.aspx.cs" Inherits="Foodies___Food_order.Admin.Addfood" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Add Food</h2>
    <p>Food Image <asp:FileUpload ID="foodimgupload" runat="server" /></p>
    <p>Category
        <asp:DropDownList ID="foodcatdropdown" runat="server">
            <asp:ListItem Value="">-- Select Category --</asp:ListItem>
            <asp:ListItem>Fast Food</asp:ListItem>
            <asp:ListItem>Main Course</asp:ListItem>
            <asp:ListItem>Dessert</asp:ListItem>
            <asp:ListItem>Drinks</asp:ListItem>
        </asp:DropDownList>
    </p>
    <p>Food Name <asp:TextBox ID="txtfoodname" runat="server"></asp:TextBox></p>
    <p>Details <asp:TextBox ID="txtfooddetails" runat="server" TextMode="MultiLine"></asp:TextBox></p>
    <p>Price <asp:TextBox ID="txtfoodprice" runat="server"></asp:TextBox></p>
    <asp:Button ID="addbtn" runat="server" Text="Add Food" OnClick="addbtn_Click" />
</asp:Content>
