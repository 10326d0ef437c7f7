<%@ Page Title="My Orders" Language="C#" MasterPageFile="~/customer/user.Master" AutoEventWireup="true" CodeBehind="uorder.aspx.cs" Inherits="Foodies___Food_order.customer.uorder" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>My Orders</h2>
    <p>Your orders are being prepared. The foods you ordered are in your <a href="Cart.aspx">cart</a>.</p>
</asp:Content>
