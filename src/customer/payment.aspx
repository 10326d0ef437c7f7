<%@ Page Title="Payment" Language="C#" MasterPageFile="~/customer/user.Master" AutoEventWireup="true" CodeBehind="payment.aspx.cs" Inherits="Foodies___Food_order.customer.payment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Payment</h2>
    <p>Thank you for your order.</p>
</asp:Content>
