<%@ Page Title="Profile" Language="C#" MasterPageFile="~/customer/user.Master" AutoEventWireup="true" CodeBehind="userprofile.aspx.cs" Inherits="Foodies___Food_order.customer.userprofile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Profile</h2>
    <p>Name <asp:TextBox ID="txtname" runat="server"></asp:TextBox></p>
    <p>Email <asp:TextBox ID="txtemail" runat="server"></asp:TextBox></p>
    <p>Mobile <asp:TextBox ID="txtmobile" runat="server"></asp:TextBox></p>
    <p>Full Address <asp:TextBox ID="txtfulladdress" runat="server" TextMode="MultiLine"></asp:TextBox></p>
    <asp:Button ID="btnaddress" runat="server" Text="Add Address" OnClick="btnaddress_Click" />
    <asp:Button ID="updateprofilebtn" runat="server" Text="Update Profile" OnClick="updateprofilebtn_Click" />
</asp:Content>
