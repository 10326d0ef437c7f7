<%@ Page Title="Home" Language="C#" MasterPageFile="~/customer/user.Master" AutoEventWireup="true" CodeBehind="userhome.aspx.cs" Inherits="Foodies___Food_order.customer.userhome" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Home</h2>
    <p>Choose your food under Order Food; what you order goes into your cart.</p>
</asp:Content>
