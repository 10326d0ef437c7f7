<%@ Page Title="Admin Home" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="Adminhome.aspx.cs" Inherits="Foodies___Food_order.Admin.Adminhome" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Admin Home</h2>
    <p>Add food, and see the foods, the orders and the customers.</p>
</asp:Content>
